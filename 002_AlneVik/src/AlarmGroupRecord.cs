/*
 * Holds an alarm-group entry as a Record of kind EventStatus that carries three integer fields:
 * mode, command and a word of flag bits. The base Record constructor runs first and builds the
 * kind, request id, unit id, object id and name section, so this class's section comes after it.
 * The typed properties cast between the stored integers and the nested enums. HasFlag reads single
 * bits of the flag word. Record.Deserialize reaches this class through FromBytes when the header
 * kind is EventStatus.
 */
using System;

internal class AlarmGroupRecord : Record
{
    private IntValue modeField = new IntValue();
    private IntValue commandField = new IntValue();
    private IntValue flagsField = new IntValue();

    public AlarmGroupRecord(Int32 unitId, Int32 objectId, String name) :
        base(RecordKind.EventStatus)
    {
        // C# runs the base constructor before this body, so the base section already exists and
        // these three fields form a second section. The unit id, object id and name assignments
        // below land in base fields.
        FieldList fields = this.CreateSection();
        fields.Add(ref this.modeField);
        fields.Add(ref this.commandField);
        fields.Add(ref this.flagsField);
        this.UnitId = unitId;
        this.ObjectId = objectId;
        this.Name = name;
    }

    public AlarmGroupMode Mode
    {
        // Any stored integer is cast through unchecked, so a number outside the enum comes back as
        // an unnamed AlarmGroupMode rather than failing.
        get { return (AlarmGroupMode)this.modeField.Number; }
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

    public Boolean HasFlag(AlarmGroupFlag flag)
    {
        // Tests the bit at the flag's ordinal. With Flags = 5 (binary 101), Armed (2) checks 1 <<
        // 2 = 4 and gives true, while Visible (1) checks 2 and gives false.
        return (this.flagsField.Number & (1 << (Int32)flag)) != 0;
    }

    public static AlarmGroupRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new AlarmGroupRecord(0, 0, null);
    }

    public enum AlarmGroupMode : int
    {
        Idle = 0,
        Walking = 1,
        Running = 2,
        Jumping = 3,
        Falling = 4,
        Climbing = 5,
        Swimming = 6,
        Crouching = 7,
        Dead = 8,
    }

    public enum CommandKind : int
    {
        Spawn = 0,
        Alive = 1,
        Stunned = 2,
        Recovering = 3,
        Defeated = 4,
        Respawning = 5,
        Get = 1,
        Set = 2,
        UnSet = 3,
        Subscribe = 4,
        UnSubscribe = 5,
    }

    public enum AlarmGroupFlag : int
    {
        Grounded = 0,
        Visible = 1,
        Armed = 2,
    }
}
