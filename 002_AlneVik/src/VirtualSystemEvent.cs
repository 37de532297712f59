using System;
using System.Collections.Generic;
using AlneVik;

class VirtualSystemActionRequest : IVirtualSystemActionRequest
{
    int Input_;
    string Text_;
    int personId;
    VirtualSystem virtualSystem;
    VirtualSystemActions action;


    public VirtualSystemActionRequest(VirtualSystemActionRecord.ActionKind action, VirtualSystem virtualSystem, int personId)
    {
        this.virtualSystem = virtualSystem;
        this.personId = personId;
        this.action = (VirtualSystemActions)action;
    }

    public int Input
    {
        get
        {
            return Input_;
        }
        set
        {
            Input_ = value;
        }
    }

    public string Text
    {
        get
        {
            return Text_;
        }
        set
        {
            Text_ = value;
        }
    }

    public VirtualSystemActions Action
    {
        get { return action; }
    }

    public void Reset(string text)
    {
        if (text != null)
            if (text.Length > 0)
                Text_ = text;
        virtualSystem.InputRestored(Input_, Text_, personId);
    }

    public void SetActive(bool bActive)
    {
        virtualSystem.SetInputActive(Input_, (action == VirtualSystemActions.VirtualAction_SetActive), personId);
    }
}
class VirtualSystemEvent : IVirtualSystemEvent
{
    string EventName;
    int EventID_;
    IVirtualSystem virtualSystem;
    
    public string Name
    {
        get
        {
            return EventName;
        }
        set
        {
            EventName = value;
        }
    }

    public int Id
    {
        get
        {
            return EventID_;
        }
        set
        {
            EventID_ = value;
        }
    }
    internal VirtualSystemEvent(IVirtualSystem virtualSystem, VirtualSystemRecord EDescr)
    {
        Name = EDescr.Name;
        Id = EDescr.Code;
        this.virtualSystem = virtualSystem;
    }

    public void SignalEvent(int Input, VirtualSystemEventReset ResetAllowed)
    {
       virtualSystem.SendEvent(Input, EventID_, false, ResetAllowed);
    }

    public void RevertEvent(int Input)
    {
       virtualSystem.SendEvent(Input, EventID_, true, VirtualSystemEventReset.EventReset_UseEvvirenSettings);
    }
}
class VirtualSystemEventList:List<IVirtualSystemEvent>
{
    int requestId;
    IVirtualSystem virtualSystem;
    internal VirtualSystemEventList(IVirtualSystem virtualSystem, int requestId)
    {
        this.requestId = requestId;
        this.virtualSystem = virtualSystem;
    }
    internal void CollectMatchingEvent(object q, ref VirtualSystemRecord EMessage)
    {
        if (requestId != EMessage.Size)
            return;
        if (EMessage.EventKind != VirtualSystemRecord.MessageType.VirtualSystemMessageType_EventsDefinitions)
            return;

        VirtualSystemEvent e = new VirtualSystemEvent(virtualSystem, EMessage);
        Add(e);
    }
}
