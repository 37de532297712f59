// Stand-in for the Evviren server: units and their items, doors, alarm groups and control channels,
// with the status records pushed to the clients that subscribe to a unit (0 for all).
using System;
using System.Collections.Generic;
using System.Linq;
using AlneVik;

namespace EvvirenServer
{
    public partial class Server
    {
        private void HandleDevices(Client client, Record request)
        {
            bool success = true;
            int finals = 1;
            switch (request.Kind)
            {
                case Record.RecordKind.Unit:
                    foreach (NamedItem unit in data.Units)
                        client.Send(new UnitRecord(unit.Id, unit.Name) { ObjectId = unit.Code, RequestId = request.RequestId });
                    finals = 2;
                    break;
                case Record.RecordKind.Status:
                    SendItems(client, (ItemRecord)request);
                    finals = 2;
                    break;
                case Record.RecordKind.Action:
                    DoorRecord door = (DoorRecord)request;
                    success = Operate(client, "doors", data.Doors, door, (int)door.Command, (int)DoorRecord.CommandKind.Get, (int)DoorRecord.CommandKind.Subscribe,
                        (int)DoorRecord.CommandKind.UnSubscribe, DoorAction((DoorRecord.CommandKind)door.Command), (d, id) => ToRecord(new DoorRecord(d.UnitId, d.Id, d.Name), d, id));
                    finals = door.Command == DoorRecord.CommandKind.Get ? 2 : 1;
                    break;
                case Record.RecordKind.EventStatus:
                    AlarmGroupRecord alarm = (AlarmGroupRecord)request;
                    success = Operate(client, "alarmgroups", data.AlarmGroups, alarm, (int)alarm.Command, (int)AlarmGroupRecord.CommandKind.Get, (int)AlarmGroupRecord.CommandKind.Subscribe,
                        (int)AlarmGroupRecord.CommandKind.UnSubscribe, AlarmAction(alarm.Command), (d, id) => ToRecord(new AlarmGroupRecord(d.UnitId, d.Id, d.Name), d, id));
                    finals = alarm.Command == AlarmGroupRecord.CommandKind.Get ? 2 : 1;
                    break;
                case Record.RecordKind.ControlChannel:
                    ControlChannelRecord channel = (ControlChannelRecord)request;
                    success = Operate(client, "controlchannels", data.ControlChannels, channel, (int)channel.Command, (int)ControlChannelRecord.CommandKind.List, (int)ControlChannelRecord.CommandKind.Subscribe,
                        (int)ControlChannelRecord.CommandKind.Unsubscribe, ChannelAction(channel.Command), (d, id) => ToRecord(new ControlChannelRecord(d.UnitId, d.Id, d.Name), d, id));
                    finals = channel.Command == ControlChannelRecord.CommandKind.List ? 2 : 1;
                    break;
                default:
                    success = false;
                    break;
            }
            Final(client, request.RequestId, success, finals);
        }

        /// <summary>
        /// The authority bit an action needs and the status it leaves (door, alarm group or control channel).
        /// </summary>
        private class DeviceAction
        {
            public int Authority;
            public int Status;
            public string Text;
        }

        private static DeviceAction DoorAction(DoorRecord.CommandKind phase)
        {
            switch (phase)
            {
                case DoorRecord.CommandKind.Open: return new DeviceAction { Authority = (int)DoorActionAuthority.eAuth_Open, Status = (int)DoorStatus.DoorState_Unlocked, Text = "Unlocked" };
                case DoorRecord.CommandKind.Close: return new DeviceAction { Authority = (int)DoorActionAuthority.eAuth_SetClosed, Status = (int)DoorStatus.DoorState_Locked, Text = "Locked" };
                case DoorRecord.CommandKind.SetOpen: return new DeviceAction { Authority = (int)DoorActionAuthority.eAuth_SetOpen, Status = (int)DoorStatus.DoorState_ControlOpen, Text = "ControlOpen" };
                default: return null;
            }
        }

        private static DeviceAction AlarmAction(AlarmGroupRecord.CommandKind phase)
        {
            switch (phase)
            {
                case AlarmGroupRecord.CommandKind.Set: return new DeviceAction { Authority = (int)AlarmGroupActionAuthority.eAuth_Set, Status = (int)AlarmGroupStatus.AlarmGroupState_Set, Text = "Set" };
                case AlarmGroupRecord.CommandKind.UnSet: return new DeviceAction { Authority = (int)AlarmGroupActionAuthority.eAuth_UnSet, Status = (int)AlarmGroupStatus.AlarmGroupState_UnSet, Text = "UnSet" };
                default: return null;
            }
        }

        private static DeviceAction ChannelAction(ControlChannelRecord.CommandKind phase)
        {
            switch (phase)
            {
                case ControlChannelRecord.CommandKind.SetOn: return new DeviceAction { Authority = (int)ControlChannelActionAuthority.eAuth_SetOn, Status = (int)ControlChannelStatus.CtlState_ON, Text = "ON" };
                case ControlChannelRecord.CommandKind.SetOff: return new DeviceAction { Authority = (int)ControlChannelActionAuthority.eAuth_SetOff, Status = (int)ControlChannelStatus.CtlState_OFF, Text = "OFF" };
                case ControlChannelRecord.CommandKind.SetAuto: return new DeviceAction { Authority = (int)ControlChannelActionAuthority.eAuth_SetAuto, Status = (int)ControlChannelStatus.CtlState_AUTO, Text = "AUTO" };
                default: return null;
            }
        }

        /// <summary>
        /// Lists, subscribes to, or acts on the devices of one kind: Width is the unit and Height the device of a request.
        /// An action the device's authority bits forbid is refused; a change is pushed to the unit's subscribers.
        /// </summary>
        private bool Operate(Client client, string subscription, List<Device> devices, Record request, int phase, int list, int subscribe, int unsubscribe,
            DeviceAction action, Func<Device, int, Record> toRecord)
        {
            if (phase == list)
            {
                foreach (Device device in devices.Where(x => request.UnitId == 0 || x.UnitId == request.UnitId))
                    client.Send(toRecord(device, request.RequestId));
                return true;
            }
            if (phase == subscribe || phase == unsubscribe)
            {
                if (phase == subscribe)
                    client.Subscriptions.Add(subscription + ":" + request.UnitId);
                else
                    client.Subscriptions.Remove(subscription + ":" + request.UnitId);
                return true;
            }
            Device target = devices.FirstOrDefault(x => x.UnitId == request.UnitId && x.Id == request.ObjectId);
            if (action == null || target == null || (target.Authority & (1 << action.Authority)) == 0)
                return false;
            if (target.Status != action.Status)
            {
                target.Status = action.Status;
                Record status = toRecord(target, 0);
                foreach (Client subscriber in clients.Where(x => x.Subscriptions.Contains(subscription + ":0") || x.Subscriptions.Contains(subscription + ":" + target.UnitId)))
                    subscriber.Send(status);
                GeneralEvent(client, target.UnitId, target.Name + ": " + action.Text);
                if (devices == data.Doors)
                    CardEvent(client, target, action.Text);
            }
            return true;
        }

        private static Record ToRecord(DoorRecord record, Device device, int requestId)
        {
            record.Mode = (DoorRecord.DoorMode)device.Status;
            record.Flags = device.Authority;
            record.RequestId = requestId;
            return record;
        }

        private static Record ToRecord(AlarmGroupRecord record, Device device, int requestId)
        {
            record.Mode = (AlarmGroupRecord.AlarmGroupMode)device.Status;
            record.Flags = device.Authority;
            record.RequestId = requestId;
            return record;
        }

        private static Record ToRecord(ControlChannelRecord record, Device device, int requestId)
        {
            record.Mode = (ControlChannelRecord.ControlChannelMode)device.Status;
            record.Flags = device.Authority;
            record.RequestId = requestId;
            return record;
        }

        /// <summary>
        /// Unit items (lines), the control channel items of a unit (flags: a VisibleTo value to filter by, 0 for all)
        /// and the access group items of a unit (arcs).
        /// </summary>
        private void SendItems(Client client, ItemRecord request)
        {
            List<ItemRecord> items = new List<ItemRecord>();
            if (request.Form == ItemRecord.ItemForm.Unit)
                items.AddRange(data.Units.Select(x => new UnitItemRecord(x.Id, x.Code, x.Name)));
            else if (request.Form == ItemRecord.ItemForm.AccessGroup)
                items.AddRange(data.AccessGroups.Where(x => x.UnitId == request.UnitId).Select(x => new AccessGroupItemRecord(x.UnitId, x.Id, x.Name)));
            else if (request.Form == ItemRecord.ItemForm.CtlChannel)
            {
                int visible = ((CtlChannelItemRecord)request).GetFlags();
                foreach (Device channel in data.ControlChannels.Where(x => x.UnitId == request.UnitId && (visible == 0 || (x.Visibility & (1 << visible)) != 0)))
                {
                    CtlChannelItemRecord item = new CtlChannelItemRecord(channel.UnitId, channel.Id, channel.Name);
                    item.SetFlags(channel.Visibility);
                    items.Add(item);
                }
            }
            foreach (ItemRecord item in items)
            {
                item.RequestId = request.RequestId;
                client.Send(item);
            }
        }
    }
}
