using System;

internal class ItemRecord : Entity
{
    private IntValue rankField = new IntValue();
    private StringValue tagField = new StringValue();
    private IntValue countField = new IntValue();
    private StringValue captionField = new StringValue();

    public ItemRecord(Int32 size) :
        base(EntityKind.Item)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref this.rankField);
        fields.Add(ref this.tagField);
        fields.Add(ref this.countField);
        fields.Add(ref this.captionField);
        this.Size = size;
    }

    public Int32 Rank
    {
        get { return this.rankField.Number; }
        set { this.rankField.Number = value; }
    }

    public String Tag
    {
        get { return this.tagField.Text; }
        set { this.tagField.Text = value; }
    }

    public Int32 Count
    {
        get { return this.countField.Number; }
        set { this.countField.Number = value; }
    }

    public String Caption
    {
        get { return this.captionField.Text; }
        set { this.captionField.Text = value; }
    }

    public static ItemRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new ItemRecord(0);
    }
}
