internal class RangeRecord : SerializedObject
{
    private IntValue startField = new IntValue();

    public RangeRecord(int id, int start) : base(ObjectKind.RangeRecord, id)
    {
        Start = start;
        this.CreateSection().Add(ref startField);
    }

    public int Start
    {
        get { return startField.Number; }
        set { startField.Number = value; }
    }

    public static RangeRecord Deserialize(ref byte[] data, int offset)
    {
        return new RangeRecord(0, 0);
    }
}
