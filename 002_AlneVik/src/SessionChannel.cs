using System;
using System.Collections.Generic;
using System.Threading;
using RecordType = RecordFile.RecordType;
using ObjectKind = SerializedObject.ObjectKind;
using ModeKind = ModeEntry.ModeKind;

/// <summary>
/// Sends requests through an <see cref="AlneVik.EvvirenSession"/> and waits for the matching replies.
/// </summary>
internal class SessionChannel :IDisposable {

    /// <summary>
    /// Set once the resources of the channel have been released.
    /// </summary>
    protected bool isDisposed;

    /// <summary>
    /// A reference to a <see cref="AlneVik.EvvirenSession"/> object.
    /// </summary>
    protected AlneVik.EvvirenSession session;

    /// <summary>
    /// An automatic event for blocking the waiting thread.
    /// </summary>
    protected System.Threading.AutoResetEvent responseEvent;

    /// <summary>
    /// Stores <c>RecordFile</c> objects received by the session.
    /// </summary>
    protected Queue<RecordFile> pendingMessages;

    /// <summary>
    /// The last status of the channel.
    /// </summary>
    protected int status;

    /// <summary>
    /// Id of the request whose reply is awaited.
    /// </summary>
    protected int requestId = -1;

    private int receiveTimeout = GetDefaultReceiveTimeout();

    private int sendTimeout = GetDefaultSendTimeout();

    /// <summary>
    /// A delegate indicating a message that was taken from the channel.
    /// </summary>
    public delegate void ResponseHandler(object sender,RecordFile imsg);

    /// <summary>
    /// Raised when a message is taken from the queue, or when a message arrives while the request id is -2.
    /// </summary>
    public event ResponseHandler ResponseReceived;

    /// <summary>
    /// Timeout (in milliseconds) used by <see cref="ReceiveResponse"/>. This is how long to wait for a reply before timing out.
    /// </summary>
    public int ReceiveTimeout {
        get {
            lock (this) {
                if (receiveTimeout == 0) {
                    receiveTimeout = 20000;
                }
                return receiveTimeout;
            }
        }
        set {
            lock (this) {
                receiveTimeout = value;
            }
        }
    }

    /// <summary>
    /// Timeout (in milliseconds) used by <see cref="WaitForReply"/> and <see cref="ReceiveResponseSend"/>. This is how long to wait for a reply before timing out.
    /// </summary>
    public int SendTimeout {
        get {
            lock (this) {
                if (sendTimeout == 0) {
                    sendTimeout = 20000;
                }
                return sendTimeout;
            }
        }
        set {
            lock (this) {
                sendTimeout = value;
            }
        }
    }
    /// <summary>
    /// Used internally to access the stored messages received by the session. 
    /// </summary>
    /// <value><c>RecordFile</c> object</value>
    protected RecordFile PendingMessage {
        get {
            lock (this) {
                if (pendingMessages.Count == 0) {
                    return null;
                } else {
                    return pendingMessages.Dequeue();
                }
            }
        }
        set {
            lock (this) {
                pendingMessages.Enqueue(value);
            }
        }
    }

    /// <summary>
    /// Gets or sets the last status of the channel. The values 1 and 3 leave the status unchanged.
    /// </summary>
    /// <value><c>int</c></value>
    public int LastStatus {
        get {
            return status;
        }
        set {
            if (value != (int)AlneVik.EvvirenSession.ErrorCodes.QueryComplete) {
                if(value!=(int)AlneVik.EvvirenSession.ErrorCodes.ACK) {
                    status=value;
                }
            }
        }
    }

    /// <summary>
    /// Initiates a new instance of the <c>SessionChannel</c> class.
    /// </summary>
    /// <param name="sourceSession">The <see cref="AlneVik.EvvirenSession"/> object to send and receive through.</param>
    /// <param name="restrictByTaskNr">When <c>true</c>, received messages are passed to <see cref="ResponseReceived"/> instead of the queue.</param>
    public SessionChannel( AlneVik.EvvirenSession sourceSession,bool restrictByTaskNr=false) {
        pendingMessages = new Queue<RecordFile>();
        session = sourceSession;
        session.SystemStatusEvent+=new AlneVik.EvvirenSession.SystemStatusHandler(asyncMessageHandler);
        responseEvent = new AutoResetEvent(false);
        if(restrictByTaskNr) {
            requestId=-2;
        }
    }

    /// <summary>
    /// Finalizer for the <c>SessionChannel</c> class.
    /// </summary>
    ~SessionChannel() {
        ReleaseResources(true);
    }
    /// <summary>
    /// Releases the channel once and removes the event handler from the session.
    /// </summary>
    /// <param name="disposing"><c>true</c> when called from the finalizer.</param>
    protected void ReleaseResources(bool disposing) {
        lock(this) {
            if(isDisposed) {
                return;
            }
            isDisposed = true;
        }
        _ReleaseResources();
        if(!disposing) {
            GC.SuppressFinalize(this);
        }
    }
    private void _ReleaseResources() {
        if(session!=null) {
            session.SystemStatusEvent -= new AlneVik.EvvirenSession.SystemStatusHandler(asyncMessageHandler);
        }
        responseEvent.Close();
    }
    /// <summary>
    /// Releases this <c>SessionChannel</c> object and removes the event handler from the <see cref="AlneVik.EvvirenSession"/> object.
    /// </summary>
    public void Dispose() {
        ReleaseResources(false);
    }

    private void asyncMessageHandler(object sender, RecordFile imsg) {
        int tid = -1;
        switch(imsg.Type) {
        case RecordType.RESULT:
        tid=((SerializedObject)imsg).Size;
        break;
        case RecordType.ERRCOMP:
        tid=((VirtualSystemMessage)imsg).Size;
        break;
        case RecordType.BREAK:
        break;
        case RecordType.UNKNOWN:
        break;
        case RecordType.CALLBACK:
        break;
        case RecordType.CLIENT:
        break;
        case RecordType.ERR:
        break;
        case RecordType.NOTIFICATION:
        break;
        }
        if(tid==requestId) {
            PendingMessage=imsg;
            responseEvent.Set();
        } else {
            if(requestId==-2 && ResponseReceived!=null) {
                ResponseReceived(this,imsg);
            }
        }
    }
    /// <summary>
    /// Takes queued messages until a reply with a final mode is found.
    /// </summary>
    /// <returns>The matching <c>ModeEntry</c>, or <c>null</c> when the queue runs empty.</returns>
    protected ModeEntry FindMatchingResponse() {
        lock (this) {
            RecordFile imsg = null;
            while((imsg=PendingMessage)!=null) {
                if(imsg.Type!=RecordType.RESULT) {
                    continue;
                }
                SerializedObject obj = (SerializedObject)imsg;
                if(obj.Kind!=ObjectKind.Mode) {
                    continue;
                }
                ModeEntry entry = (ModeEntry)obj;
                if(entry.Mode==ModeKind.Aborted || entry.Mode==ModeKind.Idle || entry.Mode==ModeKind.Error || entry.Mode==ModeKind.Success
                    || entry.Mode==ModeKind.Warning) {
                    return entry;
                }
            }
            return null;
        }
    }
    /// <summary>
    /// Takes the next queued message and passes it to <see cref="ResponseReceived"/>.
    /// </summary>
    /// <returns>The message, or <c>null</c> when the queue is empty.</returns>
    protected RecordFile DequeueMessage() {
        lock (this) {
            RecordFile imsg = PendingMessage;
            if(imsg==null) {
                return null;
            }
            if(ResponseReceived!=null) {
                ResponseReceived(this,imsg);
            }
            return imsg;
        }
    }
    /// <summary>
    /// Maps a reply mode to a channel status.
    /// </summary>
    internal int MapStatusCode(int code) {
        switch(code) {
        case 0:
        case 1:
            return code;
        case 3:
            return 2;
        case 4:
            return 8;
        case 6:
            return 3;
        case 7:
            return 7;
        default:
            return -3;
        }
    }
    /// <summary>
    /// Waits, within <see cref="ReceiveTimeout"/> for each step, for a reply with a final mode.
    /// </summary>
    /// <returns><c>True</c> when the reply reports success; <c>False</c> on failure or timeout (status -1).</returns>
    public bool ReceiveResponse() {
        ModeEntry entry = FindMatchingResponse();
        while(entry==null) {
            if(!responseEvent.WaitOne(ReceiveTimeout,false)) {
                LastStatus=(int)AlneVik.EvvirenSession.ErrorCodes.TimeOut;
                return false;
            }
            entry=FindMatchingResponse();
        }
        LastStatus=MapStatusCode((int)entry.Mode);
        return entry.Mode==ModeKind.Success || entry.Mode==ModeKind.Warning;
    }
    /// <summary>
    /// Waits, within <see cref="SendTimeout"/> for each step, for the next message.
    /// </summary>
    /// <returns><c>False</c> on timeout (status -1) or when a mode reply reports failure; otherwise <c>True</c>.</returns>
    public bool WaitForReply() {
        RecordFile imsg = DequeueMessage();
        while(imsg==null) {
            if(!responseEvent.WaitOne(SendTimeout,false)) {
                LastStatus=(int)AlneVik.EvvirenSession.ErrorCodes.TimeOut;
                return false;
            }
            imsg=DequeueMessage();
        }
        if(imsg.Type==RecordType.RESULT && ((SerializedObject)imsg).Kind==ObjectKind.Mode) {
            ModeEntry entry = (ModeEntry)imsg;
            LastStatus=MapStatusCode((int)entry.Mode);
            if(entry.Mode!=ModeKind.Success && entry.Mode!=ModeKind.Warning) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Waits, within <see cref="SendTimeout"/> for each step, for a reply with a final mode.
    /// </summary>
    /// <returns><c>True</c> when the reply reports success; <c>False</c> on failure or timeout (status -1).</returns>
    public bool ReceiveResponseSend() {
        ModeEntry entry = FindMatchingResponse();
        while(entry==null) {
            if(!responseEvent.WaitOne(SendTimeout,false)) {
                LastStatus=(int)AlneVik.EvvirenSession.ErrorCodes.TimeOut;
                return false;
            }
            entry=FindMatchingResponse();
        }
        LastStatus=MapStatusCode((int)entry.Mode);
        return entry.Mode==ModeKind.Success || entry.Mode==ModeKind.Warning;
    }
    /// <summary>
    /// Used internally to discard the pending messages.
    /// </summary>
    protected void ClearPending() {
        lock(this) {
            pendingMessages.Clear();
        }
    }

    /// <summary>
    /// Gives the message a request id when it has none, sends it and waits for the reply.
    /// </summary>
    /// <param name="imsg">The message to send.</param>
    /// <returns><c>False</c> for an unsupported message type, a failed send (status -2) or a failed reply.</returns>
    public bool SendRequest(RecordFile imsg) {
        if(imsg.Type==RecordType.ERRCOMP) {
            VirtualSystemMessage item = (VirtualSystemMessage)imsg;
            if(item.Size==0) {
                item.Size=RequestIdSequence.NextId;
            }
            requestId=item.Size;
        } else if(imsg.Type==RecordType.RESULT) {
            SerializedObject obj = (SerializedObject)imsg;
            if(obj.Size==0) {
                obj.Size=RequestIdSequence.NextId;
            }
            requestId=obj.Size;
        } else if(imsg.Type==RecordType.HEADER) {
            HeaderRecord header = (HeaderRecord)imsg;
            if(header.Version==0) {
                header.Version=RequestIdSequence.NextId;
            }
            requestId=header.Version;
        } else if(imsg.Type==RecordType.CLIENT) {
            CardAccessRecord record = (CardAccessRecord)imsg;
            if(record.Version==0) {
                record.Version=RequestIdSequence.NextId;
            }
            requestId=record.Version;
        } else if(imsg.Type==RecordType.ENTITY) {
            ReservationMessage entity = (ReservationMessage)imsg;
            if(entity.Size==0) {
                entity.Size=RequestIdSequence.NextId;
            }
            requestId=entity.Size;
        } else if(imsg.Type==RecordType.ERR) {
            Record record = (Record)imsg;
            if(record.RequestId==0) {
                record.RequestId=RequestIdSequence.NextId;
            }
            requestId=record.RequestId;
        } else if(imsg.Type==RecordType.NOTIFICATION) {
            EventQueueRecord typed = (EventQueueRecord)imsg;
            if(typed.RequestId==0) {
                typed.RequestId=RequestIdSequence.NextId;
            }
            requestId=typed.RequestId;
        } else {
            return false;
        }
        ClearPending();
        if(!session.SendMessage(ref imsg)) {
            LastStatus=(int)AlneVik.EvvirenSession.ErrorCodes.CommunicationsError;
            return false;
        }
        return ReceiveResponse();
    }

    /// <summary>
    /// Gives the message a request id when it has none, sends it and waits for the next message.
    /// </summary>
    /// <param name="imsg">The message to send.</param>
    /// <returns><c>False</c> for an unsupported message type, a failed send (status -2) or a failed reply.</returns>
    public bool SendAndWait(RecordFile imsg) {
        if(imsg.Type==RecordType.ERRCOMP) {
            VirtualSystemMessage item = (VirtualSystemMessage)imsg;
            if(item.Size==0) {
                item.Size=RequestIdSequence.NextId;
            }
            requestId=item.Size;
        } else if(imsg.Type==RecordType.RESULT) {
            SerializedObject obj = (SerializedObject)imsg;
            if(obj.Size==0) {
                obj.Size=RequestIdSequence.NextId;
            }
            requestId=obj.Size;
        } else {
            return false;
        }
        ClearPending();
        if(!session.SendMessage(ref imsg)) {
            LastStatus=(int)AlneVik.EvvirenSession.ErrorCodes.CommunicationsError;
            return false;
        }
        return WaitForReply();
    }

    private static int GetDefaultReceiveTimeout() {
        return 60000;
    }

    private static int GetDefaultSendTimeout() {
        return 60000;
    }

}
