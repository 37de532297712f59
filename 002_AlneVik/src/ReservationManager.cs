using System;
using System.Collections.Generic;
using AlneVik;

internal class ReservationManager : IEvvirenReservations
{
    internal event ReservationEventHandler ReservationChanged;

    internal event ReservationObjectEventHandler ReservationObjectChanged;

    internal event AccessGroupEventHandler AccessGroupsChanged;

    private EvvirenSession session;
    

    private SessionChannel query;

    private EvvirenSession.ErrorCodes requestError;
    

    public EvvirenSession.ErrorCodes LastErrorCode
    {
        get
        {
            return requestError;
        }
    }

    internal EvvirenSession.ErrorCodes ErrorCode
    {
        get => requestError;
        set
        {
            if (value != EvvirenSession.ErrorCodes.QueryComplete)
                requestError = value;
        }
    }

    public ReservationManager(EvvirenSession session)
    {
        this.session = session;
        this.query = new SessionChannel(session,true);
        query.ResponseReceived += new SessionChannel.ResponseHandler(ReceiveReply);
    }

    public System.Collections.Generic.IList<IEvvirenReservation> GetAllReservations()
    {
        ReservationListRequest req = new ReservationListRequest(RequestIdSequence.NextId)
        {
            Request = ReservationListRequest.RequestKind.GetAllReservations
        };

        ReservationList receiver = new ReservationList(req.Size);
        ReservationChanged += new ReservationEventHandler(receiver.AddMatching);

        try
        {
            if (ReceiveReply(req))
            {
                return receiver;
            }

            throw new AlneVikException(LastErrorCode);
        }
        finally
        {
            ReservationChanged -= new ReservationEventHandler(receiver.AddMatching);
        }
    }

    public System.Collections.Generic.IList<IEvvirenReservationObject> GetAllReservationObjects()
    {
        Entity req = new Entity(Entity.EntityKind.ReservationObjectRequest)
        {
            Size = RequestIdSequence.NextId
        };

        ReservationObjectList receiver = new ReservationObjectList(req.Size);
        ReservationObjectChanged += new ReservationObjectEventHandler(receiver.AddIfUnitMatches);

        try
        {
            if (ReceiveReply(req))
            {
                return receiver;
            }

            throw new AlneVikException(LastErrorCode);
        }
        finally
        {
            ReservationObjectChanged -= new ReservationObjectEventHandler(receiver.AddIfUnitMatches);
        }
    }

    public System.Collections.Generic.IList<IEvvirenAccessGroup> GetAllAccessGroups()
    {
        ScoreRecord req = new ScoreRecord(RequestIdSequence.NextId)
        {
            Period = ScoreRecord.ScoreKind.AccessGroups,
            Tier = ScoreRecord.ScoreLevel.LoadAll
        };
        
        AccessGroupList eg = new AccessGroupList(req.Size);
        AccessGroupsChanged += new AccessGroupEventHandler(eg.OnAccessGroupEvent);
       
        try
        {
            if (Send(req))
            {
                return eg;
            }

            throw new AlneVikException(LastErrorCode);
        }
        finally
        {
            AccessGroupsChanged -= new AccessGroupEventHandler(eg.OnAccessGroupEvent);
        }            
    }

    private bool ReceiveReply(Entity req)
    {
        using (SessionChannel query = new SessionChannel(session,false))
        {
            query.ResponseReceived += new SessionChannel.ResponseHandler(ReceiveReply);
            if (query.SendRequest(req))
            {
                if (query.ReceiveResponse())
                    return true;
            }
            ErrorCode = (EvvirenSession.ErrorCodes)query.LastStatus;
        }
        return false;
    }

    private void ReceiveReply(object sender, RecordFile o)
    {
        if (o.Type != RecordFile.RecordType.ReservationData)
            return;

        Entity entity = (Entity)o;
        switch (entity.Kind)
        {
            case Entity.EntityKind.Reservation:
                {
                    ReportRecord response = (ReportRecord)o;
                    if (ReservationChanged != null)
                    {
                        ReservationChanged(this, response);
                    }
                }
                break;

            case Entity.EntityKind.ReservationObject:
                {
                    MediaRecord response = (MediaRecord)o;
                    if (ReservationObjectChanged != null)
                    {
                        ReservationObjectChanged(this, response);
                    }
                }
                break;

            case Entity.EntityKind.AccessGroup:
                {
                    ItemRecord groupEntry = (ItemRecord)o;
                    if (AccessGroupsChanged != null)
                    {
                        AccessGroupsChanged(this, groupEntry);
                    }
                }
            break;
                           
        }

    }

    private bool Send(Entity req)
    {
        using (SessionChannel query = new SessionChannel(session,false))
        {
            if (query.SendRequest(req))
            {
                return true;
            }
            ErrorCode = (EvvirenSession.ErrorCodes)query.LastStatus;
        }
        return false;
    }

    public void AddUpdateReservation(IEvvirenReservation reservation)
    {
    
        if (reservation.UnitId != -1 && reservation.AccessGroupId != -1)
        {
            AddUpdateReservation(reservation, CompositeRecord.ProcessingLevel.AddModWithAccessID);
        }
        else if (reservation.ObjectId != -1)
        {
            AddUpdateReservation(reservation, CompositeRecord.ProcessingLevel.AddModWithObjectID);
        }
        else
        {
            AddUpdateReservation(reservation, CompositeRecord.ProcessingLevel.AddModWithObject);
        }
    }

    public void AddUpdateReservationUsingObject(IEvvirenReservation reservation)
    {
        AddUpdateReservation(reservation, CompositeRecord.ProcessingLevel.AddModWithObject);
    }

    public void AddUpdateReservationUsingObjectId(IEvvirenReservation reservation)
    {
        AddUpdateReservation(reservation, CompositeRecord.ProcessingLevel.AddModWithObjectID);
    }

    public void AddUpdateReservationUsingAccessGroup(IEvvirenReservation reservation)
    {
        AddUpdateReservation(reservation, CompositeRecord.ProcessingLevel.AddModWithAccessID);
    }
    



    void AddUpdateReservation(IEvvirenReservation res, CompositeRecord.ProcessingLevel type)
    {
        CompositeRecord req = new CompositeRecord(RequestIdSequence.NextId)
        {
            FirstTime = res.From,
            FirstText = res.Identifier,
            SecondText = res.Object1,
            ThirdText = res.Object2,
            FourthText = res.Object3,
            SecondTime = res.To,
            FirstNumber = res.ReservationID,
            SecondNumber = res.ObjectId,
            Level = type,
            FourthNumber = res.AccessGroupId,
            ThirdNumber = res.UnitId
        };
     
        if (Send(req))
        {
            return;
        }

        throw new AlneVikException(LastErrorCode);
    }

    public void DeleteReservation(string identifier, int reservationId)
    {
        ValidatedRecord req = new ValidatedRecord(RequestIdSequence.NextId)
        {
            Mode = ValidatedRecord.ValidationMode.DelListed,
            Label = identifier,
            Count = reservationId
        };
        if (Send(req))
        {
            return;
        }

        throw new AlneVikException(LastErrorCode);
    }

    public void DeleteAllReservations()
    {
        ValidatedRecord req = new ValidatedRecord(RequestIdSequence.NextId)
        {
            Mode = ValidatedRecord.ValidationMode.DelAll
        };
        if (Send(req))
        {
            return;
        }

        throw new AlneVikException(LastErrorCode);
    }




    public void UpdateReservationObject(IEvvirenReservationObject reservationObject)
    {
        MediaRecord req = new MediaRecord(RequestIdSequence.NextId)
        {
            Format = MediaRecord.MediaKind.ModAtID,
            Bitrate =reservationObject.AccessGroup,
            Title = reservationObject.Object1,
            Artist = reservationObject.Object2,
            Album = reservationObject.Object3,
            Length = reservationObject.Unit,
            Channel = reservationObject.ObjectId,

        };
        if (Send(req))
        {
            return;
        }

        throw new AlneVikException(LastErrorCode);
    }

    public void AddReservationObject(IEvvirenReservationObject reservationObject)
    {
        MediaRecord req = new MediaRecord(RequestIdSequence.NextId)
        {
            Format = MediaRecord.MediaKind.Add,
            Bitrate = reservationObject.AccessGroup,
            Title = reservationObject.Object1,
            Artist = reservationObject.Object2,
            Album = reservationObject.Object3,
            Length = reservationObject.Unit,
            Channel = reservationObject.ObjectId,

        };
        if (Send(req))
        {
            return;
        }

        throw new AlneVikException(LastErrorCode);
    }

    /// <param name="objectId"> The code of the object you wish to delete</param>
    public void DeleteReservationObject(int objectId)
    {
        MediaRecord req = new MediaRecord(RequestIdSequence.NextId)
        {
            Format = MediaRecord.MediaKind.DelAtID,
            Channel = objectId,

        };
        if (Send(req))
        {
            return;
        }

        throw new AlneVikException(LastErrorCode);
    }

    internal delegate void ReservationEventHandler(object sender, ReportRecord record);

    internal delegate void ReservationObjectEventHandler(object sender, MediaRecord record);

    internal delegate void AccessGroupEventHandler(object sender, ItemRecord record);
}
