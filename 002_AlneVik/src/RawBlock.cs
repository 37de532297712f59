internal class RawBlock : RecordFile
{
    private IntValue firstField = new IntValue();
    private IntValue secondField = new IntValue();
    private BytesValue dataField = new BytesValue();

    public RawBlock() : base(RecordType.RawBlock)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref firstField);
        fields.Add(ref secondField);
        fields.Add(ref dataField);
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

    public byte[] Data
    {
        get { return dataField.Bytes; }
        set { dataField.Bytes = value; }
    }

    public static RawBlock Load(ref byte[] data, int offset)
    {
        return new RawBlock();
    }
}
