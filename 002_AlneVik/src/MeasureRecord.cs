internal class MeasureRecord : SerializedObject
{
    public MeasureRecord(int id) : base(ObjectKind.MeasureRecord, id)
    {
    }

    public static MeasureRecord Deserialize(ref byte[] data, int offset)
    {
        return new MeasureRecord(0);
    }
}
