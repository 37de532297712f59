using System;

internal class LabelRecord : Item
{
    private IntValue orderField = new IntValue();
    private StringValue nameField = new StringValue();
    private StringValue valueField = new StringValue();

    public LabelRecord(Int32 order) :
        base(ItemKind.Label)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref this.orderField);
        fields.Add(ref this.nameField);
        fields.Add(ref this.valueField);
        this.Order = order;
    }

    public Int32 Order
    {
        get { return this.orderField.Number; }
        set { this.orderField.Number = value; }
    }

    public String Name
    {
        get { return this.nameField.Text; }
        set { this.nameField.Text = value; }
    }

    public String Value
    {
        get { return this.valueField.Text; }
        set { this.valueField.Text = value; }
    }

    public static LabelRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new LabelRecord(0);
    }
}
