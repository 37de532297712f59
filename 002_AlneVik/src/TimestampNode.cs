/*
 * Holds a timestamp node: a Node of kind Timestamp that adds stamp, label, zone, name, offset,
 * description and a tick count. The Node section of kind and count is created first, and these
 * seven fields follow it in a second section. LocalTime is derived from the stored ticks on each
 * read. Node.Deserialize reaches FromBytes here when the header kind is Timestamp.
 */
using System;

internal class TimestampNode : Node
{
    private IntValue stampField = new IntValue();
    private StringValue labelField = new StringValue();
    private IntValue zoneField = new IntValue();
    private StringValue nameField = new StringValue();
    private IntValue offsetField = new IntValue();
    private StringValue descriptionField = new StringValue();
    private LongValue ticksField = new LongValue();

    public TimestampNode(Int32 stamp, String label, String name, Int32 offset) :
        base(NodeKind.Timestamp)
    {
        // The properties are set before the section is built. This is safe because the field
        // initializers have already created the value objects, and Add receives those same
        // objects. Zone, Description and Ticks are left as first created.
        this.Stamp = stamp;
        this.Label = label;
        this.Name = name;
        this.Offset = offset;

        FieldList fields = this.CreateSection();
        fields.Add(ref this.stampField);
        fields.Add(ref this.labelField);
        fields.Add(ref this.zoneField);
        fields.Add(ref this.nameField);
        fields.Add(ref this.offsetField);
        fields.Add(ref this.descriptionField);
        fields.Add(ref this.ticksField);
    }

    public Int32 Stamp
    {
        get { return this.stampField.Number; }
        set { this.stampField.Number = value; }
    }

    public String Label
    {
        get { return this.labelField.Text; }
        set { this.labelField.Text = value; }
    }

    public Int32 Zone
    {
        get { return this.zoneField.Number; }
        set { this.zoneField.Number = value; }
    }

    public String Name
    {
        get { return this.nameField.Text; }
        set { this.nameField.Text = value; }
    }

    public Int32 Offset
    {
        get { return this.offsetField.Number; }
        set { this.offsetField.Number = value; }
    }

    public String Description
    {
        get { return this.descriptionField.Text; }
        set { this.descriptionField.Text = value; }
    }

    public DateTime LocalTime
    {
        // Creates a DateTime of kind Unspecified from Ticks with no time-zone conversion. A tick
        // count outside DateTime's range throws ArgumentOutOfRangeException.
        get { return new DateTime(this.Ticks); }
    }

    public Int64 Ticks
    {
        get { return this.ticksField.Integer; }
        set { this.ticksField.Integer = value; }
    }

    public static TimestampNode FromBytes(ref Byte[] data, Int32 offset)
    {
        return new TimestampNode(0, "", "", 0);
    }
}
