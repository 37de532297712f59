using System;

internal class TimestampedRecord : SerializedObject
{
    private IntValue kindField = new IntValue();
    private IntValue sizeField = new IntValue();
    private IntValue countField = new IntValue();
    private StringValue labelField = new StringValue();
    private IntValue minField = new IntValue();
    private IntValue maxField = new IntValue();
    private IntValue levelField = new IntValue();
    private LongValue ticksField = new LongValue();
    private IntValue leftField = new IntValue();
    private IntValue topField = new IntValue();
    private IntValue rightField = new IntValue();
    private StringValue noteField = new StringValue();
    private IntValue extraField = new IntValue();

    public TimestampedRecord() : base(ObjectKind.None, 0)
    {
        this.RegisterFields();
    }

    public TimestampedRecord(Codes.ItemKind kind, int id, int size, string label) : base(ObjectKind.TimestampedRecord, id)
    {
        ItemKind = kind;
        ObjectId = size;
        Label = label;
        this.RegisterFields();
    }

    private void RegisterFields()
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref kindField);
        fields.Add(ref sizeField);
        fields.Add(ref countField);
        fields.Add(ref labelField);
        fields.Add(ref minField);
        fields.Add(ref maxField);
        fields.Add(ref levelField);
        fields.Add(ref ticksField);
        fields.Add(ref leftField);
        fields.Add(ref topField);
        fields.Add(ref rightField);
        fields.Add(ref noteField);
        fields.Add(ref extraField);
    }

    public Codes.ItemKind ItemKind
    {
        get { return (Codes.ItemKind)kindField.Number; }
        set { kindField.Number = (int)value; }
    }

    public int ObjectId
    {
        get { return sizeField.Number; }
        set { sizeField.Number = value; }
    }

    public int Count
    {
        get { return countField.Number; }
        set { countField.Number = value; }
    }

    public string Label
    {
        get { return labelField.Text; }
        set { labelField.Text = value; }
    }

    public int Min
    {
        get { return minField.Number; }
        set { minField.Number = value; }
    }

    public int Max
    {
        get { return maxField.Number; }
        set { maxField.Number = value; }
    }

    public int Level
    {
        get { return levelField.Number; }
        set { levelField.Number = value; }
    }

    public long Ticks
    {
        get { return ticksField.Integer; }
        set { ticksField.Integer = value; }
    }

    public int Left
    {
        get { return leftField.Number; }
        set { leftField.Number = value; }
    }

    public int Top
    {
        get { return topField.Number; }
        set { topField.Number = value; }
    }

    public int Right
    {
        get { return rightField.Number; }
        set { rightField.Number = value; }
    }

    public string Note
    {
        get { return noteField.Text; }
        set { noteField.Text = value; }
    }

    public int Extra
    {
        get { return extraField.Number; }
        set { extraField.Number = value; }
    }

    public static TimestampedRecord FromBytes(ref byte[] data, int offset)
    {
        return new TimestampedRecord();
    }

    public override string ToString()
    {
        string text = string.Concat(
            string.Format(StringLookup.Get(13187), new object[] { Id.ToString(), ItemKind.ToString(), ObjectId.ToString(), Count.ToString(), Label }),
            StringLookup.Get(15946));
        DateTime time = new DateTime(Ticks);
        text = string.Concat(
            string.Concat(text, string.Format(StringLookup.Get(13128), new object[] { Min.ToString(), Max.ToString(), Level.ToString(), time.ToLocalTime().ToString(), Left.ToString() })),
            StringLookup.Get(15946));
        return string.Concat(text, string.Format(StringLookup.Get(13065), new object[] { Top.ToString(), Right.ToString(), Note, Extra.ToString() }));
    }
}
