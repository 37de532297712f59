internal class EventRecord : SerializedObject
{
    public EventRecord(int id) : base(ObjectKind.EventRecord, id)
    {
    }

    public static EventRecord Deserialize(ref byte[] data, int offset)
    {
        return new EventRecord(0);
    }
}
