using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using AlneVik;

/// <summary>
/// The virtual system of the session: inputs and events that this client owns and reports to Evviren.
/// Definitions travel as <see cref="VirtualSystemRecord"/> messages, list requests as <see cref="VirtualSystemListRequest"/>,
/// the active state of an input as <see cref="InputStateRecord"/> and action requests (both ways) as <see cref="VirtualSystemActionRecord"/>.
/// </summary>
class VirtualSystem : IVirtualSystem
{
    internal delegate void DefinitionHandler(object sender, ref VirtualSystemRecord definition);

    EvvirenSession session;
    SessionChannel listener;
    EvvirenSession.ErrorCodes errorCode;
    Dispatcher dispatcher = Dispatcher.CurrentDispatcher;

    public event vsOnActionRequest OnActionRequest;
    internal event DefinitionHandler DefinitionReceived;

    public VirtualSystem(EvvirenSession session)
    {
        this.session = session;
        listener = new SessionChannel(session, true);
        listener.ResponseReceived += new SessionChannel.ResponseHandler(Callback);
    }

    void Callback(object sender, RecordFile message)
    {
        if (message.Type != RecordFile.RecordType.Item)
            return;
        VirtualSystemMessage item = (VirtualSystemMessage)message;
        switch (item.Kind)
        {
            case VirtualSystemMessage.MessageKind.Event:
                VirtualSystemRecord definition = (VirtualSystemRecord)item;
                if (DefinitionReceived != null)
                    DefinitionReceived(this, ref definition);
                break;
            case VirtualSystemMessage.MessageKind.Action:
                VirtualSystemActionRecord note = (VirtualSystemActionRecord)item;
                VirtualSystemActionRequest request = new VirtualSystemActionRequest(note.Action, this, note.Count);
                request.Input = note.Input;
                request.Text = note.Text;
                NotifyActionRequest(request);
                break;
        }
    }

    void NotifyActionRequest(VirtualSystemActionRequest request)
    {
        if (OnActionRequest == null)
            return;
        if (dispatcher.Thread != System.Threading.Thread.CurrentThread)
        {
            dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => NotifyActionRequest(request)));
            return;
        }
        OnActionRequest(this, request);
    }

    void Send(VirtualSystemMessage request)
    {
        using (SessionChannel channel = new SessionChannel(session, false))
        {
            if (channel.SendRequest(request))
                return;
            errorCode = (EvvirenSession.ErrorCodes)channel.LastStatus;
        }
        throw new AlneVikException(errorCode);
    }

    VirtualSystemRecord Definition(VirtualSystemRecord.MessageType kind, int idx)
    {
        VirtualSystemRecord definition = new VirtualSystemRecord(RequestIdSequence.NextId, VirtualSystemRecord.EventSource.Remote);
        definition.EventKind = kind;
        definition.Code = idx;
        return definition;
    }

    void Query(VirtualSystemListRequest request, DefinitionHandler collect)
    {
        DefinitionReceived += collect;
        try
        {
            Send(request);
        }
        finally
        {
            DefinitionReceived -= collect;
        }
    }

    VirtualSystemListRequest ListRequest(VirtualSystemRecord.MessageType kind)
    {
        VirtualSystemListRequest request = new VirtualSystemListRequest((int)kind);
        request.Size = RequestIdSequence.NextId;
        return request;
    }

    public IVirtualSystemInput GetInput(int Idx)
    {
        return GetAllInputs().FirstOrDefault(x => x.Id == Idx);
    }

    public IList<IVirtualSystemInput> GetAllInputs()
    {
        List<IVirtualSystemInput> inputs = new List<IVirtualSystemInput>();
        VirtualSystemListRequest request = ListRequest(VirtualSystemRecord.MessageType.VirtualSystemMessageType_InputsDefinitions);
        Query(request, delegate (object sender, ref VirtualSystemRecord definition)
        {
            if (definition.Size == request.Size && definition.EventKind == VirtualSystemRecord.MessageType.VirtualSystemMessageType_InputsDefinitions)
                inputs.Add(new VirtualSystemInput(this, definition));
        });
        return inputs;
    }

    public void AddOrUpdateInput(int Idx, string Name, bool isPassive = false, bool canSetPassiveFromOPPGM = true)
    {
        VirtualSystemRecord definition = Definition(VirtualSystemRecord.MessageType.VirtualSystemMessageType_InputsDefinitions, Idx);
        definition.Name = Name;
        definition.Repeat = isPassive;
        definition.Enabled = canSetPassiveFromOPPGM;
        Send(definition);
    }

    public void SetInputStatusText(int Idx, string Status, string Info)
    {
        VirtualSystemRecord definition = Definition(VirtualSystemRecord.MessageType.VirtualSystemMessageType_InputStatus, Idx);
        definition.Message = Status;
        definition.Detail = Info;
        Send(definition);
    }

    public void DeleteInput(int Idx)
    {
        Send(Definition(VirtualSystemRecord.MessageType.VirtualSystemMessageType_DeleteInput, Idx));
    }

    public void SetInputActive(int Idx, bool Active, int PersonId = 0)
    {
        InputStateRecord state = new InputStateRecord(RequestIdSequence.NextId);
        state.Input = Idx;
        state.Active = Active;
        state.PersonId = PersonId;
        Send(state);
    }

    public void InputRestored(int Idx, string Text = "", int PersonId = 0)
    {
        VirtualSystemActionRecord note = new VirtualSystemActionRecord(RequestIdSequence.NextId);
        note.Action = (VirtualSystemActionRecord.ActionKind)VirtualSystemActions.VirtualAction_Restored;
        note.Input = Idx;
        note.Text = Text;
        note.Count = PersonId;
        Send(note);
    }

    public IVirtualSystemEvent GetEvent(int Idx)
    {
        return GetAllEvents().FirstOrDefault(x => x.Id == Idx);
    }

    public IList<IVirtualSystemEvent> GetAllEvents()
    {
        VirtualSystemListRequest request = ListRequest(VirtualSystemRecord.MessageType.VirtualSystemMessageType_EventsDefinitions);
        VirtualSystemEventList events = new VirtualSystemEventList(this, request.Size);
        Query(request, events.CollectMatchingEvent);
        return events;
    }

    public void SendEvent(int InputIdx, int EventIdx, bool Revert = false, VirtualSystemEventReset ResetAllowed = VirtualSystemEventReset.EventReset_UseEvvirenSettings)
    {
        VirtualSystemRecord definition = Definition(VirtualSystemRecord.MessageType.VirtualSystemMessageType_SendEvent, EventIdx);
        definition.Count = InputIdx;
        definition.Repeat = Revert;
        definition.Enabled = ResetAllowed != VirtualSystemEventReset.EventReset_NotAllowed;
        Send(definition);
    }

    public void AddOrUpdateEvent(int Idx, string Name)
    {
        VirtualSystemRecord definition = Definition(VirtualSystemRecord.MessageType.VirtualSystemMessageType_EventsDefinitions, Idx);
        definition.Name = Name;
        Send(definition);
    }

    public void DeleteEvent(int Idx)
    {
        Send(Definition(VirtualSystemRecord.MessageType.VirtualSystemMessageType_DeleteEvent, Idx));
    }
}

/// <summary>
/// An input of the virtual system as the server holds it.
/// </summary>
class VirtualSystemInput : IVirtualSystemInput
{
    IVirtualSystem virtualSystem;

    internal VirtualSystemInput(IVirtualSystem virtualSystem, VirtualSystemRecord definition)
    {
        this.virtualSystem = virtualSystem;
        Id = definition.Code;
        Name = definition.Name;
        CanSetPassive = definition.Enabled;
        IsActive = !definition.Repeat;
        Status = definition.Message;
        Info = definition.Detail;
    }

    public int Id { get; private set; }
    public string Name { get; private set; }
    public bool CanSetPassive { get; private set; }
    public string Info { get; private set; }
    public string Status { get; private set; }
    public bool IsActive { get; private set; }

    public void SetStatusAndInfoText(string StatusText, string InfoText)
    {
        virtualSystem.SetInputStatusText(Id, StatusText, InfoText);
        Status = StatusText;
        Info = InfoText;
    }

    public void SetActive(bool Active)
    {
        virtualSystem.SetInputActive(Id, Active);
        IsActive = Active;
    }

    public void SetCanSetPassiveFromEvviren(bool PassivationAllowed)
    {
        virtualSystem.AddOrUpdateInput(Id, Name, !IsActive, PassivationAllowed);
        CanSetPassive = PassivationAllowed;
    }

    public void Reset(string Text = "")
    {
        virtualSystem.InputRestored(Id, Text);
    }
}
