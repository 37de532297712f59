using System;

internal class VirtualSystemActionRecord : VirtualSystemMessage
{
    private IntValue actionField = new IntValue();
    private IntValue inputField = new IntValue();
    private StringValue textField = new StringValue();

    public VirtualSystemActionRecord(Int32 size) :
        base(MessageKind.Action)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref this.actionField);
        fields.Add(ref this.inputField);
        fields.Add(ref this.textField);
        this.Size = size;
    }

    public ActionKind Action
    {
        get { return (ActionKind)this.actionField.Number; }
        set { this.actionField.Number = (Int32)value; }
    }

    public Int32 Input
    {
        get { return this.inputField.Number; }
        set { this.inputField.Number = value; }
    }

    public String Text
    {
        get { return this.textField.Text; }
        set { this.textField.Text = value; }
    }

    public static VirtualSystemActionRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new VirtualSystemActionRecord(0);
    }

    public enum ActionKind : int
    {
        Draft = 0,
        Pinned = 1,
        Archived = 2,
        Shared = 3,
        Locked = 4,
    }
}
