using System;
using System.Windows.Threading;
using AlneVik;

class EvvirenSubscriptionHub : IEvvirenSubscriptions
{
    bool bSubsGeneralEvts, bSubsCardEvts, bSubsReservObjects, bSubsReservations;
    readonly EvvirenSession s;
    SessionChannel cmm;

    public event SubsOnGeneralEvent OnGeneralEvent;
    public event SubsOnCardEvent OnCardEvent;
    public event SubsOnReservationObjectEvent OnReservationObjectEvent;
    public event SubsOnReservationEvent OnReservationEvent;

    EvvirenSession.ErrorCodes errC;
	public EvvirenSession.ErrorCodes LastErrorCode 
	{ 
		get { return (errC); }
	}
    internal EvvirenSession.ErrorCodes ErrorCode
    {
        get
        {
            return errC;
        }
        set
        {
            if (value != EvvirenSession.ErrorCodes.Success && value != EvvirenSession.ErrorCodes.QueryComplete)
                errC = value;
        }
    }
	readonly System.Windows.Threading.Dispatcher dispatcher = Dispatcher.CurrentDispatcher;

    public EvvirenSubscriptionHub(EvvirenSession session)
    {
        s = session;
    }

    public void StartGeneralEventsSubscription()
    {
        createClientMessageManager();

        GeneralEventCommandRecord cmd = new GeneralEventCommandRecord(RequestIdSequence.NextId);
        cmd.Command = GeneralEventCommandRecord.CommandKind.SubscriptionCommand_SaveRequest;
        if (!addMessageToSend(cmd))
            throw new AlneVikException(LastErrorCode);

        bSubsGeneralEvts = true;
    }


    public void StopGeneralEventsSubscription()
    {
        GeneralEventCommandRecord cmd = new GeneralEventCommandRecord(RequestIdSequence.NextId);
        cmd.Command = GeneralEventCommandRecord.CommandKind.SubscriptionCommand_RestoreCurrentRequest;
        if (!addMessageToSend(cmd))
            throw new AlneVikException(LastErrorCode);
        
        bSubsGeneralEvts = false;

        freeClientMessageManager();
    }

    public bool IsSubscribingToGeneralEvents
    {
        get { return bSubsGeneralEvts; }
    }

    public void StartCardEventsSubscription()
    {
        createClientMessageManager();

        CardAccessCommandRecord cmd = new CardAccessCommandRecord(RequestIdSequence.NextId);
        cmd.Command = CardAccessCommandRecord.CommandKind.CardAccessMsgType_SubscribeSince;
        bSubsCardEvts = true;
        if (!addMessageToSend(cmd))
            throw new AlneVikException(LastErrorCode);
    }

    public void GetCardEventsDates(DateTime dtFrom, DateTime dtTo)
    {
        createClientMessageManager();

        CardAccessCommandRecord cmd = new CardAccessCommandRecord(RequestIdSequence.NextId);
        cmd.Command = CardAccessCommandRecord.CommandKind.CardAccessMsgType_QueryBetweenDates;
        cmd.FromTime = dtFrom;
        cmd.ToTime = dtTo;
        bSubsCardEvts = true;
        if (!addMessageToSend(cmd))
            throw new AlneVikException(LastErrorCode);
    }

    public void GetCardEventsSequence(int from, int to)
    {
        createClientMessageManager();

        CardAccessCommandRecord cmd = new CardAccessCommandRecord(RequestIdSequence.NextId);
        cmd.Command = CardAccessCommandRecord.CommandKind.CardAccessMsgType_QueryBetweenSeq;
        cmd.FromSequence = from;
        cmd.ToSequence = to;
        bSubsCardEvts = true;
        if (!addMessageToSend(cmd))
            throw new AlneVikException(LastErrorCode);
    }

    public void StopCardEventsSubscription()
    {
        CardAccessCommandRecord cmd = new CardAccessCommandRecord(RequestIdSequence.NextId);
        cmd.Command = CardAccessCommandRecord.CommandKind.CardAccessMsgType_UnsubscribeCardEvents;
        if (!addMessageToSend(cmd))
            throw new AlneVikException(LastErrorCode);
        
        bSubsCardEvts = false;

        freeClientMessageManager();
    }

    public bool IsSubscribingToCardEvents
    {
        get { return bSubsCardEvts; }
    }

    bool addMessageToSend(CardAccessRecord s)
    {
        using (SessionChannel man = new SessionChannel(this.s, false) )
        {
            if (man.SendRequest(s))
                return true;
            ErrorCode = (EvvirenSession.ErrorCodes)man.LastStatus;
        }
		return false;
    }
    bool addMessageToSend(HeaderRecord s)
    {
        using (SessionChannel man = new SessionChannel(this.s, false) )
        {
            if (man.SendRequest(s))
                return true;
            ErrorCode = (EvvirenSession.ErrorCodes)man.LastStatus;
        }

		return false;
    }
    bool addMessageToSend(ReservationCommandRecord s)
    {
        using (SessionChannel man = new SessionChannel(this.s, false))
        {
            if (man.SendRequest(s))
                return true;
            ErrorCode = (EvvirenSession.ErrorCodes)man.LastStatus;
        }
        return false;
    }

    void createClientMessageManager()
    {
        if (cmm == null)
        {
            cmm = new SessionChannel(s, true);
            cmm.ResponseReceived += cmm_OnCentralMessageReceived;
        }
    }

    void freeClientMessageManager()
    {
        if (cmm != null && !bSubsCardEvts && !bSubsGeneralEvts && !bSubsReservObjects && !bSubsReservations)
        {
            cmm.ResponseReceived -= cmm_OnCentralMessageReceived;
            cmm = null;
        }
    }

    void cmm_OnCentralMessageReceived(object sWho, RecordFile ac)
    {
        switch (ac.Type)
        {
            case RecordFile.RecordType.CommandClass_General_Events:
                if (IsSubscribingToGeneralEvents)
                {
                    HeaderRecord sm = (HeaderRecord)ac;

                    switch (sm.Kind)
                    {
                        case HeaderRecord.HeaderKind.SystemMessageCode_eventSequence:
                            EventSequenceRecord sme = (EventSequenceRecord)ac;
                            handleGeneralEvents(sme);
                            return;
                    }
                    
                }
                break;
            case RecordFile.RecordType.CommandClass_CardApplicationAccess:
                if (IsSubscribingToCardEvents)
                {
                    CardAccessRecord ceaa = (CardAccessRecord)ac;

                    if (ceaa.Kind == CardAccessRecord.RecordKind.CardAccessMsgType_SubscribeReceivedCardEvents)
                    {
                        CardAccessEventRecord sme = (CardAccessEventRecord)ceaa;
                        handleCardEvents(sme);
                        return;
                    }
                }
                break;
            case RecordFile.RecordType.CommandClass_Reservations:
                {
                    if(ReservationObjectSubscribing)
                    {
                        ReservationMessage rc = (ReservationMessage)ac;
                        switch (rc.Kind)
                        {
                            case ReservationMessage.MessageKind.ReservationType_ObjectDistribution:
                                handleReservationObject((ReservationObjectRecord)rc);
                                return;
                        }
                    }
                    if (IsSubscribingToReservations)
                    {
                        ReservationMessage rc = (ReservationMessage)ac;
                        switch (rc.Kind)
                        {
                            case ReservationMessage.MessageKind.ReservationType_ReservationDistribution:
                                handleReservation((ReservationRecord)rc);
                                return;
                        }
                    }
                }
                break;
        }
    }

	void doSubscribeWithMessage(GeneralEventRecord s)
	{
        if (OnGeneralEvent == null)
            return;
        if (dispatcher.Thread != System.Threading.Thread.CurrentThread)
        {
            dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => doSubscribeWithMessage(s)));
            return;
        }
        OnGeneralEvent(this, s);
	}
	void doSubscribeWithMessage(CardEventRecord s)
	{
        if (OnCardEvent == null)
            return;
        if (dispatcher.Thread != System.Threading.Thread.CurrentThread)
        {
            dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => doSubscribeWithMessage(s)));
            return;
        }
        OnCardEvent(this, s);
	}
    void doSubscribeWithMessage(AlneVik.EvvirenReservationObject s)
    {
        if (OnReservationObjectEvent == null)
            return;
        if (dispatcher.Thread != System.Threading.Thread.CurrentThread)
        {
            dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => doSubscribeWithMessage(s)));
            return;
        }
        OnReservationObjectEvent(this, s);
    }
    void doSubscribeWithMessage(AlneVik.IEvvirenReservation s)
    {
        if (OnReservationEvent == null)
            return;
        if (dispatcher.Thread != System.Threading.Thread.CurrentThread)
        {
            dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => doSubscribeWithMessage(s)));
            return;
        }
        OnReservationEvent(this, s);
    }

    void handleGeneralEvents(EventSequenceRecord s)
    {
        GeneralEventRecord evt = new GeneralEventRecord(s);
        doSubscribeWithMessage(evt);
    }

    void handleCardEvents(CardAccessEventRecord s)
    {
        CardEventRecord evt = new CardEventRecord(s);
        doSubscribeWithMessage(evt);
    }
    void handleReservationObject(ReservationObjectRecord s)
    {
        EvvirenReservationObject res = new EvvirenReservationObject(s);
        doSubscribeWithMessage(res);
    }
    void handleReservation(ReservationRecord s)
    {
        EvvirenReservation res = new EvvirenReservation(s);
        doSubscribeWithMessage((IEvvirenReservation)res);
    }
    internal void ResetSubscriptionFlags()
    {
        bSubsCardEvts = bSubsGeneralEvts = bSubsReservObjects = bSubsReservations = false;
    }

    public void StartReservationObjectSubscription()
    {
        createClientMessageManager();

        ReservationCommandRecord cmd = new ReservationCommandRecord(RequestIdSequence.NextId);
        cmd.Command = ReservationCommandRecord.CommandKind.Subscribe;
        cmd.Target = ReservationCommandRecord.TargetKind.ReservationObjects;
        if (!addMessageToSend(cmd))
            throw new AlneVikException(LastErrorCode);

        bSubsReservObjects = true;
    }

    public bool ReservationObjectSubscribing
    {
        get { return bSubsReservObjects; }
    }

    public void StopReservationObjectSubscription()
    {
        ReservationCommandRecord cmd = new ReservationCommandRecord(RequestIdSequence.NextId);
        cmd.Command = ReservationCommandRecord.CommandKind.Unsubscribe;
        cmd.Target = ReservationCommandRecord.TargetKind.ReservationObjects;
        if (!addMessageToSend(cmd))
            throw new AlneVikException(LastErrorCode);

        bSubsReservObjects = false;

        freeClientMessageManager();
    }

    public bool IsSubscribingToReservationObject
    {
        get { return bSubsReservObjects; }
    }

    public void StartReservationsSubscription()
    {
        createClientMessageManager();

        ReservationCommandRecord cmd = new ReservationCommandRecord(RequestIdSequence.NextId);
        cmd.Command = ReservationCommandRecord.CommandKind.Subscribe;
        cmd.Target = ReservationCommandRecord.TargetKind.Reservations;
        if (!addMessageToSend(cmd))
            throw new AlneVikException(LastErrorCode);

        bSubsReservations = true;
    }

    public void StopReservationsSubscription()
    {
        ReservationCommandRecord cmd = new ReservationCommandRecord(RequestIdSequence.NextId);
        cmd.Command = ReservationCommandRecord.CommandKind.Unsubscribe;
        cmd.Target = ReservationCommandRecord.TargetKind.Reservations;
        if (!addMessageToSend(cmd))
            throw new AlneVikException(LastErrorCode);

        bSubsReservations = false;

        freeClientMessageManager();
    }

    public bool IsSubscribingToReservations
    {
        get { return bSubsReservations; }
    }
}
