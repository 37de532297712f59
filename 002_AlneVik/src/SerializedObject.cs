using System;
using System.IO;
using System.Text;

internal class SerializedObject : RecordFile
{
    private IntValue kindField = new IntValue();
    private IntValue idField = new IntValue();
    private IntValue sizeField = new IntValue();

    public SerializedObject(ObjectKind kind, int id) : base(RecordType.Object)
    {
        FieldList fields = this.CreateSection();
        Kind = kind;
        Id = id;
        fields.Add(ref kindField);
        fields.Add(ref idField);
        fields.Add(ref sizeField);
    }

    public ObjectKind Kind
    {
        get { return (ObjectKind)kindField.Number; }
        set { kindField.Number = (int)value; }
    }

    public int Id
    {
        get { return idField.Number; }
        set { idField.Number = value; }
    }

    public int Size
    {
        get { return sizeField.Number; }
        set { sizeField.Number = value; }
    }

    public static SerializedObject Load(ref byte[] data, int offset)
    {
        byte[] buffer = new byte[data.Length - offset];
        Buffer.BlockCopy(data, offset, buffer, 0, data.Length - offset);
        MemoryStream stream = new MemoryStream(buffer);
        BinaryReader reader = new BinaryReader(stream, Encoding.BigEndianUnicode);
        SerializedObject result = null;
        int headerSize = (int)IntValue.SwapEndian(reader.ReadUInt32());
        switch ((ObjectKind)(int)IntValue.SwapEndian(reader.ReadUInt32()))
        {
            case ObjectKind.ModeEntry:
                result = ModeEntry.FromBytes(ref data, offset + 4);
                break;
            case ObjectKind.NamedRecord:
                result = NamedRecord.FromBytes(ref data, offset + 4);
                break;
            case ObjectKind.ModeRecord:
                result = ModeRecord.FromBytes(ref data, offset + 4);
                break;
            case ObjectKind.TimestampRecord:
                result = TimestampRecord.FromBytes(ref data, offset + 4);
                break;
            case ObjectKind.KindRecord:
                result = KindRecord.FromBytes(ref data, offset + headerSize);
                break;
            case ObjectKind.TimestampedRecord:
                result = TimestampedRecord.FromBytes(ref data, offset + 4);
                break;
            case ObjectKind.CountedRecord:
                result = CountedRecord.FromBytes(ref data, offset + 4);
                break;
            case ObjectKind.SimpleKindRecord:
                result = SimpleKindRecord.FromBytes(ref data, offset + headerSize);
                break;
            case ObjectKind.IndexRangeRecord:
                result = IndexRangeRecord.FromBytes(ref data, offset + 4);
                break;
            case ObjectKind.TaggedRecord:
                result = TaggedRecord.Deserialize(ref data, offset + 4);
                break;
            case ObjectKind.RangeRecord:
                result = RangeRecord.Deserialize(ref data, offset + 4);
                break;
            case ObjectKind.BoxRecord:
                result = BoxRecord.FromBytes(ref data, offset + 4);
                break;
            case ObjectKind.ValueRecord:
                result = ValueRecord.FromBytes(ref data, offset + 4);
                break;
            case ObjectKind.TypeRecord:
                result = TypeRecord.FromBytes(ref data, offset + 4);
                break;
            case ObjectKind.DetailedRecord:
                result = DetailedRecord.FromBytes(ref data, offset + 4);
                break;
            case ObjectKind.TripleRecord:
                result = TripleRecord.Deserialize(ref data, offset + 4);
                break;
            case ObjectKind.ByteEntry:
                result = ByteEntry.FromBytes(ref data, offset + 4);
                break;
            case ObjectKind.MeasureRecord:
                result = MeasureRecord.Deserialize(ref data, offset + 4);
                break;
            case ObjectKind.LabeledRecord:
                result = LabeledRecord.FromBytes(ref data, offset + 4);
                break;
            case ObjectKind.ExtendedRecord:
                result = ExtendedRecord.FromBytes(ref data, offset + 4);
                break;
            case ObjectKind.EventRecord:
                result = EventRecord.Deserialize(ref data, offset + 4);
                break;
            default:
                result = null;
                break;
        }
        stream.Close();
        reader.Close();
        return result;
    }

    public enum ObjectKind : int
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
        Value10 = 10,
        Value11 = 11,
        Value12 = 12,
        Value13 = 13,
        Value14 = 14,
        Value15 = 15,
        Value16 = 16,
        Value17 = 17,
        Value18 = 18,
        Value19 = 19,
        Value20 = 20,
        Value21 = 21,
        None = 0,
        Mode = 1,
        ModeEntry = 1,
        Named = 2,
        NamedRecord = 2,
        Attach = 3,
        ModeRecord = 3,
        HeartBeat = 4,
        Timestamp = 4,
        TimestampRecord = 4,
        Kind = 5,
        List = 5,
        KindRecord = 5,
        Status = 6,
        Timestamped = 6,
        TimestampedRecord = 6,
        Counted = 7,
        CountedRecord = 7,
        SimpleKind = 8,
        SimpleKindRecord = 8,
        IndexRangeRecord = 9,
        TaggedRecord = 10,
        RangeRecord = 11,
        Box = 12,
        BoxRecord = 12,
        Value = 13,
        ValueRecord = 13,
        Selection = 14,
        TypeRecord = 14,
        Detailed = 15,
        DetailedRecord = 15,
        TripleRecord = 16,
        ByteEntry = 17,
        MeasureRecord = 18,
        Labeled = 19,
        LabeledRecord = 19,
        Extended = 20,
        ExtendedRecord = 20,
        EventRecord = 21,
    }
}
