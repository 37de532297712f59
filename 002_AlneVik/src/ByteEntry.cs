internal class ByteEntry : SerializedObject
{
    private IntValue firstField = new IntValue();
    private IntValue secondField = new IntValue();
    private IntValue thirdField = new IntValue();
    private BytesValue dataField = new BytesValue();

    public ByteEntry() : base(ObjectKind.None, 0)
    {
        this.RegisterFields();
    }

    public ByteEntry(int id, int first, int second, byte[] data) : base(ObjectKind.ByteEntry, id)
    {
        First = first;
        Second = second;
        Data = data;
        this.RegisterFields();
    }

    private void RegisterFields()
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

    public static ByteEntry FromBytes(ref byte[] data, int offset)
    {
        return new ByteEntry();
    }

    public override string ToString()
    {
        return string.Format(StringLookup.Get(13014), new object[] { Id.ToString(), First.ToString(), Second.ToString(), Data.ToString() });
    }
}
