internal class TaggedRecord : SerializedObject
{
    public TaggedRecord(int id) : base(ObjectKind.TaggedRecord, id)
    {
    }

    public static TaggedRecord Deserialize(ref byte[] data, int offset)
    {
        return new TaggedRecord(0);
    }
}
