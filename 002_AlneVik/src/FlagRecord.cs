using System;

internal class FlagRecord : Item
{
    private IntValue revisionField = new IntValue();
    private IntValue versionField = new IntValue();
    private BoolValue activeField = new BoolValue();
    private IntValue primaryStateField = new IntValue();
    private IntValue secondaryStateField = new IntValue();

    public FlagRecord(Int32 size) :
        base(ItemKind.Flag)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref this.revisionField);
        fields.Add(ref this.versionField);
        fields.Add(ref this.activeField);
        fields.Add(ref this.primaryStateField);
        fields.Add(ref this.secondaryStateField);
        this.Size = size;
    }

    public Int32 Revision
    {
        get { return this.revisionField.Number; }
        set { this.revisionField.Number = value; }
    }

    public Int32 Version
    {
        get { return this.versionField.Number; }
        set { this.versionField.Number = value; }
    }

    public Boolean Active
    {
        get { return this.activeField.Flag; }
        set { this.activeField.Flag = value; }
    }

    public FlagState PrimaryState
    {
        get { return (FlagState)this.primaryStateField.Number; }
        set { this.primaryStateField.Number = (Int32)value; }
    }

    public FlagState SecondaryState
    {
        get { return (FlagState)this.secondaryStateField.Number; }
        set { this.secondaryStateField.Number = (Int32)value; }
    }

    public static FlagRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new FlagRecord(0);
    }

    public enum FlagState : int
    {
        Active = 0,
        Inactive = 1,
        Suspended = 2,
    }
}
