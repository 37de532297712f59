using System;
using System.Collections.Generic;
using System.Windows.Threading;
using AlneVik;

internal class EventQueue : IEvvirenEventQueue
{
    private EvvirenSession m_eEvvirenSession;
    private SessionChannel m_Request;
    private EventQueueHandler m_NotifyCallBack;
    private EventQueueOnEventItem m_OnItem;
    private EvvirenSession.ErrorCodes m_Code;

    
    private Dispatcher m_Dispatcher = Dispatcher.CurrentDispatcher;

    internal event EventQueueHandler EventReceived
    {
        add
        {
            var initial = m_NotifyCallBack;
            EventQueueHandler comparand;
            do
            {
                comparand = initial;
                var computed = (EventQueueHandler)Delegate.Combine(comparand, value);
                initial = System.Threading.Interlocked.CompareExchange(ref m_NotifyCallBack, computed, comparand);
            } while ((object)initial != (object)comparand);
        }
        remove
        {
            var initial = m_NotifyCallBack;
            EventQueueHandler comparand;
            do
            {
                comparand = initial;
                var computed = (EventQueueHandler)Delegate.Remove(comparand, value);
                initial = System.Threading.Interlocked.CompareExchange(ref m_NotifyCallBack, computed, comparand);
            } while ((object)initial != (object)comparand);
        }
    }

    public event EventQueueOnEventItem OnEventItem
    {
        add
        {
            var initial = m_OnItem;
            EventQueueOnEventItem comparand;
            do
            {
                comparand = initial;
                var computed = (EventQueueOnEventItem)Delegate.Combine(comparand, value);
                initial = System.Threading.Interlocked.CompareExchange(ref m_OnItem, computed, comparand);
            } while ((object)initial != (object)comparand);
        }
        remove
        {
            var initial = m_OnItem;
            EventQueueOnEventItem comparand;
            do
            {
                comparand = initial;
                var computed = (EventQueueOnEventItem)Delegate.Remove(comparand, value);
                initial = System.Threading.Interlocked.CompareExchange(ref m_OnItem, computed, comparand);
            } while ((object)initial != (object)comparand);

        }
    }
    
    public EvvirenSession.ErrorCodes LastError
    {
        get
        {
            return m_Code;
        }
    }

    internal EvvirenSession.ErrorCodes ErrorState
    {
        get
        {
            return m_Code;
        }
        set
        {
            switch (value)
            {
                case EvvirenSession.ErrorCodes.QueryComplete:
                case EvvirenSession.ErrorCodes.Success:
                    break;
                default:
                    m_Code = value;
                    break;
            }
        }
    }
    #region EvvirenInterface
    public EventQueue(EvvirenSession eEvvirenSession)
    {
        m_eEvvirenSession = eEvvirenSession;
        m_Request = new SessionChannel(eEvvirenSession, true);
        m_Request.ResponseReceived += new SessionChannel.ResponseHandler(Callback);
    }


    public IList<IEventQueueEventItem> GetEvents()
    {
        EvvirenEventQueueEvents eventList;
        EventQueueCommandRecord un;
        
        un = new EventQueueCommandRecord(EventQueueCommandRecord.CommandKind.GetEvents, RequestIdSequence.NextId);
        eventList = new EvvirenEventQueueEvents(this, un.RequestId);
        EventReceived += new EventQueueHandler(eventList.OnEvent);
        try
        {

            if (!ExecuteWaiting(un))
                throw new AlneVikException(LastError);
            return eventList;
        }
        finally
        {
            EventReceived -= new EventQueueHandler(eventList.OnEvent);
        }
    }

    private bool Send(EventQueueRecord gs)
    {
        using (var q = new SessionChannel(m_eEvvirenSession, false))
        {
            if (q.SendRequest(gs))
                return true;
            else
                ErrorState = (EvvirenSession.ErrorCodes)q.LastStatus;
        }
        return false;
    }
    
    internal bool ExecuteWaiting(EventQueueRecord request)
    {
        using (var q = new SessionChannel(m_eEvvirenSession, false))
        {
            q.ResponseReceived += new SessionChannel.ResponseHandler(Callback);
            if (q.SendRequest(request))
            {
                if (q.ReceiveResponse())
                {
                    return true;
                }
            }
            ErrorState = (EvvirenSession.ErrorCodes)q.LastStatus;
        }
        return false;
    }
    private void Callback(object s, RecordFile eMessage)
    {
        switch (eMessage.Type)
        {

            case RecordFile.RecordType.EventQueue:
                {
                    switch ((eMessage as EventQueueRecord).Kind)
                    {
                        case EventQueueRecord.MessageKind.EventItem:
                            {
                                EventItemRecord received = (EventItemRecord)eMessage;
                                if (m_NotifyCallBack != null)
                                    m_NotifyCallBack(this, received);
                                NotifyRequests(new EventQueueItem(this, received));
                                break;
                            }

                    }
                    break;
                }
            default:
                break;
        }
    }
    private void NotifyRequests(EventQueueItem rEventQueueId)
    {
        EventQueueItem SendID = rEventQueueId ;
        if (m_OnItem != null)
        {
            
            if (m_Dispatcher.Thread == System.Threading.Thread.CurrentThread)
                m_OnItem(this, SendID);
            else
                m_Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => NotifyRequests(SendID)));
        }
    }

    public void SubscribeToEventQueue()
    {
        EventQueueCommandRecord request;
        
        request = new EventQueueCommandRecord(EventQueueCommandRecord.CommandKind.Subscribe, RequestIdSequence.NextId);
        if (!Send(request))
            throw new AlneVikException(LastError);
    }
    public void StopSubscribtion()
    {
        EventQueueCommandRecord request;
        
        request = new EventQueueCommandRecord(EventQueueCommandRecord.CommandKind.Unsubscribe, RequestIdSequence.NextId);
        if (!Send(request))
            throw new AlneVikException(LastError);

    }
    public void ResetEvent(int EventId, int EventItemId, string Text)
    {
        EventItemActionRecord request;
        
        request = new EventItemActionRecord(EventId, EventItemId, RequestIdSequence.NextId);
        request.Action = EventItemActionRecord.ActionKind.Reset;
        request.Text = Text;
        if (!Send(request))
            throw new AlneVikException(LastError);
    }

    public void ResetEvent(int EventId, int EventItemId)
    {
        EventItemActionRecord request;
        
        request = new EventItemActionRecord(EventId, EventItemId, RequestIdSequence.NextId);
        request.Action = EventItemActionRecord.ActionKind.Reset;
        if (!Send(request))
            throw new AlneVikException(LastError);

    }
    public void Acknowledge(int EventId, int EventItemId)
    {
        EventItemActionRecord request;
        
        request = new EventItemActionRecord(EventId, EventItemId, RequestIdSequence.NextId);
        request.Action = EventItemActionRecord.ActionKind.Acknowledge;
        if (!Send(request))
            throw new AlneVikException(LastError);

    }
    public void Silence(int EventId, int EventItemId)
    {
        EventItemActionRecord request;
        
        request = new EventItemActionRecord(EventId, EventItemId, RequestIdSequence.NextId);
        request.Action = EventItemActionRecord.ActionKind.Silence;
        if (!Send(request))
            throw new AlneVikException(LastError);

    }
    public void SetActive(int EventId, int EventItemId, bool Active)
    {
        EventItemActionRecord request;
        
        request = new EventItemActionRecord(EventId, EventItemId, RequestIdSequence.NextId);
        if (Active == true)
            request.Action = EventItemActionRecord.ActionKind.Activate;
        else
            request.Action = EventItemActionRecord.ActionKind.Deactivate;
        if (!Send(request))
            throw new AlneVikException(LastError);

    }
    public void Terminate(int EventId, int EventItemId)
    {
        EventItemActionRecord request;
        
        request = new EventItemActionRecord(EventId, EventItemId, RequestIdSequence.NextId);
        request.Action = EventItemActionRecord.ActionKind.Terminate;
        if (!Send(request))
            throw new AlneVikException(LastError);

    }
    public void Delete(int EventId, int EventItemId)
    {
        EventItemActionRecord request;
        
        request = new EventItemActionRecord(EventId, EventItemId, RequestIdSequence.NextId);
        request.Action = EventItemActionRecord.ActionKind.Delete;
        if (!Send(request))
            throw new AlneVikException(LastError);

    }

    #endregion EvvirenInterface
   
}
internal delegate void EventQueueHandler(object sender, EventQueueRecord record);
