using System;
using System.Collections.Generic;
using System.Linq;
using AlneVik;

class AlarmController : EventRouter, IEvvirenAlarmControl
{
    
    public AlarmController(EvvirenSession session) : base(session)
    {
    }
            

    public event AlarmGroupStatusObjectHandler OnAlarmGroupStatus;

    /// <summary>
    /// Generates a collection of all (subscribed) alarm groups.
    /// </summary>
    /// <returns>All alarm groups</returns>
    public IList<IEvvirenAlarmGroup> GetAllAlarmGroups()
    {
        // create a basic request 
        AlarmGroupRecord request = new AlarmGroupRecord(0, 0, "");
        request.RequestId = RequestIdSequence.NextId;
        request.Command = AlarmGroupRecord.CommandKind.Get;
        AlarmGroupList retList = new AlarmGroupList(this,request.RequestId);
        StatusReceived += new StatusEventHandler(retList.AddMatching);
        try
        {
            if (!SendEventMessageAndWait(request))
                throw new AlneVikException(LastError);

            return retList;
        }
        finally
        {
            StatusReceived -= new StatusEventHandler(retList.AddMatching);
        }
    }

    public void SetAlarmGroup(int UnitID, int AlarmGroupID)
    {
        AlarmGroupRecord request = new AlarmGroupRecord(UnitID, AlarmGroupID, "");
        request.RequestId = RequestIdSequence.NextId;
        request.Command = AlarmGroupRecord.CommandKind.Set;

        if (!SendEventMessage(request))
            throw new AlneVikException(LastError);
    }

    public void UnsetAlarmGroup(int UnitID, int AlarmGroupID)
    {
        AlarmGroupRecord request = new AlarmGroupRecord(UnitID, AlarmGroupID, "");
        request.RequestId = RequestIdSequence.NextId;
        request.Command = AlarmGroupRecord.CommandKind.UnSet;

        if (!SendEventMessage(request))
            throw new AlneVikException(LastError);
    }

    public void SubscribeToStatusUpdates(int UnitID)
    {
        AlarmGroupRecord request = new AlarmGroupRecord(UnitID, 0, "");
        request.RequestId = RequestIdSequence.NextId;
        request.Command = AlarmGroupRecord.CommandKind.Subscribe;

        if (!SendEventMessage(request))
            throw new AlneVikException(LastError);
    }

    public void StopSubscribtion(int UnitID)
    {
        AlarmGroupRecord request = new AlarmGroupRecord(UnitID, 0, "");
        request.RequestId = RequestIdSequence.NextId;
        request.Command = AlarmGroupRecord.CommandKind.UnSubscribe;

        if (!SendEventMessage(request))
            throw new AlneVikException(LastError);
    }

    internal override void OnEventStatusMessage(AlarmGroupRecord answer)
    {
        if (this.OnAlarmGroupStatus != null)
        {
            if (this.dispatcher.Thread == System.Threading.Thread.CurrentThread)
            {
                AlarmGroupItem door = new AlarmGroupItem(this, answer);
                OnAlarmGroupStatus(this, door);
            }
            else
            {
                // if clients start a subscription within a thread, AlarmGroupStatus callbacks are invoked in this thread context.
                // As this is not the main thread, that one should be invoked in the main thread context, because otherwise any
                // alnevik related actions will fail. To ensure that this is a noy the main thread, a dispatcher invoke has to
                // be executed here!
                this.dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                    new Action(delegate()
                     {
                         OnEventStatusMessage(answer);
                     }));
            }
        }
    }
}
