using System;

internal class DatedBlock : ChunkBase
{
    private IntValue firstField = new IntValue();
    private IntValue secondField = new IntValue();
    private LongValue timeField = new LongValue();
    private StringValue nameField = new StringValue();

    public DatedBlock(int first, int second, DateTime time, string name) : base(ChunkKind.Value1)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref firstField);
        fields.Add(ref secondField);
        fields.Add(ref timeField);
        fields.Add(ref nameField);
        First = first;
        Second = second;
        Time = time;
        Name = name;
    }

    public int First
    {
        get { return firstField.Number; }
        set { firstField.Number = value; }
    }

    public int Second
    {
        get { return secondField.Number; }
        set { secondField.Number = value; }
    }

    public DateTime Time
    {
        get { return new DateTime(timeField.Integer, DateTimeKind.Local); }
        set { timeField.Integer = value.Ticks; }
    }

    public string Name
    {
        get { return nameField.Text; }
        set { nameField.Text = value; }
    }

    public static DatedBlock FromBytes(ref byte[] data, int offset)
    {
        return new DatedBlock(0, 0, DateTime.Now, null);
    }
}
