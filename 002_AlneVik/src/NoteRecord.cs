using System;

internal class NoteRecord : Item
{
    private IntValue kindField = new IntValue();
    private IntValue priorityField = new IntValue();
    private StringValue bodyField = new StringValue();

    public NoteRecord(Int32 size) :
        base(ItemKind.Note)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref this.kindField);
        fields.Add(ref this.priorityField);
        fields.Add(ref this.bodyField);
        this.Size = size;
    }

    public NoteKind Kind16
    {
        get { return (NoteKind)this.kindField.Number; }
        set { this.kindField.Number = (Int32)value; }
    }

    public Int32 Priority
    {
        get { return this.priorityField.Number; }
        set { this.priorityField.Number = value; }
    }

    public String Body
    {
        get { return this.bodyField.Text; }
        set { this.bodyField.Text = value; }
    }

    public static NoteRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new NoteRecord(0);
    }

    public enum NoteKind : int
    {
        Draft = 0,
        Pinned = 1,
        Archived = 2,
        Shared = 3,
        Locked = 4,
    }
}
