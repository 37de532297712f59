internal class BinaryRecord : ChunkBase
{
    private IntValue firstField = new IntValue();
    private IntValue secondField = new IntValue();
    private IntValue thirdField = new IntValue();
    private IntValue fourthField = new IntValue();
    private IntValue fifthField = new IntValue();
    private DoubleValue valueField = new DoubleValue();
    private StringValue nameField = new StringValue();
    private BytesValue dataField = new BytesValue();

    public BinaryRecord() : base(ChunkKind.Value3)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref firstField);
        fields.Add(ref secondField);
        fields.Add(ref thirdField);
        fields.Add(ref fourthField);
        fields.Add(ref fifthField);
        fields.Add(ref nameField);
        fields.Add(ref dataField);
        fields.Add(ref valueField);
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

    public int Third
    {
        get { return thirdField.Number; }
        set { thirdField.Number = value; }
    }

    public int Fourth
    {
        get { return fourthField.Number; }
        set { fourthField.Number = value; }
    }

    public int Fifth
    {
        get { return fifthField.Number; }
        set { fifthField.Number = value; }
    }

    public string Name
    {
        get { return nameField.Text; }
        set { nameField.Text = value; }
    }

    public long Value
    {
        get { return (long)valueField.Real; }
        set { valueField.Real = value; }
    }

    public byte[] Data
    {
        get { return dataField.Bytes; }
        set { dataField.Bytes = value; }
    }

    public static BinaryRecord FromBytes(ref byte[] data, int offset)
    {
        return new BinaryRecord();
    }
}
