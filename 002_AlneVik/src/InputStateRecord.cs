using System;

internal class InputStateRecord : VirtualSystemMessage
{
    private IntValue inputField = new IntValue();
    private IntValue personIdField = new IntValue();
    private BoolValue activeField = new BoolValue();
    private IntValue primaryStateField = new IntValue();
    private IntValue secondaryStateField = new IntValue();

    public InputStateRecord(Int32 size) :
        base(MessageKind.InputState)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref this.inputField);
        fields.Add(ref this.personIdField);
        fields.Add(ref this.activeField);
        fields.Add(ref this.primaryStateField);
        fields.Add(ref this.secondaryStateField);
        this.Size = size;
    }

    public Int32 Input
    {
        get { return this.inputField.Number; }
        set { this.inputField.Number = value; }
    }

    public Int32 PersonId
    {
        get { return this.personIdField.Number; }
        set { this.personIdField.Number = value; }
    }

    public Boolean Active
    {
        get { return this.activeField.Flag; }
        set { this.activeField.Flag = value; }
    }

    public StateKind PrimaryState
    {
        get { return (StateKind)this.primaryStateField.Number; }
        set { this.primaryStateField.Number = (Int32)value; }
    }

    public StateKind SecondaryState
    {
        get { return (StateKind)this.secondaryStateField.Number; }
        set { this.secondaryStateField.Number = (Int32)value; }
    }

    public static InputStateRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new InputStateRecord(0);
    }

    public enum StateKind : int
    {
        Active = 0,
        Inactive = 1,
        Suspended = 2,
    }
}
