#pragma warning disable 1591

using System;
using System.Security.Principal;
using AlneVik;

internal class EventRouter
{

  
    internal System.Windows.Threading.Dispatcher dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;

    internal delegate void StatusEventHandler(object sender, Record record);
    internal event StatusEventHandler StatusReceived;

    internal delegate void ItemEventHandler(object sender, ItemRecord record);
    internal event ItemEventHandler ItemReceived;

    internal delegate void ResponseEventHandler(object sender, AccessGroupRecord record);
    internal event ResponseEventHandler ResponseReceived;

    internal delegate void ResultEventHandler(object sender, TimestampedRecord record);
    internal event ResultEventHandler ResultReceived;

    internal EvvirenSession.ErrorCodes lastErrorCode;
    internal EvvirenSession.ErrorCodes LastError
    {
        get { return lastErrorCode; }
    }

    /// <summary>
    /// Last error that occurred.
    /// </summary>
    internal EvvirenSession.ErrorCodes ErrorCode
    {
        get { return lastErrorCode; }
        set
        {
            if (value != EvvirenSession.ErrorCodes.QueryComplete)
                lastErrorCode = value;
        }
    }

    internal EvvirenSession session;

    internal SessionChannel requestSender;

    internal EventRouter(EvvirenSession session)
    {
        this.session = session;
        requestSender = new SessionChannel(session, true);
        requestSender.ResponseReceived += new SessionChannel.ResponseHandler(requestSender_ResponseReceived);
    }

    void requestSender_ResponseReceived(object sender, RecordFile response)
    {
        switch (response.Type)
        {
            case RecordFile.RecordType.Notification:
                Record record = (Record)response;
                switch (record.Kind)
                {
                    case Record.RecordKind.Action:
                        DoorRecord action = (DoorRecord)response;
                        if (StatusReceived != null)
                            StatusReceived(this, action);
                        OnActionMessage(action);
                        break;

                    case Record.RecordKind.EventStatus:
                        AlarmGroupRecord eventStatus = (AlarmGroupRecord)response;
                        if (StatusReceived != null)
                            StatusReceived(this, eventStatus);
                        OnEventStatusMessage(eventStatus);
                        break;

                    case Record.RecordKind.ControlChannel:
                        ControlChannelRecord controlChannel = (ControlChannelRecord)response;
                        if (StatusReceived != null)
                            StatusReceived(this, controlChannel);
                        OnControlChannelRecord(controlChannel);
                        break;

                    case Record.RecordKind.Config:
                        UnitRecord config = (UnitRecord)response;
                        if (StatusReceived != null)
                            StatusReceived(this, config);
                        OnConfigMessage(config);
                        break;

                    case Record.RecordKind.Status:
                        ItemRecord status = (ItemRecord)response;
                        if (ItemReceived != null)
                            ItemReceived(this, status);
                        OnStatusMessage(status);
                        break;
                }
                break;

            case RecordFile.RecordType.EntityReply:
                if (((ReservationMessage)response).Kind == ReservationMessage.MessageKind.AccessGroup)
                {
                    AccessGroupRecord item = (AccessGroupRecord)response;
                    if (ResponseReceived != null)
                        ResponseReceived(this, item);
                }
                break;

            case RecordFile.RecordType.ObjectReply:
                if (((SerializedObject)response).Kind == SerializedObject.ObjectKind.Timestamped)
                {
                    TimestampedRecord result = response as TimestampedRecord;
                    if (ResultReceived != null)
                        ResultReceived(this, result);
                }
                break;
        }
    }

    internal virtual void OnStatusMessage(ItemRecord message)
    {
    }

    internal bool SendEventMessage(Record message)
    {
        using (SessionChannel channel = new SessionChannel(session, false))
        {
            channel.ResponseReceived += new SessionChannel.ResponseHandler(requestSender_ResponseReceived);
            if (channel.SendRequest(message))
                return true;
            ErrorCode = (EvvirenSession.ErrorCodes)channel.LastStatus;
        }
        return false;
    }

    internal bool SendRequest(ReservationMessage request)
    {
        using (SessionChannel channel = new SessionChannel(session, false))
        {
            channel.ResponseReceived += new SessionChannel.ResponseHandler(requestSender_ResponseReceived);
            if (channel.SendRequest(request))
                return true;
            ErrorCode = (EvvirenSession.ErrorCodes)channel.LastStatus;
        }
        return false;
    }

    internal virtual void OnActionMessage(DoorRecord message)
    {
    }

    internal virtual void OnEventStatusMessage(AlarmGroupRecord message)
    {
    }

    internal virtual void OnControlChannelRecord(ControlChannelRecord message)
    {
    }

    internal virtual void OnConfigMessage(UnitRecord message)
    {
    }

    internal bool SendEventMessageAndWait(Record message)
    {
        using (SessionChannel channel = new SessionChannel(session, false))
        {
            channel.ResponseReceived += new SessionChannel.ResponseHandler(requestSender_ResponseReceived);
            if (channel.SendRequest(message) && channel.ReceiveResponse())
                return true;
            ErrorCode = (EvvirenSession.ErrorCodes)channel.LastStatus;
        }
        return false;
    }

    internal bool SendCommand(KindRecord command)
    {
        using (SessionChannel channel = new SessionChannel(session, false))
        {
            channel.ResponseReceived += new SessionChannel.ResponseHandler(requestSender_ResponseReceived);
            if (channel.SendRequest(command) && channel.ReceiveResponse())
                return true;
            ErrorCode = (EvvirenSession.ErrorCodes)channel.LastStatus;
        }
        return false;
    }
}

#pragma warning restore 1591
