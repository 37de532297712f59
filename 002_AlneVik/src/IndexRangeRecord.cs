internal class IndexRangeRecord : SerializedObject
{
    private IntValue kindField = new IntValue();
    private IntValue indexField = new IntValue();
    private IntValue valueField = new IntValue();
    private IntValue startField = new IntValue();
    private IntValue endField = new IntValue();
    private IntValue leftField = new IntValue();
    private IntValue rightField = new IntValue();
    private IntValue flagsField = new IntValue();

    public IndexRangeRecord() : base(ObjectKind.None, 0)
    {
        this.RegisterFields();
    }

    public IndexRangeRecord(Codes.ItemKind kind, int id, int index, int start, int end) : base(ObjectKind.IndexRangeRecord, id)
    {
        ItemKind = kind;
        Index = index;
        Start = start;
        End = end;
        this.RegisterFields();
    }

    private void RegisterFields()
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref kindField);
        fields.Add(ref indexField);
        fields.Add(ref valueField);
        fields.Add(ref startField);
        fields.Add(ref endField);
        fields.Add(ref leftField);
        fields.Add(ref rightField);
        fields.Add(ref flagsField);
    }

    public Codes.ItemKind ItemKind
    {
        get { return (Codes.ItemKind)kindField.Number; }
        set { kindField.Number = (int)value; }
    }

    public int Index
    {
        get { return indexField.Number; }
        set { indexField.Number = value; }
    }

    public int Value
    {
        get { return valueField.Number; }
        set { valueField.Number = value; }
    }

    public int Start
    {
        get { return startField.Number; }
        set { startField.Number = value; }
    }

    public int End
    {
        get { return endField.Number; }
        set { endField.Number = value; }
    }

    public int Left
    {
        get { return leftField.Number; }
        set { leftField.Number = value; }
    }

    public int Right
    {
        get { return rightField.Number; }
        set { rightField.Number = value; }
    }

    public int Flags
    {
        get { return flagsField.Number; }
        set { flagsField.Number = value; }
    }

    public static IndexRangeRecord FromBytes(ref byte[] data, int offset)
    {
        return new IndexRangeRecord();
    }

    public override string ToString()
    {
        return string.Concat(
            string.Concat(
                string.Format(StringLookup.Get(15397), new object[] { Id.ToString(), ItemKind.ToString(), Index.ToString(), Value.ToString(), Start.ToString() }),
                StringLookup.Get(15946)),
            string.Format(StringLookup.Get(13258), new object[] { End.ToString(), Left.ToString(), Right.ToString(), Flags.ToString() }));
    }
}
