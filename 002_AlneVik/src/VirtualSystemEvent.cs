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
    IVirtualSystem v;
    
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
    internal VirtualSystemEvent(IVirtualSystem v_, VirtualSystemRecord EDescr)
    {
        Name = EDescr.Name;
        Id = EDescr.Code;
        v = v_;
    }

    public void SignalEvent(int Input, VirtualSystemEventReset ResetAllowed)
    {
       v.SendEvent(Input, EventID_, false, ResetAllowed);
    }

    public void RevertEvent(int Input)
    {
       v.SendEvent(Input, EventID_, true, VirtualSystemEventReset.EventReset_UseEvvirenSettings);
    }
}
class VirtualSystemEventList:List<IVirtualSystemEvent>
{
    int Library;
    IVirtualSystem v;
    internal VirtualSystemEventList(IVirtualSystem v_, int Library_)
    {
        Library = Library_;
        v = v_;
    }
    internal void CollectMatchingEvent(object q, ref VirtualSystemRecord EMessage)
    {
        int Library_ = EMessage.Size;
        if (Library != Library_)
            return;
        if (EMessage.EventKind != VirtualSystemRecord.MessageType.VirtualSystemMessageType_EventsDefinitions)
            return;

        VirtualSystemEvent e = new VirtualSystemEvent(v, EMessage);
        Add(e);
    }
}
