/*
 * Holds a door entry as a Record of kind Action that carries mode, command and flag integers plus
 * a timestamp and a label. The base Record constructor builds the kind, request id, unit id,
 * object id and name section first, and this class adds a five-field section after it. Timestamp
 * is kept as a raw tick count in a LongValue and rebuilt into a DateTime on each read.
 * Record.Deserialize reaches FromBytes here for the Action kind.
 */
using System;

internal class DoorRecord : Record
{
    private IntValue modeField = new IntValue();
    private IntValue commandField = new IntValue();
    private IntValue flagsField = new IntValue();
    private LongValue timestampField = new LongValue();
    private StringValue labelField = new StringValue();

    public DoorRecord(Int32 unitId, Int32 objectId, String name) :
        base(RecordKind.Action)
    {
        // The field order here is mode, command, flags, timestamp, label. The ids and name
        // assigned afterwards go to the base section created earlier.
        FieldList fields = this.CreateSection();
        fields.Add(ref this.modeField);
        fields.Add(ref this.commandField);
        fields.Add(ref this.flagsField);
        fields.Add(ref this.timestampField);
        fields.Add(ref this.labelField);
        this.UnitId = unitId;
        this.ObjectId = objectId;
        this.Name = name;
    }

    public DoorMode Mode
    {
        get { return (DoorMode)this.modeField.Number; }
        set { this.modeField.Number = (Int32)value; }
    }

    public CommandKind Command
    {
        get { return (CommandKind)this.commandField.Number; }
        set { this.commandField.Number = (Int32)value; }
    }

    public Int32 Flags
    {
        get { return this.flagsField.Number; }
        set { this.flagsField.Number = value; }
    }

    public Boolean HasFlag(DoorFlag flag)
    {
        // With Flags = 6 (binary 110), Pinned (2) checks 1 << 2 = 4 and gives true, while Checked
        // (0) checks 1 and gives false.
        return (this.flagsField.Number & (1 << (Int32)flag)) != 0;
    }

    public DateTime Timestamp
    {
        // Only ticks are stored, so the DateTimeKind given on set is lost and every read is marked
        // Local with no conversion. For example, a UTC value comes back with the same ticks but
        // labelled Local. A stored tick count outside DateTime's range makes this constructor
        // throw ArgumentOutOfRangeException.
        get { return new DateTime(this.timestampField.Integer, DateTimeKind.Local); }
        set { this.timestampField.Integer = value.Ticks; }
    }

    public String Label
    {
        get { return this.labelField.Text; }
        set { this.labelField.Text = value; }
    }

    public static DoorRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new DoorRecord(0, 0, null);
    }

    public enum DoorMode : int
    {
        Open = 0,
        Closed = 1,
        Pending = 2,
        Cleared = 3,
        Locked = 4,
        Broken = 5,
        Reset = 6,
        Timed = 7,
        Expired = 8,
    }

    public enum CommandKind : int
    {
        Unknown = 0,
        Entering = 1,
        Waiting = 2,
        Passing = 3,
        Leaving = 4,
        Blocked = 5,
        Skipped = 6,
        Finished = 7,
        Get = 1,
        Open = 2,
        Close = 3,
        SetOpen = 4,
        Subscribe = 5,
        UnSubscribe = 6,
    }

    public enum DoorFlag : int
    {
        Checked = 0,
        Skipped = 1,
        Pinned = 2,
        Hidden = 3,
    }
}
