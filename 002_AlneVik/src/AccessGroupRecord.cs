using System;

internal class AccessGroupRecord : ReservationMessage
{
    private IntValue accessGroupIdField = new IntValue();
    private StringValue accessGroupTextField = new StringValue();
    private IntValue unitIdField = new IntValue();
    private StringValue unitTextField = new StringValue();

    public AccessGroupRecord(Int32 size) :
        base(MessageKind.AccessGroup)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref this.accessGroupIdField);
        fields.Add(ref this.accessGroupTextField);
        fields.Add(ref this.unitIdField);
        fields.Add(ref this.unitTextField);
        this.Size = size;
    }

    public Int32 AccessGroupId
    {
        get { return this.accessGroupIdField.Number; }
        set { this.accessGroupIdField.Number = value; }
    }

    public String AccessGroupText
    {
        get { return this.accessGroupTextField.Text; }
        set { this.accessGroupTextField.Text = value; }
    }

    public Int32 UnitId
    {
        get { return this.unitIdField.Number; }
        set { this.unitIdField.Number = value; }
    }

    public String UnitText
    {
        get { return this.unitTextField.Text; }
        set { this.unitTextField.Text = value; }
    }

    public static AccessGroupRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new AccessGroupRecord(0);
    }
}
