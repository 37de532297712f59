/*
 * Keeps one TCP session to a server. Connect builds a connection with length-prefix and keep-alive
 * filters, sends an identification record, and then blocks until the server's Attach reply arrives
 * through OnResponse or 30 seconds pass. OnResponse parses each received frame and routes it:
 * Message records go to the personal-registry event, heartbeats and disconnects go to handlers run
 * on the dispatcher captured at construction, and the other record types go to the system-status
 * event. The lazily created controller objects are given this session. SendMessage and
 * SendPersonalMessage assign request ids and record send failures in LastError and LastErrorText.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Threading;

namespace AlneVik {
    public class EvvirenSession : IEvvirenSession, IDisposable {
        public delegate void SessionConnectedHandler(object sender, bool Connected);
        public delegate void HeartBeatHandler(object sender, IEvvirenHeartBeat HeartBeat);
        internal delegate void PersonalRegistryHandler(object sender, EvvirenMessage msg);
        internal delegate void SystemStatusHandler(object sender, RecordFile msg);

        private TcpConnection evvirenConn;
        private EvvirenPersonRegistry _PersonRegistry;
        private VirtualSystem _VirtualSystem;
        private EvvirenSubscriptionHub _Subscriptions;
        private ReservationManager _Reservations;
        private DoorController _DoorControl;
        private AlarmController _AlarmGroupControl;
        private ControlChannelController _ControlChannelControl;
        private EvvirenUnitControl _UnitControl;
        private EventQueue _EventQueue;
        /// <summary>
        /// Shared between VerifyIdent, which waits on it, and OnResponse, which completes it with
        /// every received Object record, heartbeats included.
        /// </summary>
        private ResponseWaiter lastWorkerResult = new ResponseWaiter();
        private string _LastErrorText = "";
        private SessionConnectedHandler ConnectedHdlr = null;
        private HeartBeatHandler HeartBeatHdlr = null;
        private PersonalRegistryHandler PersonalRegistryHdlr = null;
        private SystemStatusHandler SystemStatusHdlr = null;
        /// <summary>
        /// Captured from the thread that constructs the session; disconnect and heartbeat handlers
        /// are later posted to this dispatcher when raised from another thread.
        /// </summary>
        private Dispatcher mainThreadDispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
        /// <summary>
        /// Taken from the Count of the server's Attach reply, and 0 until that reply arrives.
        /// SendMessage stamps it as the Id of outgoing Mode and Selection objects.
        /// </summary>
        private int ServerCompareMode;
        private string _ServerVersion;
        /// <summary>
        /// Written only by the send methods on failure. A later successful send leaves the previous
        /// code and text in place.
        /// </summary>
        private int _LastError = 0;

        public string ServerVersion { get => _ServerVersion; set => _ServerVersion = value; }
        public int LastError { get => _LastError; }
        public string LastErrorText { get => _LastErrorText; }
        /// <summary>
        /// Reports false while no connection object exists, for example before Connect or after a
        /// failed identification.
        /// </summary>
        public bool IsConnected => (evvirenConn == null ? false : evvirenConn.IsConnected);
        /// <summary>
        /// The custom accessors store handlers in private delegate fields so the class can copy the
        /// field into a local before invoking it.
        /// </summary>
        public event SessionConnectedHandler ConnectionHandler { add => ConnectedHdlr += value; remove => ConnectedHdlr -= value; }
        public event HeartBeatHandler OnHeartBeat { add => HeartBeatHdlr += value; remove => HeartBeatHdlr -= value; }
        internal event PersonalRegistryHandler PersonalRegistryEvent { add => PersonalRegistryHdlr += value; remove => PersonalRegistryHdlr -= value; }
        internal event SystemStatusHandler SystemStatusEvent { add => SystemStatusHdlr += value; remove => SystemStatusHdlr -= value; }
    #region IDisposable Support
        /// <summary>
        /// Only the connection is shut down; the lazily created controller objects are not touched
        /// here.
        /// </summary>
        private void Dispose(Boolean disposing)
        {
            if (disposing) {
                if (evvirenConn != null) {
                    evvirenConn.Shutdown();
                }     // free managed resources   
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Runs only if Dispose was not called, since Dispose suppresses finalization.
        /// </summary>
        ~EvvirenSession()
        {
            TcpConnection tmp = evvirenConn;
            if (tmp != null) {
                evvirenConn.Shutdown();
            }

            evvirenConn = null;

        }

        /// <summary>
        /// Returns Connected only after the server has answered the identification with an Attach
        /// record. Any other outcome leaves the session without a usable connection.
        /// </summary>
        public ConnectionMsg Connect(string IP, int Port, string Identifier)
        {
            // Closes any existing connection first. The loop re-reads the field after each
            // Shutdown, so a connection stored there meanwhile is also closed before the new one
            // is built.
            TcpConnection tmpConn = evvirenConn;
            while (tmpConn != null) {
                TcpConnection oldConn = evvirenConn;
                tmpConn = null;
                evvirenConn = null;
                oldConn.Shutdown();
                tmpConn = evvirenConn;
            }

            evvirenConn = new TcpConnection();
            // Filters and event handlers are attached before connecting, so the Attach reply that
            // VerifyIdent waits for passes through them and reaches OnResponse.
            evvirenConn.AddFilter(new LengthPrefixFilter());
            evvirenConn.AddFilter(new KeepAliveFilter());
            evvirenConn.DataReceived += OnResponse;
            evvirenConn.Disconnected += OnDisconnect;
            if (evvirenConn.Connect(IP, Port)) {
                ConnectionMsg errID = VerifyIdent(Identifier);
                if (errID != ConnectionMsg.Connected) {
                    // On a rejected or timed-out identification, the connection is shut down and
                    // dropped, and the error code is passed back to the caller.
                    if (evvirenConn != null) {
                        evvirenConn.Shutdown();
                    }

                    evvirenConn = null;
                    return errID;
                }

                return errID;
            }
            else {
                // The unconnected TcpConnection stays in the field here and is shut down by the
                // next Connect.
                return ConnectionMsg.ErrIPCom;
            }
        }

        public void Disconnect() => evvirenConn?.Disconnect();

        /// <summary>
        /// When called off the dispatcher thread, it posts OnMainThreadDispatcherConnect, which
        /// calls back into this method on the main thread. There the handler is read again and
        /// invoked with false.
        /// </summary>
        private void NotifyDisconnected()
        {
            var tmpHandler = ConnectedHdlr;
            if (tmpHandler != null) {
                if (mainThreadDispatcher.Thread != Thread.CurrentThread) {
                    mainThreadDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(OnMainThreadDispatcherConnect));
                }
                else {
                    tmpHandler(this, false);
                }
            }
        }

        /// <summary>
        /// Disconnects flagged as Reconnecting are ignored. Only a final disconnect clears
        /// subscription flags and tells listeners the session is down.
        /// </summary>
        private void OnDisconnect(object sender, ConnectionEventArgs e)
        {
            EvvirenSubscriptionHub subscriptions = _Subscriptions;
            if (subscriptions != null && !e.Reconnecting) {
                _Subscriptions.ResetSubscriptionFlags();
            }

            if (!e.Reconnecting) {
                NotifyDisconnected();
            }
        }

        /// <summary>
        /// Follows the same pattern as NotifyDisconnected: off the dispatcher thread it re-posts
        /// itself with the same record, and on the main thread it wraps the record in a HeartBeat
        /// for the handler.
        /// </summary>
        private void OnHeartBeatReceived(TimestampRecord record)
        {
            var tmpHandler = HeartBeatHdlr;
            if (tmpHandler != null) {
                if (mainThreadDispatcher.Thread != Thread.CurrentThread) {
                    mainThreadDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => OnHeartBeatReceived(record)));
                }
                else {
                    HeartBeat RespArgs = new HeartBeat(record);
                    tmpHandler(this, RespArgs);
                }
            }
        }

        /// <summary>
        /// Runs on whichever thread raises DataReceived. Personal-registry and system-status
        /// handlers are invoked on that thread directly, while heartbeats are marshalled to the
        /// dispatcher. Frames that RecordFile.Load cannot parse, returning null, are dropped
        /// without any notice.
        /// </summary>
        private void OnResponse(object sender, DataReceivedEventArgs e)
        {
            RecordFile tmpMsg = RecordFile.Load(e.GetData());
            if (tmpMsg == null) {
                return;
            }

            switch (tmpMsg.Type) {
                case RecordFile.RecordType.Object:
                {
                    SerializedObject obj = (SerializedObject)tmpMsg;
                    switch (obj.Kind) {
                        case SerializedObject.ObjectKind.Attach:
                        {
                            // The Attach reply carries the compare mode in Count and the server
                            // version in Text. Both are stored before lastWorkerResult is
                            // completed below, so they are set by the time VerifyIdent returns
                            // Connected.
                            ModeRecord respSetupAttach = (ModeRecord)tmpMsg;
                            ServerCompareMode = respSetupAttach.Count;
                            ServerVersion = respSetupAttach.Text;
                            break;
                        }
                        case SerializedObject.ObjectKind.Mode:
                        {
                            ModeEntry modeEntry = (ModeEntry)tmpMsg;
                            var tmp = SystemStatusHdlr;
                            if (tmp != null) {
                                tmp(this, modeEntry);
                            }

                            break;
                        }
                        case SerializedObject.ObjectKind.HeartBeat:
                        {
                            OnHeartBeatReceived((TimestampRecord)tmpMsg);
                            break;
                        }
                        case SerializedObject.ObjectKind.Status:
                        {
                            var tmp = SystemStatusHdlr;
                            if (tmp != null) {
                                tmp(this, tmpMsg);
                            }

                            break;
                        }
                    }

                    // Every Object record completes the waiter, whatever its kind, including kinds
                    // with no case above.
                    lastWorkerResult.Complete(obj);
                    break;
                }
                case RecordFile.RecordType.Message:
                {
                    // Message records are the only type routed to the personal-registry event
                    // rather than the system-status event.
                    EvvirenMessage message = (EvvirenMessage)tmpMsg;
                    var tmp = PersonalRegistryHdlr;
                    if (tmp != null) {
                        tmp(this, message);
                    }

                    break;
                }
                case RecordFile.RecordType.Item:
                {
                    VirtualSystemMessage item = (VirtualSystemMessage)tmpMsg;
                    var tmp = SystemStatusHdlr;
                    if (tmp != null) {
                        tmp(this, item);
                    }

                    break;
                }
                case RecordFile.RecordType.Header:
                {
                    HeaderRecord header = (HeaderRecord)tmpMsg;
                    var tmp = SystemStatusHdlr;
                    if (tmp != null) {
                        tmp(this, header);
                    }

                    break;
                }
                case RecordFile.RecordType.CardAccess:
                {
                    CardAccessRecord cardAccess = (CardAccessRecord)tmpMsg;
                    var tmp = SystemStatusHdlr;
                    if (tmp != null) {
                        tmp(this, cardAccess);
                    }

                    break;
                }
                case RecordFile.RecordType.ReservationData:
                {
                    ReservationMessage reservationMessage = (ReservationMessage)tmpMsg;
                    var tmp = SystemStatusHdlr;
                    if (tmp != null) {
                        tmp(this, reservationMessage);
                    }

                    break;
                }
                case RecordFile.RecordType.Record:
                {
                    Record record = (Record)tmpMsg;
                    var tmp = SystemStatusHdlr;
                    if (tmp != null) {
                        tmp(this, record);
                    }

                    break;
                }
                // Raw records are forwarded as the base RecordFile without a cast.
                case RecordFile.RecordType.Raw:
                {
                    var tmp = SystemStatusHdlr;
                    if (tmp != null) {
                        tmp(this, tmpMsg);
                    }

                    break;
                }
                // Record types with no case are discarded.
                default:
                {
                    break;
                }
            }
        }

        private void OnMainThreadDispatcherConnect()
        {
            NotifyDisconnected();
        }

        /// <summary>
        /// The request id is carried in the record's Size field and passed to the waiter together
        /// with a 30000 ms limit. A reply whose Kind is not Attach counts as a rejected identifier.
        /// The connected handler is called synchronously on the caller's thread, not through the
        /// dispatcher.
        /// </summary>
        private ConnectionMsg VerifyIdent(string Identifier)
        {
            if (evvirenConn == null) {
                return ConnectionMsg.ErrIPCom;
            }
            else {
                NamedRecord req;
                req = new NamedRecord(Identifier);
                req.Size = RequestIdSequence.NextId;
                req.Enabled = true;
                evvirenConn.SendThroughFilters(req.Serialize());
                if (!lastWorkerResult.WaitFor(req.Size, 30000)) {
                    return ConnectionMsg.ErrLoginTimedOut;
                }
                else if (lastWorkerResult.GetResponse().Kind != SerializedObject.ObjectKind.Attach) 
                {
                    return ConnectionMsg.ErrIdentifier;
                } else if (ConnectedHdlr != null) {
                    ConnectedHdlr(this, true);
                }

                return ConnectionMsg.Connected;
            }
        }


        /// <summary>
        /// Each controller property creates its object on first access, bound to this session, and
        /// returns the same instance afterwards. Disconnecting or reconnecting does not recreate
        /// them.
        /// </summary>
        public IEvvirenPersonRegistry PersonRegistry {
            get {
                if (_PersonRegistry == null)
                    _PersonRegistry = new EvvirenPersonRegistry(this);
                return _PersonRegistry;
            }
        }
        public IVirtualSystem VirtualSystem {
            get {
                if (_VirtualSystem == null)
                    _VirtualSystem = new VirtualSystem(this);
                return _VirtualSystem;
            }
        }

        /// <summary>
        /// A MessageId of 0 is replaced with the next sequence id before sending, and the assigned
        /// id stays on the caller's message. It returns false instead of throwing on failure.
        /// </summary>
        internal Boolean SendPersonalMessage(ref EvvirenMessage MsgOut)
        {
            if (!IsConnected) {
                _LastError = (int)SocketError.NotConnected;
                _LastErrorText = "Socket not connected.";
                return false;
            }

            // Nonzero ids are kept, so a caller can pre-assign an id and match the reply itself.
            if (MsgOut.MessageId == 0)
                MsgOut.MessageId = RequestIdSequence.NextId;

            try {
                evvirenConn.SendThroughFilters(MsgOut.Serialize());
            }
            catch (SocketException err) {
                _LastError = err.ErrorCode;
                _LastErrorText = err.Message;
                return false;
            }
            catch (System.IO.IOException err) {
                // IOException carries no socket error code, so its HRESULT is stored instead.
                // Other exception types fall through to -1.
                _LastError = System.Runtime.InteropServices.Marshal.GetHRForException(err);
                _LastErrorText = err.Message;
                return false;
            }
            catch {
                _LastError = -1;
                _LastErrorText = "Unhandled exception.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Outgoing records are adjusted before serialization. Items with Size 0 get a fresh
        /// sequence id, and Mode or Selection objects get the server's compare mode as their Id,
        /// which is 0 if no Attach reply has been received.
        /// </summary>
        internal Boolean SendMessage(ref RecordFile MsgOut)
        {
            if (!IsConnected) {
                _LastError = (int)SocketError.NotConnected;
                _LastErrorText = "Socket not connected.";
                return false;
            }

            if (MsgOut.Type == RecordFile.RecordType.Item) {
                VirtualSystemMessage item = (VirtualSystemMessage)MsgOut;
                if (item.Size == 0)
                    item.Size = RequestIdSequence.NextId;
            }
            else if (MsgOut.Type == RecordFile.RecordType.Object) {
                SerializedObject obj = (SerializedObject)MsgOut;
                if (obj.Kind == SerializedObject.ObjectKind.Mode || obj.Kind == SerializedObject.ObjectKind.Selection)
                    obj.Id = ServerCompareMode;
            }

            try {
                evvirenConn.SendThroughFilters(MsgOut.Serialize());
            }
            catch (SocketException err) {
                // Failures follow the same mapping as SendPersonalMessage: the socket error code,
                // else an IOException HRESULT, else -1. In every case the method returns false.
                _LastError = err.ErrorCode;
                _LastErrorText = err.Message;
                return false;
            }
            catch (System.IO.IOException err) {
                _LastError = System.Runtime.InteropServices.Marshal.GetHRForException(err);
                _LastErrorText = err.Message;
                return false;
            }
            catch {
                _LastError = -1;
                _LastErrorText = "Unhandled exception.";
                return false;
            }

            return true;
        }

        public IEvvirenSubscriptions SubScriptions {
            get {
                if (_Subscriptions == null)
                    _Subscriptions = new EvvirenSubscriptionHub(this);
                return _Subscriptions;
            }
        }

        public IEvvirenReservations Reservations {
            get {
                if (_Reservations == null)
                    _Reservations = new ReservationManager(this);
                return _Reservations;
            }
        }

        public IEvvirenDoorControl DoorControl {
            get {
                if (_DoorControl == null)
                {
                    _DoorControl = new DoorController(this);
                }

                return _DoorControl;
            }
        }

        public IEvvirenAlarmControl AlarmGroupControl {
            get {
                if (_AlarmGroupControl == null)
                {
                    _AlarmGroupControl = new AlarmController(this);
                }

                return _AlarmGroupControl;
            }
        }

        public IEvvirenControlChannelControl ControlChannelControl {
            get {
                if (_ControlChannelControl == null)
                {
                    _ControlChannelControl = new ControlChannelController(this);
                }

                return _ControlChannelControl;
            }
        }

        public IEvvirenUnitControl UnitControl {
            get {
                if (_UnitControl == null)
                {
                    _UnitControl = new EvvirenUnitControl(this);
                }

                return _UnitControl;
            }
        }

        public IEvvirenEventQueue EventQueue {
            get {
                if (_EventQueue == null)
                {
                    _EventQueue = new EventQueue(this);
                }

                return _EventQueue;
            }
        }


        /// <summary>
        /// The negative values describe local outcomes such as timeouts and communication failures,
        /// and the values from 0 upward cover protocol replies. Success is an alias for ACK, so
        /// both equal 1.
        /// </summary>
        public enum ErrorCodes : int
        {
            NotSpecified = -3,
            CommunicationsError = -2,
            TimeOut = -1,
            NAK = 0,
            ACK = 1,
            NotAllowed = 2,
            QueryComplete = 3,
            QueryToFewParameters = 4,
            QueryParameterOutOfRange = 5,
            ParameterOutOfRange = 6,
            Data_NAK = 7,
            PIN_Required = 8,
            Success = ACK,
        }
    }
}
