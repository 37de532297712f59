using System;

internal class ScoreRecord : Entity
{
    private IntValue periodField = new IntValue();
    private IntValue tierField = new IntValue();
    private IntValue pointsField = new IntValue();
    private IntValue rankField = new IntValue();

    public ScoreRecord(Int32 size) :
        base(EntityKind.Score)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref this.periodField);
        fields.Add(ref this.tierField);
        fields.Add(ref this.pointsField);
        fields.Add(ref this.rankField);
        this.Size = size;
    }

    public ScoreKind Period
    {
        get { return (ScoreKind)this.periodField.Number; }
        set { this.periodField.Number = (Int32)value; }
    }

    public ScoreLevel Tier
    {
        get { return (ScoreLevel)this.tierField.Number; }
        set { this.tierField.Number = (Int32)value; }
    }

    public Int32 Points
    {
        get { return this.pointsField.Number; }
        set { this.pointsField.Number = value; }
    }

    public Int32 Rank
    {
        get { return this.rankField.Number; }
        set { this.rankField.Number = value; }
    }

    public static ScoreRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new ScoreRecord(0);
    }

    public enum ScoreKind : int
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

    public enum ScoreLevel : int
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
