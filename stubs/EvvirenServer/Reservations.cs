// Stand-in for the Evviren server: reservations, reservation objects and access groups, with their subscriptions.
using System;
using System.Collections.Generic;
using System.Linq;
using AlneVik;

namespace EvvirenServer
{
    public partial class Server
    {
        private const string ReservationEvents = "reservations";
        private const string ReservationObjectEvents = "reservationobjects";

        private void HandleReservations(Client client, ReservationMessage request)
        {
            bool success = true;
            int finals = 1;
            switch (request.Kind)
            {
                case ReservationMessage.MessageKind.ReservationObjectRequest:
                    foreach (ReservationObject item in data.ReservationObjects)
                        client.Send(ToRecord(item, request.Size, ActionStates.ActionState_Unknown));
                    finals = 2;
                    break;
                case ReservationMessage.MessageKind.Tagged:
                    foreach (Reservation reservation in data.Reservations)
                        client.Send(ToRecord(reservation, request.Size));
                    finals = 2;
                    break;
                case ReservationMessage.MessageKind.Command:
                    ReservationCommandRecord command = (ReservationCommandRecord)request;
                    if (command.Command == ReservationCommandRecord.CommandKind.AccessGroup)
                    {
                        foreach (NamedItem group in data.AccessGroups.Where(x => command.UnitId <= 0 || x.UnitId == command.UnitId))
                            client.Send(new AccessGroupRecord(request.Size) { AccessGroupId = group.Id, AccessGroupText = group.Name, UnitId = group.UnitId, UnitText = UnitName(group.UnitId) });
                    }
                    else
                    {
                        string subscription = command.Target == ReservationCommandRecord.TargetKind.Reservations ? ReservationEvents : ReservationObjectEvents;
                        if (command.Command == ReservationCommandRecord.CommandKind.Subscribe)
                            client.Subscriptions.Add(subscription);
                        else
                            client.Subscriptions.Remove(subscription);
                    }
                    break;
                case ReservationMessage.MessageKind.Composite:
                    success = AddUpdateReservation((ReservationUpdateRecord)request);
                    break;
                case ReservationMessage.MessageKind.Validated:
                    ReservationDeleteRecord delete = (ReservationDeleteRecord)request;
                    List<Reservation> deleted = data.Reservations.Where(x => delete.Mode == ReservationDeleteRecord.DeleteMode.DelAll
                        || (x.Identifier == delete.Identifier && (delete.ReservationId == 0 || x.ReservationId == delete.ReservationId))).ToList();
                    success = delete.Mode == ReservationDeleteRecord.DeleteMode.DelAll || deleted.Count > 0;
                    foreach (Reservation reservation in deleted)
                    {
                        data.Reservations.Remove(reservation);
                        reservation.State = (int)ReservationStates.RS_Deleted;
                        Publish(ReservationEvents, ToRecord(reservation, 0));
                    }
                    break;
                case ReservationMessage.MessageKind.ReservationObject:
                    success = UpdateReservationObject((ReservationObjectRecord)request);
                    break;
                default:
                    success = false;
                    break;
            }
            Final(client, request.Size, success, finals);
        }

        private bool AddUpdateReservation(ReservationUpdateRecord request)
        {
            ReservationObject item = null;
            if (request.Mode == ReservationUpdateRecord.UpdateMode.AddModWithObject)
                item = data.ReservationObjects.FirstOrDefault(x => x.Object1 == request.Object1 && x.Object2 == request.Object2 && x.Object3 == request.Object3);
            else if (request.Mode == ReservationUpdateRecord.UpdateMode.AddModWithObjectID)
                item = data.ReservationObjects.FirstOrDefault(x => x.ObjectId == request.ObjectId);
            else if (data.AccessGroups.Any(x => x.Id == request.AccessGroupId && x.UnitId == request.UnitId))
                item = new ReservationObject { ObjectId = -1, AccessGroup = request.AccessGroupId, Unit = request.UnitId };
            if (item == null)
                return false;
            Reservation reservation = data.Reservations.FirstOrDefault(x => x.Identifier == request.Identifier && (request.ReservationId <= 0 || x.ReservationId == request.ReservationId));
            if (reservation == null)
            {
                reservation = new Reservation { ReservationId = data.Reservations.Select(x => x.ReservationId).DefaultIfEmpty(0).Max() + 1, State = (int)ReservationStates.RS_Active };
                data.Reservations.Add(reservation);
            }
            else
                reservation.State = (int)ReservationStates.RS_Altered;
            reservation.Identifier = request.Identifier;
            reservation.Object1 = request.Object1;
            reservation.Object2 = request.Object2;
            reservation.Object3 = request.Object3;
            reservation.From = request.From;
            reservation.To = request.To;
            reservation.ObjectId = item.ObjectId;
            reservation.UnitId = item.Unit;
            reservation.AccessGroupId = item.AccessGroup;
            Publish(ReservationEvents, ToRecord(reservation, 0));
            return true;
        }

        private bool UpdateReservationObject(ReservationObjectRecord request)
        {
            ReservationObject item = data.ReservationObjects.FirstOrDefault(x => x.ObjectId == request.ObjectId);
            ActionStates action = (ActionStates)request.Action;
            if (action == ActionStates.ActionState_Added)
            {
                if (item != null || !data.AccessGroups.Any(x => x.Id == request.AccessGroup && x.UnitId == request.Unit))
                    return false;
                item = new ReservationObject { ObjectId = request.ObjectId };
                data.ReservationObjects.Add(item);
            }
            else if (item == null)
                return false;
            else if (action == ActionStates.ActionState_Deleted)
                data.ReservationObjects.Remove(item);
            if (action != ActionStates.ActionState_Deleted)
            {
                item.AccessGroup = request.AccessGroup;
                item.Unit = request.Unit;
                item.Object1 = request.Object1;
                item.Object2 = request.Object2;
                item.Object3 = request.Object3;
            }
            Publish(ReservationObjectEvents, ToRecord(item, 0, action));
            return true;
        }

        private string UnitName(int unitId)
        {
            return data.Units.Where(x => x.Id == unitId).Select(x => x.Name).FirstOrDefault();
        }

        private string AccessGroupName(int accessGroupId)
        {
            return data.AccessGroups.Where(x => x.Id == accessGroupId).Select(x => x.Name).FirstOrDefault();
        }

        private ReservationObjectRecord ToRecord(ReservationObject item, int requestId, ActionStates action)
        {
            return new ReservationObjectRecord(requestId)
            {
                AccessGroup = item.AccessGroup, Object1 = item.Object1, Object2 = item.Object2, Object3 = item.Object3, Unit = item.Unit,
                ObjectId = item.ObjectId, UnitText = UnitName(item.Unit), AccessGroupText = AccessGroupName(item.AccessGroup), Action = (ReservationObjectRecord.ActionKind)action
            };
        }

        private ReservationRecord ToRecord(Reservation reservation, int requestId)
        {
            return new ReservationRecord(requestId)
            {
                From = reservation.From, Identifier = reservation.Identifier, Object1 = reservation.Object1, Object2 = reservation.Object2,
                Object3 = reservation.Object3, ReservationId = reservation.ReservationId, To = reservation.To, AccessGroupId = reservation.AccessGroupId,
                AccessGroupText = AccessGroupName(reservation.AccessGroupId), ObjectId = reservation.ObjectId, State = (ReservationRecord.StateKind)reservation.State,
                UnitId = reservation.UnitId, UnitText = UnitName(reservation.UnitId)
            };
        }
    }
}
