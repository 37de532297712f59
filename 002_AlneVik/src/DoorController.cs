using System;
using System.Collections.Generic;
using System.Linq;
using AlneVik;

internal class DoorController : EventRouter, IEvvirenDoorControl
{

    public DoorController(EvvirenSession session) : base(session)
    {
    }        

    public event DoorStatusObjectHandler OnDoorStatus;

    /// <summary>
    /// Generates a collection of all (subscribed) doors.
    /// </summary>
    /// <returns>All doors</returns>
    public IList<IEvvirenDoor> GetAllDoors()
    {
        // create a basic request 
        DoorRecord request = new DoorRecord(0, 0, "");
        request.RequestId = RequestIdSequence.NextId;
        request.Command = DoorRecord.CommandKind.Get;
        DoorList retList = new DoorList(this, request.RequestId);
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

    internal override void OnActionMessage(DoorRecord answer)
    {
        if (this.OnDoorStatus != null)
        {
            if (this.dispatcher.Thread == System.Threading.Thread.CurrentThread)
            {
                DoorItem door = new DoorItem(this, answer);
                OnDoorStatus(this, door);
            }
            else
            {
                // if clients start a subscription within a thread, DoorStatus callbacks are invoked in this thread context.
                // As this is not the main thread, that one should be invoked in the main thread context, because otherwise any
                // alnevik related actions will fail. To ensure that this is a noy the main thread, a dispatcher invoke has to
                // be executed here!
                this.dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                    new Action(delegate()
                     {
                         OnActionMessage(answer);
                     }));
            }
        }
    }

    public void OpenDoor(int UnitID, int DoorID)
    {
        DoorRecord request = new DoorRecord(UnitID, DoorID, "");
        request.RequestId = RequestIdSequence.NextId;
        request.Command = DoorRecord.CommandKind.Open;

        if (!SendEventMessage(request))
            throw new AlneVikException(LastError);
    }

    public void CloseDoor(int UnitID, int DoorID)
    {
        DoorRecord request = new DoorRecord(UnitID, DoorID, "");
        request.RequestId = RequestIdSequence.NextId;
        request.Command = DoorRecord.CommandKind.Close;

        if (!SendEventMessage(request))
            throw new AlneVikException(LastError);
    }

    public void SetDoorOpen(int UnitID, int DoorID)
    {
        DoorRecord request = new DoorRecord(UnitID, DoorID, "");
        request.RequestId = RequestIdSequence.NextId;
        request.Command = DoorRecord.CommandKind.SetOpen;

        if (!SendEventMessage(request))
            throw new AlneVikException(LastError);
    }

    public void SubscribeToStatusUpdates(int UnitId)
    {
        DoorRecord request = new DoorRecord(UnitId, 0, "");
        request.RequestId = RequestIdSequence.NextId;
        request.Command = DoorRecord.CommandKind.Subscribe;

        if (!SendEventMessage(request))
            throw new AlneVikException(LastError);
    }

    public void StopSubscribtion(int UnitId)
    {
        DoorRecord request = new DoorRecord(UnitId, 0, "");
        request.RequestId = RequestIdSequence.NextId;
        request.Command = DoorRecord.CommandKind.UnSubscribe;

        if (!SendEventMessage(request))
            throw new AlneVikException(LastError);
    }
}
