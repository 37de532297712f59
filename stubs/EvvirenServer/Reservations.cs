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

        private void HandleReservations(Client client, Entity request)
        {
            bool success = true;
            int finals = 1;
            switch (request.Kind)
            {
                case Entity.EntityKind.ReservationObjectRequest:
                    foreach (ReservationObject item in data.ReservationObjects)
                        client.Send(ToRecord(item, request.Size, ActionStates.ActionState_Unknown));
                    finals = 2;
                    break;
                case Entity.EntityKind.Tagged:
                    foreach (Reservation reservation in data.Reservations)
                        client.Send(ToRecord(reservation, request.Size));
                    finals = 2;
                    break;
                case Entity.EntityKind.Score:
                    ScoreRecord score = (ScoreRecord)request;
                    if (score.Period == ScoreRecord.ScoreKind.AccessGroup)
                    {
                        foreach (NamedItem group in data.AccessGroups.Where(x => score.Points <= 0 || x.UnitId == score.Points))
                            client.Send(new ItemRecord(request.Size) { Rank = group.Id, Tag = group.Name, Count = group.UnitId, Caption = UnitName(group.UnitId) });
                    }
                    else
                    {
                        string subscription = score.Tier == ScoreRecord.ScoreLevel.Reservations ? ReservationEvents : ReservationObjectEvents;
                        if (score.Period == ScoreRecord.ScoreKind.Subscribe)
                            client.Subscriptions.Add(subscription);
                        else
                            client.Subscriptions.Remove(subscription);
                    }
                    break;
                case Entity.EntityKind.Composite:
                    success = AddUpdateReservation((CompositeRecord)request);
                    break;
                case Entity.EntityKind.Validated:
                    ValidatedRecord delete = (ValidatedRecord)request;
                    List<Reservation> deleted = data.Reservations.Where(x => delete.Mode == ValidatedRecord.ValidationMode.DelAll
                        || (x.Identifier == delete.Label && (delete.Count == 0 || x.ReservationId == delete.Count))).ToList();
                    success = delete.Mode == ValidatedRecord.ValidationMode.DelAll || deleted.Count > 0;
                    foreach (Reservation reservation in deleted)
                    {
                        data.Reservations.Remove(reservation);
                        reservation.State = (int)ReservationStates.RS_Deleted;
                        Publish(ReservationEvents, ToRecord(reservation, 0));
                    }
                    break;
                case Entity.EntityKind.ReservationObject:
                    success = UpdateReservationObject((MediaRecord)request);
                    break;
                default:
                    success = false;
                    break;
            }
            Final(client, request.Size, success, finals);
        }

        private bool AddUpdateReservation(CompositeRecord request)
        {
            ReservationObject item = null;
            if (request.Level == CompositeRecord.ProcessingLevel.AddModWithObject)
                item = data.ReservationObjects.FirstOrDefault(x => x.Object1 == request.SecondText && x.Object2 == request.ThirdText && x.Object3 == request.FourthText);
            else if (request.Level == CompositeRecord.ProcessingLevel.AddModWithObjectID)
                item = data.ReservationObjects.FirstOrDefault(x => x.ObjectId == request.SecondNumber);
            else if (data.AccessGroups.Any(x => x.Id == request.FourthNumber && x.UnitId == request.ThirdNumber))
                item = new ReservationObject { ObjectId = -1, AccessGroup = request.FourthNumber, Unit = request.ThirdNumber };
            if (item == null)
                return false;
            Reservation reservation = data.Reservations.FirstOrDefault(x => x.Identifier == request.FirstText && (request.FirstNumber <= 0 || x.ReservationId == request.FirstNumber));
            if (reservation == null)
            {
                reservation = new Reservation { ReservationId = data.Reservations.Select(x => x.ReservationId).DefaultIfEmpty(0).Max() + 1, State = (int)ReservationStates.RS_Active };
                data.Reservations.Add(reservation);
            }
            else
                reservation.State = (int)ReservationStates.RS_Altered;
            reservation.Identifier = request.FirstText;
            reservation.Object1 = request.SecondText;
            reservation.Object2 = request.ThirdText;
            reservation.Object3 = request.FourthText;
            reservation.From = request.FirstTime;
            reservation.To = request.SecondTime;
            reservation.ObjectId = item.ObjectId;
            reservation.UnitId = item.Unit;
            reservation.AccessGroupId = item.AccessGroup;
            Publish(ReservationEvents, ToRecord(reservation, 0));
            return true;
        }

        private bool UpdateReservationObject(MediaRecord request)
        {
            ReservationObject item = data.ReservationObjects.FirstOrDefault(x => x.ObjectId == request.Channel);
            ActionStates action = (ActionStates)request.Format;
            if (action == ActionStates.ActionState_Added)
            {
                if (item != null || !data.AccessGroups.Any(x => x.Id == request.Bitrate && x.UnitId == request.Length))
                    return false;
                item = new ReservationObject { ObjectId = request.Channel };
                data.ReservationObjects.Add(item);
            }
            else if (item == null)
                return false;
            else if (action == ActionStates.ActionState_Deleted)
                data.ReservationObjects.Remove(item);
            if (action != ActionStates.ActionState_Deleted)
            {
                item.AccessGroup = request.Bitrate;
                item.Unit = request.Length;
                item.Object1 = request.Title;
                item.Object2 = request.Artist;
                item.Object3 = request.Album;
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

        private MediaRecord ToRecord(ReservationObject item, int requestId, ActionStates action)
        {
            return new MediaRecord(requestId)
            {
                Bitrate = item.AccessGroup, Title = item.Object1, Artist = item.Object2, Album = item.Object3, Length = item.Unit,
                Channel = item.ObjectId, Path = UnitName(item.Unit), Url = AccessGroupName(item.AccessGroup), Format = (MediaRecord.MediaKind)action
            };
        }

        private ReportRecord ToRecord(Reservation reservation, int requestId)
        {
            return new ReportRecord(requestId)
            {
                Created = reservation.From, Title = reservation.Identifier, Subtitle = reservation.Object1, Summary = reservation.Object2,
                Footer = reservation.Object3, Score = reservation.ReservationId, Updated = reservation.To, Page = reservation.AccessGroupId,
                Author = AccessGroupName(reservation.AccessGroupId), Count = reservation.ObjectId, Kind15 = (ReportRecord.ReportKind)reservation.State,
                Total = reservation.UnitId, Body = UnitName(reservation.UnitId)
            };
        }
    }
}
