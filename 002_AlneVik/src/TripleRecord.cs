internal class TripleRecord : SerializedObject
{
    private IntValue xField = new IntValue();

    public TripleRecord(int id, int x) : base(ObjectKind.TripleRecord, id)
    {
        X = x;
        this.CreateSection().Add(ref xField);
    }

    public int X
    {
        get { return xField.Number; }
        set { xField.Number = value; }
    }

    public static TripleRecord Deserialize(ref byte[] data, int offset)
    {
        return new TripleRecord(0, 0);
    }
}
