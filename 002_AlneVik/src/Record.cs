/*
 * Serves as the base for record-type entries: a RecordFile of type Record whose section holds
 * kind, request id, unit id, object id and name. Subclasses such as DoorRecord,
 * ControlChannelRecord and AlarmGroupRecord pass their kind here and add their own section after
 * this one. Deserialize reads a header of size and kind words through IntValue.SwapEndian. It then
 * dispatches the original byte array, advanced past the header, to the subclass FromBytes that
 * matches the kind.
 */
using System;
using System.IO;
using System.Text;

internal class Record : RecordFile
{
    private IntValue kindField = new IntValue();
    private IntValue requestIdField = new IntValue();
    private IntValue unitIdField = new IntValue();
    private IntValue objectIdField = new IntValue();
    private StringValue nameField = new StringValue();

    public Record(RecordKind kind) :
        base(RecordFile.RecordType.Record)
    {
        // The section order is kind, request id, unit id, object id, name. Kind is set before its
        // field is added, which is fine because the IntValue already exists from its initializer.
        FieldList fields = this.CreateSection();
        this.Kind = kind;
        fields.Add(ref this.kindField);
        fields.Add(ref this.requestIdField);
        fields.Add(ref this.unitIdField);
        fields.Add(ref this.objectIdField);
        fields.Add(ref this.nameField);
    }

    public RecordKind Kind
    {
        get { return (RecordKind)this.kindField.Number; }
        set { this.kindField.Number = (Int32)value; }
    }

    public Int32 RequestId
    {
        get { return this.requestIdField.Number; }
        set { this.requestIdField.Number = value; }
    }

    public Int32 UnitId
    {
        get { return this.unitIdField.Number; }
        set { this.unitIdField.Number = value; }
    }

    public Int32 ObjectId
    {
        get { return this.objectIdField.Number; }
        set { this.objectIdField.Number = value; }
    }

    public String Name
    {
        get { return this.nameField.Text; }
        set { this.nameField.Text = value; }
    }

    public static Record Deserialize(ref Byte[] data, Int32 offset)
    {
        // A negative remaining length (offset greater than data.Length) makes this array creation
        // throw OverflowException.
        Byte[] buffer = new Byte[data.Length - offset];
        Buffer.BlockCopy(data, offset, buffer, 0, data.Length - offset);

        BinaryReader reader = new BinaryReader(new MemoryStream(buffer), Encoding.BigEndianUnicode);
        Record record = null;
        // Each header word passes through IntValue.SwapEndian after BinaryReader reads it. If the
        // two words come out as header size 8 and kind 2 for an offset of 16, DoorRecord.FromBytes
        // is called with offset 24.
        UInt32 headerSize = IntValue.SwapEndian(reader.ReadUInt32());
        RecordKind kind = (RecordKind)(Int32)IntValue.SwapEndian(reader.ReadUInt32());

        // Kinds 1 to 5 each have a case. A kind of 0 or any unmatched number gives null, so
        // callers must handle a null result.
        switch (kind)
        {
            case RecordKind.Unit:
                record = UnitRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case RecordKind.Action:
                record = DoorRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case RecordKind.ControlChannel:
                record = ControlChannelRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case RecordKind.EventStatus:
                record = AlarmGroupRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case RecordKind.Status:
                record = ItemRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            default:
                record = null;
                break;
        }

        return record;
    }

    public enum RecordKind : int
    {
        None = 0,
        Text = 1,
        Checkpoint = 2,
        Ship = 3,
        Actor = 4,
        Fragment = 5,
        Config = 1,
        Unit = 1,
        Action = 2,
        ControlChannel = 3,
        EventStatus = 4,
        Status = 5,
    }
}
