/*
 * Holds a setting node: a Node of kind Setting that adds version, label, interval, value, limit
 * and offset fields after the Node section of kind and count. Each property reads or writes one
 * field directly, with no conversion. Node.Deserialize reaches FromBytes here when the header kind
 * is Setting.
 */
using System;

internal class SettingRecord : Node
{
    private IntValue versionField = new IntValue();
    private StringValue labelField = new StringValue();
    private IntValue intervalField = new IntValue();
    private StringValue valueField = new StringValue();
    private IntValue limitField = new IntValue();
    private IntValue offsetField = new IntValue();

    public SettingRecord() :
        base(NodeKind.Setting)
    {
        // The constructor assigns no values, so each field keeps the initial state of its value
        // object until a property is set.
        FieldList fields = this.CreateSection();
        fields.Add(ref this.versionField);
        fields.Add(ref this.labelField);
        fields.Add(ref this.intervalField);
        fields.Add(ref this.valueField);
        fields.Add(ref this.limitField);
        fields.Add(ref this.offsetField);
    }

    public Int32 Version
    {
        get { return this.versionField.Number; }
        set { this.versionField.Number = value; }
    }

    public String Label
    {
        get { return this.labelField.Text; }
        set { this.labelField.Text = value; }
    }

    public Int32 Interval
    {
        get { return this.intervalField.Number; }
        set { this.intervalField.Number = value; }
    }

    public String Value
    {
        get { return this.valueField.Text; }
        set { this.valueField.Text = value; }
    }

    public Int32 Limit
    {
        get { return this.limitField.Number; }
        set { this.limitField.Number = value; }
    }

    public Int32 Offset
    {
        // This is a stored setting value and is separate from the byte offset argument of
        // FromBytes.
        get { return this.offsetField.Number; }
        set { this.offsetField.Number = value; }
    }

    public static SettingRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new SettingRecord();
    }
}
