/*
 * Holds a control-channel entry as a Record of kind ControlChannel that carries integer mode,
 * command and flag fields. The base Record section (kind, request id, unit id, object id, name) is
 * created first, and this class's own section follows. Properties cast the stored integers to the
 * nested enums, and HasFlag tests one bit of the flag word. Record.Deserialize reaches FromBytes
 * here when the header kind is ControlChannel.
 */
using System;

internal class ControlChannelRecord : Record
{
    private IntValue modeField = new IntValue();
    private IntValue commandField = new IntValue();
    private IntValue flagsField = new IntValue();

    public ControlChannelRecord(Int32 unitId, Int32 objectId, String name) :
        base(RecordKind.ControlChannel)
    {
        // This section is created after the base constructor's section. The ids and name passed in
        // are stored in the base Record fields, not in this section.
        FieldList fields = this.CreateSection();
        fields.Add(ref this.modeField);
        fields.Add(ref this.commandField);
        fields.Add(ref this.flagsField);
        this.UnitId = unitId;
        this.ObjectId = objectId;
        this.Name = name;
    }

    public ControlChannelMode Mode
    {
        // The stored number is cast without a range check, so values beyond the seven named modes
        // come back as unnamed enum values.
        get { return (ControlChannelMode)this.modeField.Number; }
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

    public Boolean HasFlag(ControlChannelFlag flag)
    {
        // Each flag is a bit position. With Flags = 10 (binary 1010), Boarded (3) checks 8 and
        // gives true, while Afloat (0) checks 1 and gives false.
        return (this.flagsField.Number & (1 << (Int32)flag)) != 0;
    }

    public static ControlChannelRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new ControlChannelRecord(0, 0, null);
    }

    public enum ControlChannelMode : int
    {
        Docked = 0,
        Sailing = 1,
        Anchored = 2,
        Repairing = 3,
        Sinking = 4,
        Salvaged = 5,
        Scrapped = 6,
    }

    public enum CommandKind : int
    {
        Standby = 0,
        Patrol = 1,
        Attack = 2,
        Retreat = 3,
        Hold = 4,
        Escort = 5,
        Flee = 6,
        List = 1,
        Subscribe = 2,
        Unsubscribe = 3,
        SetOff = 4,
        SetOn = 5,
        SetAuto = 6,
    }

    public enum ControlChannelFlag : int
    {
        Afloat = 0,
        Damaged = 1,
        Cloaked = 2,
        Boarded = 3,
    }
}
