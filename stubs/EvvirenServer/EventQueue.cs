// Stand-in for the Evviren server: the event queue, general events, card events and the virtual systems of the clients.
using System;
using System.Collections.Generic;
using System.Linq;
using AlneVik;

namespace EvvirenServer
{
    public partial class Server
    {
        private const string EventQueueEvents = "eventqueue";
        private const string GeneralEvents = "general";
        private const string CardEvents = "cardevents";
        private readonly List<VirtualInput> inputs = new List<VirtualInput>();
        private readonly List<NamedItem> virtualEvents = new List<NamedItem>();
        private int logNumber;

        private class VirtualInput
        {
            public int Idx;
            public string Name;
            public bool Passive;
            public bool CanSetPassive;
            public string Status;
            public string Info;
            public Client Owner;
        }

        private void HandleEventQueue(Client client, EventQueueRecord request)
        {
            bool success = true;
            int finals = 1;
            if (request.Kind == EventQueueRecord.MessageKind.Command)
            {
                EventQueueCommandRecord stage = (EventQueueCommandRecord)request;
                if (stage.Command == EventQueueCommandRecord.CommandKind.GetEvents)
                {
                    foreach (EventItem item in data.EventItems)
                        client.Send(ToRecord(item, request.RequestId));
                    finals = 2;
                }
                else if (stage.Command == EventQueueCommandRecord.CommandKind.Subscribe)
                    client.Subscriptions.Add(EventQueueEvents);
                else
                    client.Subscriptions.Remove(EventQueueEvents);
            }
            else if (request.Kind == EventQueueRecord.MessageKind.ItemAction)
                success = Act((EventItemActionRecord)request);
            else
                success = false;
            Final(client, request.RequestId, success, finals);
        }

        /// <summary>
        /// Acts on an event item when its action flags allow it. Reset and (de)activation of an item that a virtual
        /// input raised are asked of the client that owns the input.
        /// </summary>
        private bool Act(EventItemActionRecord request)
        {
            EventItem item = data.EventItems.FirstOrDefault(x => x.EventId == request.EventId && x.EventItemId == request.EventItemId);
            if (item == null)
                return false;
            ActionAuthorities needed;
            switch (request.Action)
            {
                case EventItemActionRecord.ActionKind.Reset: needed = ActionAuthorities.eAa_Reset; break;
                case EventItemActionRecord.ActionKind.Acknowledge: needed = ActionAuthorities.eAa_Ack; break;
                case EventItemActionRecord.ActionKind.Silence: needed = ActionAuthorities.eAa_SirenSilence; break;
                case EventItemActionRecord.ActionKind.Terminate: needed = ActionAuthorities.eAa_SirenTerminate; break;
                case EventItemActionRecord.ActionKind.Delete: needed = ActionAuthorities.eAa_DeleteInactive; break;
                default: needed = ActionAuthorities.eAa_SectCtrl; break;
            }
            if ((item.ActionFlags & (1 << (int)needed)) == 0)
                return false;
            VirtualInput input = inputs.FirstOrDefault(x => x.Idx == item.InputIdx);
            switch (request.Action)
            {
                case EventItemActionRecord.ActionKind.Reset:
                    if (Has(item, EventStatuses.eEs_ResetTextMandatory) && string.IsNullOrEmpty(request.Text))
                        return false;
                    if (input != null)
                        return AskOwner(input, VirtualSystemActions.VirtualAction_ResetRequest, request.Text);
                    item.ClosedTime = DateTime.Now;
                    item.ClosedText = request.Text;
                    Deactivate(item);
                    break;
                case EventItemActionRecord.ActionKind.Acknowledge:
                    item.EventFlags |= 1 << (int)EventStatuses.eEs_Acked;
                    item.AckedTime = DateTime.Now;
                    break;
                case EventItemActionRecord.ActionKind.Silence:
                    item.ActionFlags &= ~(int)EventActionFlags.SirenSilence;
                    break;
                case EventItemActionRecord.ActionKind.Terminate:
                    item.ActionFlags &= ~(int)EventActionFlags.SirenTerminate;
                    break;
                case EventItemActionRecord.ActionKind.Delete:
                    if (Has(item, EventStatuses.eEs_Alert))
                        return false;
                    data.EventItems.Remove(item);
                    return true;
                default:
                    bool active = request.Action == EventItemActionRecord.ActionKind.Activate;
                    if (input != null)
                        return AskOwner(input, active ? VirtualSystemActions.VirtualAction_SetActive : VirtualSystemActions.VirtualAction_SetPassive, request.Text);
                    if (active)
                        item.EventFlags = (item.EventFlags | (1 << (int)EventStatuses.eEs_Alert)) & ~(1 << (int)EventStatuses.eEs_Inactive);
                    else
                        Deactivate(item);
                    break;
            }
            Publish(EventQueueEvents, ToRecord(item, 0));
            return true;
        }

        private static bool Has(EventItem item, EventStatuses status)
        {
            return (item.EventFlags & (1 << (int)status)) != 0;
        }

        private static void Deactivate(EventItem item)
        {
            item.EventFlags = (item.EventFlags & ~(1 << (int)EventStatuses.eEs_Alert)) | (1 << (int)EventStatuses.eEs_Inactive);
        }

        private bool AskOwner(VirtualInput input, VirtualSystemActions action, string text)
        {
            if (!clients.Contains(input.Owner))
                return false;
            VirtualSystemActionRecord note = new VirtualSystemActionRecord(0);
            note.Action = (VirtualSystemActionRecord.ActionKind)action;
            note.Input = input.Idx;
            note.Text = text;
            input.Owner.Send(note);
            return true;
        }

        private static EventItemRecord ToRecord(EventItem item, int requestId)
        {
            EventItemRecord record = new EventItemRecord(item.EventId, item.EventItemId, requestId);
            record.Event = item.Event;
            record.EventText = item.EventText;
            record.Unit = item.UnitId;
            record.UnitName = item.UnitName;
            record.Priority = item.Priority;
            record.PrimaryFlags = item.ActionFlags;
            record.SecondaryFlags = item.EventFlags;
            record.AlarmTime = item.AlarmTime;
            record.OpenedTime = item.AlarmTime;
            record.AckedTime = item.AckedTime;
            record.ClosedTime = item.ClosedTime;
            record.ClosedText = item.ClosedText;
            record.SubUnit = item.InputIdx;
            record.Mode = item.InputIdx >= 0 ? (EventItemRecord.SystemMode)SystemTypes.eSt_Virtual : (EventItemRecord.SystemMode)SystemTypes.eSt_Localnet;
            return record;
        }

        private void HandleGeneralEvents(Client client, HeaderRecord request)
        {
            bool success = request.Kind == HeaderRecord.HeaderKind.Command;
            if (success && ((GeneralEventCommandRecord)request).Command == GeneralEventCommandRecord.CommandKind.SubscriptionCommand_SaveRequest)
                client.Subscriptions.Add(GeneralEvents);
            else
                client.Subscriptions.Remove(GeneralEvents);
            Final(client, request.Version, success);
        }

        /// <summary>
        /// Logs a general event, caused by <paramref name="client"/>'s operator, to the clients that subscribe to them.
        /// </summary>
        private void GeneralEvent(Client client, int unitId, string text)
        {
            EventSequenceRecord record = new EventSequenceRecord(0);
            record.LogNumber = ++logNumber;
            record.LogTime = DateTime.Now;
            record.EventText = text;
            record.Unit = unitId;
            record.UnitText = UnitName(unitId);
            record.PersonName = client.Identifier;
            Publish(GeneralEvents, record);
        }

        private void HandleCardEvents(Client client, CardAccessRecord request)
        {
            bool success = request.Kind == CardAccessRecord.RecordKind.Command;
            if (success)
            {
                CardAccessCommandRecord command = (CardAccessCommandRecord)request;
                if (command.Command == CardAccessCommandRecord.CommandKind.CardAccessMsgType_SubscribeSince)
                    client.Subscriptions.Add(CardEvents);
                else if (command.Command == CardAccessCommandRecord.CommandKind.CardAccessMsgType_UnsubscribeCardEvents)
                    client.Subscriptions.Remove(CardEvents);
                else
                {
                    bool byDates = command.Command == CardAccessCommandRecord.CommandKind.CardAccessMsgType_QueryBetweenDates;
                    foreach (CardEvent cardEvent in data.CardEvents.Where(x => byDates ? x.LogTime >= command.FromTime && x.LogTime <= command.ToTime
                        : x.Sequence >= command.FromSequence && x.Sequence <= command.ToSequence))
                        client.Send(ToRecord(cardEvent));
                }
            }
            Final(client, request.Version, success);
        }

        /// <summary>
        /// Logs a card event (a door that <paramref name="client"/>'s operator worked) to the clients that subscribe to them.
        /// </summary>
        private void CardEvent(Client client, Device door, string operation)
        {
            CardEvent cardEvent = new CardEvent
            {
                Sequence = data.CardEvents.Select(x => x.Sequence).DefaultIfEmpty(0).Max() + 1, Identifier = client.Identifier,
                LogTime = DateTime.Now, Operation = operation, Unit = door.UnitId, SubUnit = door.Id
            };
            data.CardEvents.Add(cardEvent);
            Publish(CardEvents, ToRecord(cardEvent));
        }

        private static CardAccessEventRecord ToRecord(CardEvent cardEvent)
        {
            CardAccessEventRecord record = new CardAccessEventRecord(0);
            record.Identifier = cardEvent.Identifier;
            record.LogTime = cardEvent.LogTime;
            record.Operation = cardEvent.Operation;
            record.Sequence = cardEvent.Sequence;
            record.SubUnit = cardEvent.SubUnit;
            record.Unit = cardEvent.Unit;
            return record;
        }

        private void HandleVirtualSystem(Client client, VirtualSystemMessage request)
        {
            bool success = true;
            VirtualInput input = null;
            switch (request.Kind)
            {
                case VirtualSystemMessage.MessageKind.ListRequest:
                    bool inputList = ((VirtualSystemListRequest)request).ListType == (int)VirtualSystemRecord.MessageType.VirtualSystemMessageType_InputsDefinitions;
                    if (inputList)
                    {
                        foreach (VirtualInput item in inputs)
                            client.Send(new VirtualSystemRecord(request.Size, VirtualSystemRecord.EventSource.Remote)
                            {
                                EventKind = VirtualSystemRecord.MessageType.VirtualSystemMessageType_InputsDefinitions, Code = item.Idx, Name = item.Name,
                                Repeat = item.Passive, Enabled = item.CanSetPassive, Message = item.Status, Detail = item.Info
                            });
                    }
                    else
                    {
                        foreach (NamedItem item in virtualEvents)
                            client.Send(new VirtualSystemRecord(request.Size, VirtualSystemRecord.EventSource.Remote)
                            {
                                EventKind = VirtualSystemRecord.MessageType.VirtualSystemMessageType_EventsDefinitions, Code = item.Id, Name = item.Name
                            });
                    }
                    break;
                case VirtualSystemMessage.MessageKind.Event:
                    success = Define(client, (VirtualSystemRecord)request);
                    break;
                case VirtualSystemMessage.MessageKind.InputState:
                    InputStateRecord state = (InputStateRecord)request;
                    input = inputs.FirstOrDefault(x => x.Idx == state.Input);
                    success = input != null;
                    if (success)
                        input.Passive = !state.Active;
                    break;
                case VirtualSystemMessage.MessageKind.Action:
                    VirtualSystemActionRecord note = (VirtualSystemActionRecord)request;
                    input = inputs.FirstOrDefault(x => x.Idx == note.Input);
                    success = input != null;
                    if (success)
                        Restore(input, note.Text);
                    break;
                default:
                    success = false;
                    break;
            }
            Final(client, request.Size, success);
        }

        private bool Define(Client client, VirtualSystemRecord request)
        {
            VirtualInput input = inputs.FirstOrDefault(x => x.Idx == (request.EventKind == VirtualSystemRecord.MessageType.VirtualSystemMessageType_SendEvent ? request.Count : request.Code));
            NamedItem virtualEvent = virtualEvents.FirstOrDefault(x => x.Id == request.Code);
            switch (request.EventKind)
            {
                case VirtualSystemRecord.MessageType.VirtualSystemMessageType_InputsDefinitions:
                    if (input == null)
                    {
                        input = new VirtualInput { Idx = request.Code };
                        inputs.Add(input);
                    }
                    input.Name = request.Name;
                    input.Passive = request.Repeat;
                    input.CanSetPassive = request.Enabled;
                    input.Owner = client;
                    return true;
                case VirtualSystemRecord.MessageType.VirtualSystemMessageType_InputStatus:
                    if (input == null)
                        return false;
                    input.Status = request.Message;
                    input.Info = request.Detail;
                    return true;
                case VirtualSystemRecord.MessageType.VirtualSystemMessageType_DeleteInput:
                    return inputs.Remove(input);
                case VirtualSystemRecord.MessageType.VirtualSystemMessageType_EventsDefinitions:
                    if (virtualEvent == null)
                    {
                        virtualEvent = new NamedItem { Id = request.Code };
                        virtualEvents.Add(virtualEvent);
                    }
                    virtualEvent.Name = request.Name;
                    return true;
                case VirtualSystemRecord.MessageType.VirtualSystemMessageType_DeleteEvent:
                    return virtualEvents.Remove(virtualEvent);
                case VirtualSystemRecord.MessageType.VirtualSystemMessageType_SendEvent:
                    if (input == null || virtualEvent == null)
                        return false;
                    if (request.Repeat)
                    {
                        Restore(input, null);
                        return true;
                    }
                    EventItem item = new EventItem
                    {
                        EventId = data.EventItems.Select(x => x.EventId).DefaultIfEmpty(0).Max() + 1, EventItemId = 1, Event = virtualEvent.Id,
                        EventText = virtualEvent.Name, UnitName = input.Name, AlarmTime = DateTime.Now, InputIdx = input.Idx,
                        ActionFlags = (int)(EventActionFlags.Ack | EventActionFlags.SectCtrl | EventActionFlags.DeleteInactive | (request.Enabled ? EventActionFlags.Reset : 0)),
                        EventFlags = (1 << (int)EventStatuses.eEs_Alert) | (request.Enabled ? 1 << (int)EventStatuses.eEs_CanReset : 0)
                    };
                    data.EventItems.Add(item);
                    Publish(EventQueueEvents, ToRecord(item, 0));
                    GeneralEvent(client, 0, input.Name + ": " + virtualEvent.Name);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The input is back to normal: the event items it raised become inactive.
        /// </summary>
        private void Restore(VirtualInput input, string text)
        {
            foreach (EventItem item in data.EventItems.Where(x => x.InputIdx == input.Idx && Has(x, EventStatuses.eEs_Alert)))
            {
                item.EventFlags |= 1 << (int)EventStatuses.eEs_InputResetted;
                item.ClosedText = text;
                Deactivate(item);
                Publish(EventQueueEvents, ToRecord(item, 0));
            }
        }
    }
}
