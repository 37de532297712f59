/*
 * Serves as the base for virtual-system messages: a RecordFile of type Item whose section holds
 * kind, size and count. Subclasses pass their kind to the constructor and append their own section
 * after this one. Deserialize reads a header of size and kind words through IntValue.SwapEndian.
 * It then dispatches to the FromBytes of the matching subclass with the original array at offset +
 * headerSize.
 */
using System;
using System.IO;
using System.Text;

internal class VirtualSystemMessage : RecordFile
{
    private IntValue kindField = new IntValue();
    private IntValue sizeField = new IntValue();
    private IntValue countField = new IntValue();

    public VirtualSystemMessage(MessageKind kind) :
        base(RecordFile.RecordType.Item)
    {
        FieldList fields = this.CreateSection();
        // Kind is assigned before its field is added. The IntValue already exists from its
        // initializer, so the value is kept once the field joins the section.
        this.Kind = kind;
        fields.Add(ref this.kindField);
        fields.Add(ref this.sizeField);
        fields.Add(ref this.countField);
    }

    public MessageKind Kind
    {
        get { return (MessageKind)this.kindField.Number; }
        set { this.kindField.Number = (Int32)value; }
    }

    public Int32 Size
    {
        get { return this.sizeField.Number; }
        set { this.sizeField.Number = value; }
    }

    public Int32 Count
    {
        get { return this.countField.Number; }
        set { this.countField.Number = value; }
    }

    public static VirtualSystemMessage Deserialize(ref Byte[] data, Int32 offset)
    {
        Byte[] buffer = new Byte[data.Length - offset];
        // An offset beyond data.Length gives a negative length, and this copy's array creation
        // throws OverflowException.
        Buffer.BlockCopy(data, offset, buffer, 0, data.Length - offset);

        BinaryReader reader = new BinaryReader(new MemoryStream(buffer), Encoding.BigEndianUnicode);
        VirtualSystemMessage item = null;
        // Both header words pass through IntValue.SwapEndian. For example, header size 8 and kind
        // 3 at offset 4 send VirtualSystemActionRecord.FromBytes offset 12.
        UInt32 headerSize = IntValue.SwapEndian(reader.ReadUInt32());
        MessageKind kind = (MessageKind)(Int32)IntValue.SwapEndian(reader.ReadUInt32());

        // Kinds 1 to 4 each have a case. 0 or any other number returns null, and fewer than eight
        // bytes after offset make the reads above throw EndOfStreamException.
        switch (kind)
        {
            case MessageKind.Event:
                item = VirtualSystemRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case MessageKind.InputState:
                item = InputStateRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case MessageKind.Action:
                item = VirtualSystemActionRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case MessageKind.ListRequest:
                item = VirtualSystemListRequest.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            default:
                item = null;
                break;
        }

        return item;
    }

    public enum MessageKind : int
    {
        Unknown = 0,
        Event = 1,
        InputState = 2,
        Action = 3,
        ListRequest = 4,
    }
}
