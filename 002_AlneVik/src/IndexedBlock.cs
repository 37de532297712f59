internal class IndexedBlock : ChunkBase
{
    private IntValue firstField = new IntValue();
    private IntValue secondField = new IntValue();
    private IntValue thirdField = new IntValue();
    private BytesValue dataField = new BytesValue();

    public IndexedBlock() : base(ChunkKind.Value2)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref firstField);
        fields.Add(ref secondField);
        fields.Add(ref thirdField);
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

    public int Third
    {
        get { return thirdField.Number; }
        set { thirdField.Number = value; }
    }

    public byte[] Data
    {
        get { return dataField.Bytes; }
        set { dataField.Bytes = value; }
    }

    public static IndexedBlock FromBytes(ref byte[] data, int offset)
    {
        return new IndexedBlock();
    }
}
