using System;

internal class ReservationCommandRecord : ReservationMessage
{
    private IntValue commandField = new IntValue();
    private IntValue targetField = new IntValue();
    private IntValue unitIdField = new IntValue();
    private IntValue rankField = new IntValue();

    public ReservationCommandRecord(Int32 size) :
        base(MessageKind.Command)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref this.commandField);
        fields.Add(ref this.targetField);
        fields.Add(ref this.unitIdField);
        fields.Add(ref this.rankField);
        this.Size = size;
    }

    public CommandKind Command
    {
        get { return (CommandKind)this.commandField.Number; }
        set { this.commandField.Number = (Int32)value; }
    }

    public TargetKind Target
    {
        get { return (TargetKind)this.targetField.Number; }
        set { this.targetField.Number = (Int32)value; }
    }

    public Int32 UnitId
    {
        get { return this.unitIdField.Number; }
        set { this.unitIdField.Number = value; }
    }

    public Int32 Rank
    {
        get { return this.rankField.Number; }
        set { this.rankField.Number = value; }
    }

    public static ReservationCommandRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new ReservationCommandRecord(0);
    }

    public enum CommandKind : int
    {
        Low = 0,
        Mid = 1,
        High = 2,
        Max = 3,
        AccessGroup = 1,
        AccessGroups = 1,
        Subscribe = 2,
        Unsubscribe = 3,
    }

    public enum TargetKind : int
    {
        Bronze = 0,
        Silver = 1,
        Gold = 2,
        Platinum = 3,
        All = 1,
        LoadAll = 1,
        ReservationObjects = 2,
        Reservations = 3,
    }
}
