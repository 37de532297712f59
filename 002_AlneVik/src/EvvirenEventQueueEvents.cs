using System.Collections.Generic;

namespace AlneVik
{
    public class EvvirenEventQueueEvents : List<IEventQueueEventItem>
    {
        private int m_iLocEventQueueId;
        private EventQueue m_eEventQueue;
        internal EvvirenEventQueueEvents(EventQueue eEventQueue, int EventQueueId)
        {
            m_iLocEventQueueId = EventQueueId;
            m_eEventQueue = eEventQueue;
        }
        
        internal void OnEvent(object Sender, EventQueueRecord gsReceived)
        {
            int iRemoteEventQueueId;
            int iLocEventQueueId;
            
            iRemoteEventQueueId = gsReceived.RequestId;
            iLocEventQueueId = m_iLocEventQueueId;
            if (gsReceived.Kind == EventQueueRecord.MessageKind.EventItem)
            {
                if (iRemoteEventQueueId == iLocEventQueueId)
                {
                    EventQueueItem NewEvent;
                    
                    NewEvent = new EventQueueItem(m_eEventQueue, (EventItemRecord)gsReceived);
                    Add(NewEvent);
                }
            }
        }

    }
}
