/*
 * Turns reservation, reservation-object and access-group operations into request records sent over
 * SessionChannel instances opened on the shared EvvirenSession. A query creates a list keyed by
 * the request's Size, attaches it to one of the three internal events, sends the request and waits
 * for replies, then detaches the list in a finally block. The record handler routes each incoming
 * ReservationData record to the event matching its kind. Writes and deletes build a record and
 * send it without waiting for a reply; if the send fails, they throw AlneVikException carrying the
 * last stored error code.
 */
using System;
using System.Collections.Generic;
using AlneVik;

internal class ReservationManager : IEvvirenReservations
{
    /// <summary>
    /// Raised by the record handler for each Reservation record. A query method subscribes its
    /// result list here only for the duration of one request.
    /// </summary>
    internal event ReservationEventHandler ReservationChanged;

    internal event ReservationObjectEventHandler ReservationObjectChanged;

    internal event AccessGroupEventHandler AccessGroupsChanged;

    /// <summary>
    /// The session every channel of this manager is opened on.
    /// </summary>
    private EvvirenSession session;
    

    /// <summary>
    /// Long-lived channel created by the constructor with its second argument true and with the
    /// record handler attached. The request methods open their own short-lived channels instead of
    /// using it.
    /// </summary>
    private SessionChannel query;

    /// <summary>
    /// Last failure status reported by a channel. It is not cleared when a later request succeeds,
    /// so it can hold a code from an earlier call.
    /// </summary>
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
            // Writes equal to QueryComplete are dropped, so a completion status never overwrites a
            // stored error. For example, storing QueryComplete after a failure still leaves the
            // failure code readable through LastErrorCode.
            if (value != EvvirenSession.ErrorCodes.QueryComplete)
                requestError = value;
        }
    }

    public ReservationManager(EvvirenSession session)
    {
        this.session = session;
        this.query = new SessionChannel(session,true);
        // Attaches the record handler, so records arriving on this channel reach the three events.
        query.ResponseReceived += new SessionChannel.ResponseHandler(ReceiveReply);
    }

    public System.Collections.Generic.IList<IEvvirenReservation> GetAllReservations()
    {
        ReservationListRequest req = new ReservationListRequest(RequestIdSequence.NextId)
        {
            Request = ReservationListRequest.RequestKind.GetAllReservations
        };

        // The receiver is keyed by req.Size and gets records only while it is subscribed to
        // ReservationChanged.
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
            // Removing a newly built delegate works because delegates with the same target and
            // method compare equal. The handler added above is therefore detached even when the
            // request throws.
            ReservationChanged -= new ReservationEventHandler(receiver.AddMatching);
        }
    }

    public System.Collections.Generic.IList<IEvvirenReservationObject> GetAllReservationObjects()
    {
        // Size is set to a fresh id from RequestIdSequence. ReservationObjectList.AddMatching
        // keeps only records whose Size equals that id, so replies to other requests are ignored.
        ReservationMessage req = new ReservationMessage(ReservationMessage.MessageKind.ReservationObjectRequest)
        {
            Size = RequestIdSequence.NextId
        };

        ReservationObjectList receiver = new ReservationObjectList(req.Size);
        ReservationObjectChanged += new ReservationObjectEventHandler(receiver.AddMatching);

        try
        {
            if (ReceiveReply(req))
            {
                return receiver;
            }

            // Reached when the send or the wait for a reply failed; the exception carries the code
            // that ReceiveReply stored.
            throw new AlneVikException(LastErrorCode);
        }
        finally
        {
            ReservationObjectChanged -= new ReservationObjectEventHandler(receiver.AddMatching);
        }
    }

    public System.Collections.Generic.IList<IEvvirenAccessGroup> GetAllAccessGroups()
    {
        ReservationCommandRecord req = new ReservationCommandRecord(RequestIdSequence.NextId)
        {
            Command = ReservationCommandRecord.CommandKind.AccessGroups,
            Target = ReservationCommandRecord.TargetKind.LoadAll
        };
        
        // Access groups are collected by the list's OnAccessGroupEvent while it is subscribed to
        // AccessGroupsChanged.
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

    /// <summary>
    /// Opens a fresh channel with its second argument false and attaches the record handler so that
    /// replies raise the events. It then sends and waits, returning true only if both steps
    /// succeed; otherwise it stores the channel's LastStatus through ErrorCode and returns false.
    /// The using block disposes the channel on every path.
    /// </summary>
    private bool ReceiveReply(ReservationMessage req)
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

    /// <summary>
    /// Handles every record a channel raises. Records whose Type is not ReservationData are
    /// ignored. The rest are cast to the concrete record class named by their Kind and passed to
    /// the matching event, and kinds other than the three below are dropped.
    /// </summary>
    private void ReceiveReply(object sender, RecordFile o)
    {
        if (o.Type != RecordFile.RecordType.ReservationData)
            return;

        ReservationMessage entity = (ReservationMessage)o;
        switch (entity.Kind)
        {
            case ReservationMessage.MessageKind.Reservation:
                {
                    ReservationRecord response = (ReservationRecord)o;
                    // The null check skips raising the event when no handler is attached.
                    if (ReservationChanged != null)
                    {
                        ReservationChanged(this, response);
                    }
                }
                break;

            case ReservationMessage.MessageKind.ReservationObject:
                {
                    ReservationObjectRecord response = (ReservationObjectRecord)o;
                    if (ReservationObjectChanged != null)
                    {
                        ReservationObjectChanged(this, response);
                    }
                }
                break;

            case ReservationMessage.MessageKind.AccessGroup:
                {
                    AccessGroupRecord groupEntry = (AccessGroupRecord)o;
                    if (AccessGroupsChanged != null)
                    {
                        AccessGroupsChanged(this, groupEntry);
                    }
                }
            break;
                           
        }

    }

    /// <summary>
    /// Like ReceiveReply, but it neither attaches the record handler nor waits for a response, so
    /// success means only that SendRequest returned true.
    /// </summary>
    private bool Send(ReservationMessage req)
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
    
        // Picks the update mode from which ids are set, with -1 meaning unset. UnitId 3 with
        // AccessGroupId 5 gives AddModWithAccessID, UnitId -1 with ObjectId 7 gives
        // AddModWithObjectID, and all three at -1 gives AddModWithObject. Both unit and group must
        // be set for the first branch.
        if (reservation.UnitId != -1 && reservation.AccessGroupId != -1)
        {
            AddUpdateReservation(reservation, ReservationUpdateRecord.UpdateMode.AddModWithAccessID);
        }
        else if (reservation.ObjectId != -1)
        {
            AddUpdateReservation(reservation, ReservationUpdateRecord.UpdateMode.AddModWithObjectID);
        }
        else
        {
            AddUpdateReservation(reservation, ReservationUpdateRecord.UpdateMode.AddModWithObject);
        }
    }

    public void AddUpdateReservationUsingObject(IEvvirenReservation reservation)
    {
        AddUpdateReservation(reservation, ReservationUpdateRecord.UpdateMode.AddModWithObject);
    }

    public void AddUpdateReservationUsingObjectId(IEvvirenReservation reservation)
    {
        AddUpdateReservation(reservation, ReservationUpdateRecord.UpdateMode.AddModWithObjectID);
    }

    public void AddUpdateReservationUsingAccessGroup(IEvvirenReservation reservation)
    {
        AddUpdateReservation(reservation, ReservationUpdateRecord.UpdateMode.AddModWithAccessID);
    }
    



    /// <summary>
    /// Copies the same fields into the update record whatever the mode. Mode is the only thing the
    /// three public UsingX variants change.
    /// </summary>
    void AddUpdateReservation(IEvvirenReservation res, ReservationUpdateRecord.UpdateMode type)
    {
        ReservationUpdateRecord req = new ReservationUpdateRecord(RequestIdSequence.NextId)
        {
            From = res.From,
            Identifier = res.Identifier,
            Object1 = res.Object1,
            Object2 = res.Object2,
            Object3 = res.Object3,
            To = res.To,
            ReservationId = res.ReservationID,
            ObjectId = res.ObjectId,
            Mode = type,
            AccessGroupId = res.AccessGroupId,
            UnitId = res.UnitId
        };
     
        if (Send(req))
        {
            return;
        }

        throw new AlneVikException(LastErrorCode);
    }

    public void DeleteReservation(string identifier, int reservationId)
    {
        // Sends DelListed together with the identifier and reservation id, while
        // DeleteAllReservations sends DelAll with neither.
        ReservationDeleteRecord req = new ReservationDeleteRecord(RequestIdSequence.NextId)
        {
            Mode = ReservationDeleteRecord.DeleteMode.DelListed,
            Identifier = identifier,
            ReservationId = reservationId
        };
        if (Send(req))
        {
            return;
        }

        throw new AlneVikException(LastErrorCode);
    }

    public void DeleteAllReservations()
    {
        ReservationDeleteRecord req = new ReservationDeleteRecord(RequestIdSequence.NextId)
        {
            Mode = ReservationDeleteRecord.DeleteMode.DelAll
        };
        if (Send(req))
        {
            return;
        }

        throw new AlneVikException(LastErrorCode);
    }




    public void UpdateReservationObject(IEvvirenReservationObject reservationObject)
    {
        // UnitText and AccessGroupText are not copied; the record carries only the ids and the
        // three object texts, sent with ModAtID.
        ReservationObjectRecord req = new ReservationObjectRecord(RequestIdSequence.NextId)
        {
            Action = ReservationObjectRecord.ActionKind.ModAtID,
            AccessGroup =reservationObject.AccessGroup,
            Object1 = reservationObject.Object1,
            Object2 = reservationObject.Object2,
            Object3 = reservationObject.Object3,
            Unit = reservationObject.Unit,
            ObjectId = reservationObject.ObjectId,

        };
        if (Send(req))
        {
            return;
        }

        throw new AlneVikException(LastErrorCode);
    }

    public void AddReservationObject(IEvvirenReservationObject reservationObject)
    {
        ReservationObjectRecord req = new ReservationObjectRecord(RequestIdSequence.NextId)
        {
            Action = ReservationObjectRecord.ActionKind.Add,
            AccessGroup = reservationObject.AccessGroup,
            Object1 = reservationObject.Object1,
            Object2 = reservationObject.Object2,
            Object3 = reservationObject.Object3,
            Unit = reservationObject.Unit,
            ObjectId = reservationObject.ObjectId,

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
        // Only the action and ObjectId are set; the other record fields keep their defaults.
        ReservationObjectRecord req = new ReservationObjectRecord(RequestIdSequence.NextId)
        {
            Action = ReservationObjectRecord.ActionKind.DelAtID,
            ObjectId = objectId,

        };
        if (Send(req))
        {
            return;
        }

        throw new AlneVikException(LastErrorCode);
    }

    /// <summary>
    /// Handler shapes for the three internal events; each passes the manager as sender together
    /// with the concrete record.
    /// </summary>
    internal delegate void ReservationEventHandler(object sender, ReservationRecord record);

    internal delegate void ReservationObjectEventHandler(object sender, ReservationObjectRecord record);

    internal delegate void AccessGroupEventHandler(object sender, AccessGroupRecord record);
}
