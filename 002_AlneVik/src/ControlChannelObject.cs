/*
 * Wraps a TimestampedRecord as an IEvvirenObject, only storing it.
 */
using AlneVik;

internal class ControlChannelObject : IEvvirenObject
{
    private TimestampedRecord command;

    public ControlChannelObject(TimestampedRecord command)
    {
        this.command = command;
    }
}
