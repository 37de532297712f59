using System;
using System.IO;
using System.Text;

internal class ChunkBase : RecordFile
{
    private IntValue kindField = new IntValue();

    public ChunkBase(ChunkKind kind) : base(RecordType.Chunk)
    {
        FieldList fields = this.CreateSection();
        Kind = kind;
        fields.Add(ref kindField);
    }

    public ChunkKind Kind
    {
        get { return (ChunkKind)kindField.Number; }
        set { kindField.Number = (int)value; }
    }

    public static ChunkBase Load(ref byte[] data, int offset)
    {
        byte[] buffer = new byte[data.Length - offset];
        Buffer.BlockCopy(data, offset, buffer, 0, data.Length - offset);
        BinaryReader reader = new BinaryReader(new MemoryStream(buffer), Encoding.BigEndianUnicode);
        ChunkBase chunk = null;
        IntValue.SwapEndian(reader.ReadUInt32());
        ChunkKind kind = (ChunkKind)(int)IntValue.SwapEndian(reader.ReadUInt32());
        switch (kind)
        {
            case ChunkKind.Value1:
                chunk = DatedBlock.FromBytes(ref data, offset + 4);
                break;
            case ChunkKind.Value2:
                chunk = IndexedBlock.FromBytes(ref data, offset + 4);
                break;
            case ChunkKind.Value3:
                chunk = BinaryRecord.FromBytes(ref data, offset + 4);
                break;
            default:
                chunk = null;
                break;
        }
        return chunk;
    }

    public enum ChunkKind : int
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
    }
}
