/*
 * Collects the TimestampedRecord results whose Size equals the request id given at construction,
 * wrapping each in a ControlChannelObject.
 */
using System.Collections.Generic;
using AlneVik;

internal class ControlChannelObjectList : List<IEvvirenObject>
{
    private ControlChannelController controller;
    private int requestId;

	public ControlChannelObjectList(ControlChannelController controller, int requestId)
	{
        this.controller = controller;
        this.requestId = requestId;
	}

    /// <summary>
    /// Leaves controller null; the handler never reads it.
    /// </summary>
    internal ControlChannelObjectList(int requestId)
    {
        this.requestId = requestId;
    }


	internal void OnControlChannelObjectEvent(object sender, TimestampedRecord command)
	{
        if (command.Size == requestId)
        {
            ControlChannelObject csi = new ControlChannelObject(command);
            Add(csi);
        }
	}
}
