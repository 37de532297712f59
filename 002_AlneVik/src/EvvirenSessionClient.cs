using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using AlneVik;

/**
 * A queue with send and get support
 */
/// <summary>
/// Sends requests through the session and waits for the matching responses.
/// </summary>
internal class EvvirenSessionClient : IDisposable
{
    public delegate void MessageHandler(object sender, EvvirenMessage message);

    protected bool disposed;
    protected EvvirenSession session;
    protected int pendingRequestId;
    protected AutoResetEvent responseSignal;
    protected Queue<EvvirenMessage> pendingMessages;
    private MessageHandler msgFilterHooker;
    protected int connectionState;

    public event MessageHandler MessageReceived
    {
        add
        {
            MessageHandler oldHooker;
            MessageHandler newHooker;
            do
            {
                oldHooker = msgFilterHooker;
                newHooker = (MessageHandler)Delegate.Combine(oldHooker, value);
            }
            while (Interlocked.CompareExchange(ref msgFilterHooker, newHooker, oldHooker) != oldHooker);
        }

        remove
        {
            MessageHandler oldHooker;
            MessageHandler newHooker;
            do
            {
                oldHooker = msgFilterHooker;
                newHooker = (MessageHandler)Delegate.Remove(oldHooker, value);
            }
            while (Interlocked.CompareExchange(ref msgFilterHooker, newHooker, oldHooker) != oldHooker);
        }
    }

    private int m_iGetTimeout = 10000;
    private int m_iSendTimeout = 10000;

    /// <summary>
    /// Retrieves or sets the timeout for waiting on responses
    /// </summary>
    public int ReceiveTimeout
    {
        get
        {
            lock (this) { if (m_iGetTimeout == 0) { m_iGetTimeout = 10000; } return m_iGetTimeout; }
        }

        set { lock (this) { m_iGetTimeout = value; } }
    }

    /// <summary>
    /// Retrieves or sets the timeout for Send calls
    /// </summary>
    public int SendTimeout
    {
        get
        {
            lock (this) { if (m_iSendTimeout == 0) { m_iSendTimeout = 10000; } return m_iSendTimeout; }
        }

        set { lock (this) { m_iSendTimeout = value; } }
    }

    protected EvvirenMessage PendingMessage
    {
        get
        {
            lock (this)
            {
                // Return null if there are no messages in the queue.
                if (pendingMessages.Count == 0) { return null; }
                else return pendingMessages.Dequeue();
            }
        }
        set
        {
            lock (this)
            {
                pendingMessages.Enqueue(value);
            }
        }
    }

    public int ConnectionState
    {
        get { return connectionState; }

        set
        {
            int val = value;
            switch (val)
            {
                case (int)EvvirenResponse.ResponseStatus.Ok:
                case (int)EvvirenResponse.ResponseStatus.Done:
                    break;
                default:
                    connectionState = val;
                    break;
            }
        }
    }

    public EvvirenSessionClient(EvvirenSession s)
    {
        pendingMessages = new Queue<EvvirenMessage>();
        this.session = s;

        session.PersonalRegistryEvent += new EvvirenSession.PersonalRegistryHandler(queue_onMessage);
        session.ConnectionHandler += new EvvirenSession.SessionConnectedHandler(session_ConnectionChanged);
        responseSignal = new AutoResetEvent(false);
    }

    private void session_ConnectionChanged(object sender, bool connected)
    {
        if (!connected)
        {
            responseSignal.Set();
        }
    }

    ~EvvirenSessionClient()
    {
        Dispose(true);
    }

    protected void Dispose(bool finalizing)
    {
        lock (this)
        {
            //  Don't dispose it twice!
            if (disposed) return;
            disposed = true;
        }

        DetachFromSession();
        responseSignal.Close();

        if (!finalizing)
            System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Stops receiving messages from the session.
    /// </summary>
    private void DetachFromSession()
    {
        if (session != null)
        {
            session.PersonalRegistryEvent -= new EvvirenSession.PersonalRegistryHandler(queue_onMessage);
            session.ConnectionHandler -= new EvvirenSession.SessionConnectedHandler(session_ConnectionChanged);
        }
    }

	/// <summary>
	/// Dispose the client.
	/// </summary>
	public void Dispose()
	{
		Dispose(false);
	}

    /// <summary>
    /// Stores a received message when it answers the pending request
    /// and announces that it is ready. Messages for other requests are ignored.
    /// </summary>
    /// <param name="sender">the object reporting the event.</param>
    /// <param name="message">the message received.</param>
    private void queue_onMessage(object sender, EvvirenMessage message)
    {
        if (message.RequestId == pendingRequestId)
        {
            PendingMessage = message;

            responseSignal.Set();
        }
        else
        {
            Trace.WriteLine("ProtocolFilter: Receieved incorrect sequence number message");
        }
    }

    protected EvvirenResponse TakeNextResponse()
    {
        EvvirenMessage p = null;

        while ((p = PendingMessage) != null)
        {
            if (p.this_id == EvvirenMessage.MessageType.Response)
            {
                return (EvvirenResponse)p;
            }

            if (this.msgFilterHooker != null)
            {
                this.msgFilterHooker(this, p);
            }
        }

        return null;
    }

    protected EvvirenMessage DequeueMessage()
    {
        EvvirenMessage p = PendingMessage;

        if (p == null)
        {
            return null;
        }

        if (this.msgFilterHooker != null)
        {
            this.msgFilterHooker(this, p);
        }

        return p;
    }

    /// <summary>
    /// Waits for the response to the pending request.
    /// </summary>
    /// <returns>true if a successful response was received</returns>
    public bool WaitForResponse()
    {
        EvvirenResponse R = TakeNextResponse();

        while (R == null)
        {
            if (!responseSignal.WaitOne(ReceiveTimeout, false))
            {
                ConnectionState = -1;
                return false;
            }

            R = TakeNextResponse();

            if (R == null && !session.IsConnected)
            {
                ConnectionState = -1;
                return false;
            }
        }

        ConnectionState = (int)R.Status;
        return R.Status == EvvirenResponse.ResponseStatus.Ok || R.Status == EvvirenResponse.ResponseStatus.Done;
    }

    /// <summary>
    /// Waits for any message to the pending request.
    /// </summary>
    /// <returns>true if a message other than a response, or a successful response, was received</returns>
    public bool TryReceiveMessage()
    {
        EvvirenMessage p = DequeueMessage();

        while (p == null)
        {
            if (!responseSignal.WaitOne(SendTimeout, false))
            {
                ConnectionState = -1;
                return false;
            }

            p = DequeueMessage();

            if (p == null && !session.IsConnected)
            {
                ConnectionState = -1;
                return false;
            }
        }

        if (p.this_id != EvvirenMessage.MessageType.Response)
        {
            return true;
        }

        EvvirenResponse R = (EvvirenResponse)p;
        ConnectionState = (int)R.Status;
        return R.Status == EvvirenResponse.ResponseStatus.Ok || R.Status == EvvirenResponse.ResponseStatus.Done;
    }

    /// <summary>
    /// Waits for the response to the pending request using the send timeout.
    /// </summary>
    /// <returns>true if a successful response was received</returns>
    public bool TryReceiveResponse()
    {
        EvvirenResponse R = TakeNextResponse();

        while (R == null)
        {
            if (!responseSignal.WaitOne(SendTimeout, false))
            {
                ConnectionState = -1;
                return false;
            }

            R = TakeNextResponse();

            if (R == null && !session.IsConnected)
            {
                ConnectionState = -1;
                return false;
            }
        }

        ConnectionState = (int)R.Status;
        return R.Status == EvvirenResponse.ResponseStatus.Ok || R.Status == EvvirenResponse.ResponseStatus.Done;
    }

    protected void ClearPendingMessages()
    {
        lock (this) { pendingMessages.Clear(); }
    }

    /// <summary>
    /// Sends a request and waits for its response
    /// </summary>
    /// <param name="s">the request which is sent. Receives a request id if it has none</param>
    /// <returns>returns true if a successful response was received</returns>
    public bool SendRequest(EvvirenMessage s)
    {
        if (s.RequestId == 0)
        {
            s.RequestId = RequestIdSequence.NextId;
        }

        pendingRequestId = s.RequestId;

        ClearPendingMessages();

        if (!session.SendPersonalMessage(ref s))
        {
            ConnectionState = -2;
            return false;
        }

        return WaitForResponse();
    }

    /// <summary>
    /// Sends a message and waits for any message in return
    /// </summary>
    /// <param name="s">the message which is sent. Receives a request id if it has none</param>
    /// <returns>returns true if a message was received</returns>
    public bool SendMessage(EvvirenMessage s)
    {
        if (s.RequestId == 0)
        {
            s.RequestId = RequestIdSequence.NextId;
        }

        pendingRequestId = s.RequestId;

        ClearPendingMessages();

        if (!session.SendPersonalMessage(ref s))
        {
            ConnectionState = -2;
            return false;
        }

        return TryReceiveMessage();
    }

    /// <summary>
    /// Sends a request, waits for its response and traces the elapsed time
    /// </summary>
    /// <param name="s">the request which is sent. Receives a request id if it has none</param>
    /// <returns>returns true if a successful response was received</returns>
    public bool SendRequestTimed(EvvirenMessage s)
    {
        Stopwatch watch = Stopwatch.StartNew();
        try
        {
            if (s.RequestId == 0)
            {
                s.RequestId = RequestIdSequence.NextId;
            }

            pendingRequestId = s.RequestId;

            ClearPendingMessages();

            if (!session.SendPersonalMessage(ref s))
            {
                ConnectionState = -2;
                return false;
            }

            if (WaitForResponse())
            {
                watch.Stop();
                Trace.WriteLine(StringLookup.Get(14575) + watch.Elapsed.TotalMilliseconds);
                return true;
            }

            watch.Stop();
            Trace.WriteLine(StringLookup.Get(14548) + watch.Elapsed.TotalMilliseconds);
            return false;
        }
        finally
        {
            watch.Stop();
        }
    }
}
