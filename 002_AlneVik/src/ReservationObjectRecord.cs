using System;

internal class ReservationObjectRecord : ReservationMessage
{
    private StringValue object1Field = new StringValue();
    private StringValue object2Field = new StringValue();
    private StringValue object3Field = new StringValue();
    private IntValue unitField = new IntValue();
    private IntValue accessGroupField = new IntValue();
    private IntValue objectIdField = new IntValue();
    private IntValue actionField = new IntValue();
    private StringValue unitTextField = new StringValue();
    private StringValue accessGroupTextField = new StringValue();

    public ReservationObjectRecord(Int32 size) :
        base(MessageKind.ReservationObject)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref this.object1Field);
        fields.Add(ref this.object2Field);
        fields.Add(ref this.object3Field);
        fields.Add(ref this.unitField);
        fields.Add(ref this.accessGroupField);
        fields.Add(ref this.objectIdField);
        fields.Add(ref this.actionField);
        fields.Add(ref this.unitTextField);
        fields.Add(ref this.accessGroupTextField);
        this.Size = size;
    }

    public String Object1
    {
        get { return this.object1Field.Text; }
        set { this.object1Field.Text = value; }
    }

    public String Object2
    {
        get { return this.object2Field.Text; }
        set { this.object2Field.Text = value; }
    }

    public String Object3
    {
        get { return this.object3Field.Text; }
        set { this.object3Field.Text = value; }
    }

    public Int32 Unit
    {
        get { return this.unitField.Number; }
        set { this.unitField.Number = value; }
    }

    public Int32 AccessGroup
    {
        get { return this.accessGroupField.Number; }
        set { this.accessGroupField.Number = value; }
    }

    public Int32 ObjectId
    {
        get { return this.objectIdField.Number; }
        set { this.objectIdField.Number = value; }
    }

    public ActionKind Action
    {
        get { return (ActionKind)this.actionField.Number; }
        set { this.actionField.Number = (Int32)value; }
    }

    public String UnitText
    {
        get { return this.unitTextField.Text; }
        set { this.unitTextField.Text = value; }
    }

    public String AccessGroupText
    {
        get { return this.accessGroupTextField.Text; }
        set { this.accessGroupTextField.Text = value; }
    }

    public static ReservationObjectRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new ReservationObjectRecord(0);
    }

    public enum ActionKind : int
    {
        Audio = 0,
        Video = 1,
        Image = 2,
        Document = 3,
        Add = 1,
        ModAtID = 2,
        DelAtID = 3,
    }
}
