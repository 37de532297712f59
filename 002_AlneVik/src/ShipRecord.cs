using System;

internal class ShipRecord : Record
{
    private IntValue modeField = new IntValue();
    private IntValue phaseField = new IntValue();
    private IntValue flagsField = new IntValue();

    public ShipRecord(Int32 width, Int32 height, String name) :
        base(RecordKind.Ship)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref this.modeField);
        fields.Add(ref this.phaseField);
        fields.Add(ref this.flagsField);
        this.Width = width;
        this.Height = height;
        this.Name = name;
    }

    public ShipMode Mode
    {
        get { return (ShipMode)this.modeField.Number; }
        set { this.modeField.Number = (Int32)value; }
    }

    public ShipPhase Phase
    {
        get { return (ShipPhase)this.phaseField.Number; }
        set { this.phaseField.Number = (Int32)value; }
    }

    public Int32 Flags
    {
        get { return this.flagsField.Number; }
        set { this.flagsField.Number = value; }
    }

    public Boolean HasFlag(ShipFlag flag)
    {
        return (this.flagsField.Number & (1 << (Int32)flag)) != 0;
    }

    public static ShipRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new ShipRecord(0, 0, null);
    }

    public enum ShipMode : int
    {
        Docked = 0,
        Sailing = 1,
        Anchored = 2,
        Repairing = 3,
        Sinking = 4,
        Salvaged = 5,
        Scrapped = 6,
    }

    public enum ShipPhase : int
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
        OperationFour = 4,
        OperationFive = 5,
        OperationSix = 6,
    }

    public enum ShipFlag : int
    {
        Afloat = 0,
        Damaged = 1,
        Cloaked = 2,
        Boarded = 3,
    }
}
