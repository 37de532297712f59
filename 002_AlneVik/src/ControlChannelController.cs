/*
 * Issues control channel commands for a session and relays channel status records to subscribers.
 * Listing requests tag an outgoing record with a fresh id from RequestIdSequence, attach a
 * collector list to a base-class event, send, and detach in a finally block, so the collector only
 * sees records raised while it is attached. The on, off, auto, subscribe and unsubscribe commands
 * are sent without a collector. Every failed send throws an AlneVikException carrying LastError.
 */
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

	/// <summary>
	/// With no subscriber the record is dropped. Off the dispatcher thread, the method queues a
	/// call to itself; on re-entry it takes the direct branch, wraps the record in a
	/// ControlChannel, and raises the event on the dispatcher thread.
	/// </summary>
	internal override void OnControlChannelRecord(ControlChannelRecord controlChannelStatus)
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
        // Passes unit id 0, which the overload places in its ControlChannelRecord.
        return GetAllControlChannels(0);
    }

    public IList<IEvvirenObject> GetAllCtlChannels(int unitId)
    {
		// Size carries the request id that ControlChannelObjectList matches on, so it is set
		// before the list is built from it.
		ExtendedKindRecord requestStream = new ExtendedKindRecord(Codes.ItemKind.ControlChannel, 0, unitId);
		requestStream.Size = RequestIdSequence.NextId;
		requestStream.Kind = SerializedObject.ObjectKind.List;
        requestStream.Depth = 1;

        ControlChannelObjectList controlChannels = new ControlChannelObjectList(this, requestStream.Size);
		// The handler is attached before sending so no result is missed. The finally block
		// detaches it with a new delegate, which still removes this one because delegates with the
		// same target and method compare equal.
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
        ControlChannelRecord requestStream = new ControlChannelRecord(unitId, 0, "");
		requestStream.RequestId = RequestIdSequence.NextId;
		requestStream.Command = ControlChannelRecord.CommandKind.List;

		ControlChannelList controlChannels = new ControlChannelList(this, requestStream.RequestId);
		
		// Same pattern as GetAllCtlChannels, but on StatusReceived and with
		// SendEventMessageAndWait. The list filled by OnChannelMessage is returned after the call
		// returns true.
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

    public void SetControlChannelOn(int unitId, int controlChannelId)
    {
        ControlChannelRecord requestStream = new ControlChannelRecord(unitId, controlChannelId, "");
        requestStream.RequestId = RequestIdSequence.NextId;
        requestStream.Command = ControlChannelRecord.CommandKind.SetOn;

        // No collector is attached here. Only a false return from SendEventMessage is reported, as
        // an exception carrying LastError.
        if (!SendEventMessage(requestStream))
            throw new AlneVikException(LastError);
    }

	public void SetControlChannelOff(int unitId, int controlChannelId)
	{
        ControlChannelRecord requestStream = new ControlChannelRecord(unitId, controlChannelId, "");
        requestStream.RequestId = RequestIdSequence.NextId;
		requestStream.Command = ControlChannelRecord.CommandKind.SetOff;

		if (!SendEventMessage(requestStream))
			throw new AlneVikException(LastError);
	}

    public void SetControlChannelAuto(int unitId, int controlChannelId)
    {
        ControlChannelRecord requestStream = new ControlChannelRecord(unitId, controlChannelId, "");
        requestStream.RequestId = RequestIdSequence.NextId;
        requestStream.Command = ControlChannelRecord.CommandKind.SetAuto;

        if (!SendEventMessage(requestStream))
            throw new AlneVikException(LastError);
    }

    public void SubscribeToStatusUpdates(int unitId)
    {
        // Passes channel id 0; only the unit and the Subscribe command vary.
        ControlChannelRecord requestStream = new ControlChannelRecord(unitId, 0, "");
        requestStream.RequestId = RequestIdSequence.NextId;
        requestStream.Command = ControlChannelRecord.CommandKind.Subscribe;

        if (!SendEventMessage(requestStream))
            throw new AlneVikException(LastError);
    }

    public void StopSubscribtion(int unitId)
    {
        ControlChannelRecord requestStream = new ControlChannelRecord(unitId, 0, "");
        requestStream.RequestId = RequestIdSequence.NextId;
        requestStream.Command = ControlChannelRecord.CommandKind.Unsubscribe;

        if (!SendEventMessage(requestStream))
            throw new AlneVikException(LastError);
    }
}
