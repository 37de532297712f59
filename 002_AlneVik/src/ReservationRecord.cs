using System;
using System.Text.RegularExpressions;

internal class ReservationRecord : ReservationMessage
{
    private StringValue identifierField = new StringValue();
    private StringValue object1Field = new StringValue();
    private StringValue object2Field = new StringValue();
    private StringValue object3Field = new StringValue();
    private LongValue fromField = new LongValue();
    private LongValue toField = new LongValue();
    private IntValue reservationIdField = new IntValue();
    private IntValue overrideIdField = new IntValue();
    private IntValue objectIdField = new IntValue();
    private IntValue unitIdField = new IntValue();
    private IntValue accessGroupIdField = new IntValue();
    private IntValue stateField = new IntValue();
    private StringValue unitTextField = new StringValue();
    private StringValue accessGroupTextField = new StringValue();
    private StringValue tagField = new StringValue();
    private IntValue revisionField = new IntValue();

    public ReservationRecord(Int32 size) :
        base(MessageKind.Reservation)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref this.identifierField);
        fields.Add(ref this.object1Field);
        fields.Add(ref this.object2Field);
        fields.Add(ref this.object3Field);
        fields.Add(ref this.fromField);
        fields.Add(ref this.toField);
        fields.Add(ref this.reservationIdField);
        fields.Add(ref this.overrideIdField);
        fields.Add(ref this.objectIdField);
        fields.Add(ref this.unitIdField);
        fields.Add(ref this.accessGroupIdField);
        fields.Add(ref this.stateField);
        fields.Add(ref this.unitTextField);
        fields.Add(ref this.accessGroupTextField);
        fields.Add(ref this.tagField);
        fields.Add(ref this.revisionField);
        this.Size = size;
    }

    public Boolean IsValidCode(String code)
    {
        if (code.Length != 4 && code.Length != 16 && code.Length != 8)
        {
            return false;
        }

        Regex pattern = new Regex(StringLookup.Get(13717));
        return pattern.IsMatch(code);
    }

    public String Identifier
    {
        get { return this.identifierField.Text; }
        set { this.identifierField.Text = value; }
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

    public DateTime From
    {
        get { return new DateTime(this.fromField.Integer, DateTimeKind.Local); }
        set { this.fromField.Integer = value.Ticks; }
    }

    public DateTime To
    {
        get { return new DateTime(this.toField.Integer, DateTimeKind.Local); }
        set { this.toField.Integer = value.Ticks; }
    }

    public Int32 ReservationId
    {
        get { return this.reservationIdField.Number; }
        set { this.reservationIdField.Number = value; }
    }

    public Int32 OverrideId
    {
        get { return this.overrideIdField.Number; }
        set { this.overrideIdField.Number = value; }
    }

    public Int32 ObjectId
    {
        get { return this.objectIdField.Number; }
        set { this.objectIdField.Number = value; }
    }

    public Int32 UnitId
    {
        get { return this.unitIdField.Number; }
        set { this.unitIdField.Number = value; }
    }

    public Int32 AccessGroupId
    {
        get { return this.accessGroupIdField.Number; }
        set { this.accessGroupIdField.Number = value; }
    }

    public StateKind State
    {
        get { return (StateKind)this.stateField.Number; }
        set { this.stateField.Number = (Int32)value; }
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

    public String Tag
    {
        get { return this.tagField.Text; }
        set { this.tagField.Text = value; }
    }

    public Int32 Revision
    {
        get { return this.revisionField.Number; }
        set { this.revisionField.Number = value; }
    }

    public static ReservationRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new ReservationRecord(0);
    }

    public enum StateKind : int
    {
        Unset = 0,
        Low = 1,
        Medium = 2,
        High = 3,
        Critical = 4,
        Archived = 5,
        Deleted = 6,
    }
}
