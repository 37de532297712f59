using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using System.Threading;
using AlneVik;

internal class ControlChannelController : EventRouter, IEvvirenControlChannelControl
{
	#region Events
	public event ControlChannelStatusObjectHandler OnControlChannelStatus;

	internal override void OnControlChannelRecord(ShipRecord controlChannelStatus)
	{
		#region Update Client
		if (OnControlChannelStatus != null)
		{
			if (dispatcher.Thread == Thread.CurrentThread)
			{
				OnControlChannelStatus(this, new ControlChannel(this, controlChannelStatus));
			}
			else
			{
				dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(
					delegate()
					{
						// Use an ordinary delegate to send the message from the Dispatcher thread.
						OnControlChannelRecord(controlChannelStatus);
					}));
			}
		}
		#endregion
	}

	#endregion

	public ControlChannelController(EvvirenSession session)
		: base(session)
	{
	}
    public IList<IEvvirenControlChannel> GetAllControlChannels()
    {
        return GetAllControlChannels(0);
    }

    public IList<IEvvirenObject> GetAllCtlChannels(int unitId)
    {
		ExtendedKindRecord requestStream = new ExtendedKindRecord(Codes.ItemKind.ControlChannel, 0, unitId);
		requestStream.Size = RequestIdSequence.NextId;
		requestStream.Kind = SerializedObject.ObjectKind.List;
        requestStream.Depth = 1;

        ControlChannelObjectList controlChannels = new ControlChannelObjectList(this, requestStream.Size);
		ResultReceived += new ResultEventHandler(controlChannels.OnControlChannelObjectEvent);

        try
        {
            if (!SendCommand(requestStream))
                throw new AlneVikException(LastError);

            return controlChannels;
        }
        finally
        {
            ResultReceived -= new ResultEventHandler(controlChannels.OnControlChannelObjectEvent);
        }
    }

	public IList<IEvvirenControlChannel> GetAllControlChannels(int unitId)
	{
        ShipRecord requestStream = new ShipRecord(unitId, 0, "");
		requestStream.Count = RequestIdSequence.NextId;
		requestStream.Phase = ShipRecord.ShipPhase.List;

		ControlChannelList controlChannels = new ControlChannelList(this, requestStream.Count);
		
		base.StatusReceived += new StatusEventHandler(controlChannels.OnChannelMessage);

		try
		{
			if (!SendEventMessageAndWait(requestStream))
				throw new AlneVikException(LastError);

			return controlChannels;
		}
		finally
		{
			base.StatusReceived -= new StatusEventHandler(controlChannels.OnChannelMessage);
		}
	}

    public void SendUnitOperationFive(int unitId, int accessGroupId)
    {
        ShipRecord requestStream = new ShipRecord(unitId, accessGroupId, "");
        requestStream.Count = RequestIdSequence.NextId;
        requestStream.Phase = ShipRecord.ShipPhase.OperationFive;

        if (!SendEventMessage(requestStream))
            throw new AlneVikException(LastError);
    }

	public void SendUnitOperationFour(int unitId, int accessGroupId)
	{
        ShipRecord requestStream = new ShipRecord(unitId, accessGroupId, "");
        requestStream.Count = RequestIdSequence.NextId;
		requestStream.Phase = ShipRecord.ShipPhase.OperationFour;

		if (!SendEventMessage(requestStream))
			throw new AlneVikException(LastError);
	}

    public void SendUnitOperationSix(int unitId, int accessGroupId)
    {
        ShipRecord requestStream = new ShipRecord(unitId, accessGroupId, "");
        requestStream.Count = RequestIdSequence.NextId;
        requestStream.Phase = ShipRecord.ShipPhase.OperationSix;

        if (!SendEventMessage(requestStream))
            throw new AlneVikException(LastError);
    }

    public void SubscribeToStatusUpdates(int unitId)
    {
        ShipRecord requestStream = new ShipRecord(unitId, 0, "");
        requestStream.Count = RequestIdSequence.NextId;
        requestStream.Phase = ShipRecord.ShipPhase.Subscribe;

        if (!SendEventMessage(requestStream))
            throw new AlneVikException(LastError);
    }

    public void StopSubscribtion(int unitId)
    {
        ShipRecord requestStream = new ShipRecord(unitId, 0, "");
        requestStream.Count = RequestIdSequence.NextId;
        requestStream.Phase = ShipRecord.ShipPhase.Unsubscribe;

        if (!SendEventMessage(requestStream))
            throw new AlneVikException(LastError);
    }
}
