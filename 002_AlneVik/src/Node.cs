/*
 * Serves as the base for node-type entries: a RecordFile of type Node whose section holds a kind
 * and a count. Deserialize reads an eight-byte header of header size and kind from the given
 * offset. It then hands the original array, advanced past the header, to the FromBytes of the
 * matching subclass. RouteRecord, TimestampNode and SettingRecord call the constructor with their
 * own kind and then append their sections after this one.
 */
using System;
using System.IO;
using System.Text;

internal class Node : RecordFile
{
    private IntValue kindField = new IntValue();
    private IntValue countField = new IntValue();

    public Node(NodeKind kind) :
        base(RecordFile.RecordType.Node)
    {
        FieldList fields = this.CreateSection();
        // Kind is assigned before its field is added. This works because the field initializer has
        // already created the IntValue object.
        this.Kind = kind;
        fields.Add(ref this.kindField);
        fields.Add(ref this.countField);
    }

    public NodeKind Kind
    {
        get { return (NodeKind)this.kindField.Number; }
        set { this.kindField.Number = (Int32)value; }
    }

    public Int32 Count
    {
        get { return this.countField.Number; }
        set { this.countField.Number = value; }
    }

    public static Node Deserialize(ref Byte[] data, Int32 offset)
    {
        // Copies everything from offset to the end. An offset past data.Length gives a negative
        // length, and the array creation throws OverflowException.
        Byte[] buffer = new Byte[data.Length - offset];
        Buffer.BlockCopy(data, offset, buffer, 0, data.Length - offset);

        // The encoding only governs character reads, so the two ReadUInt32 calls below are
        // unaffected by it. Fewer than eight remaining bytes make them throw EndOfStreamException.
        BinaryReader reader = new BinaryReader(new MemoryStream(buffer), Encoding.BigEndianUnicode);
        Node node = null;
        // The header size is measured from offset. The subclass is given the original array at
        // offset + headerSize, not the copied buffer.
        UInt32 headerSize = IntValue.SwapEndian(reader.ReadUInt32());
        NodeKind kind = (NodeKind)(Int32)IntValue.SwapEndian(reader.ReadUInt32());

        // Only values 1 to 3 have a case. A kind of 0 or any other number returns null.
        switch (kind)
        {
            case NodeKind.Route:
                node = RouteRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case NodeKind.Timestamp:
                node = TimestampNode.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case NodeKind.Setting:
                node = SettingRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            default:
                node = null;
                break;
        }

        return node;
    }

    public enum NodeKind : int
    {
        Unknown = 0,
        Route = 1,
        Timestamp = 2,
        Setting = 3,
    }
}
