/*
 * Serves as the base for reservation messages: a RecordFile of type ReservationData whose section
 * holds a message kind and a size. Deserialize reads a header of size and kind words, each run
 * through IntValue.SwapEndian. It then picks a subclass builder by kind and passes it the original
 * array at offset + headerSize. The kind values used by the switch are 0 through 8, and each
 * builder returns a ReservationMessage or a subclass of it.
 */
using System;
using System.IO;
using System.Text;

internal class ReservationMessage : RecordFile
{
    private IntValue kindField = new IntValue();
    private IntValue sizeField = new IntValue();

    public ReservationMessage(MessageKind kind) :
        base(RecordFile.RecordType.ReservationData)
    {
        FieldList fields = this.CreateSection();
        // Kind is stored before its field joins the section. The IntValue object already exists
        // from its initializer, so the value is kept.
        this.Kind = kind;
        fields.Add(ref this.kindField);
        fields.Add(ref this.sizeField);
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

    public static ReservationMessage Deserialize(ref Byte[] data, Int32 offset)
    {
        Byte[] buffer = new Byte[data.Length - offset];
        // Copies the bytes from offset to the end. The reader below only sees this copy, while
        // subclass builders receive the original array.
        Buffer.BlockCopy(data, offset, buffer, 0, data.Length - offset);

        BinaryReader reader = new BinaryReader(new MemoryStream(buffer), Encoding.BigEndianUnicode);
        ReservationMessage entity = null;
        // The header size counts from offset. For example, with offset 0, header size 12 and kind
        // 7, ReservationCommandRecord.FromBytes is called at offset 12.
        UInt32 headerSize = IntValue.SwapEndian(reader.ReadUInt32());
        MessageKind kind = (MessageKind)(Int32)IntValue.SwapEndian(reader.ReadUInt32());

        // Every value from 1 to 8 has its own case. A kind of 0 or any other number falls through
        // to null.
        switch (kind)
        {
            case MessageKind.Plain:
                // The Plain kind is answered with a fresh base message built here. No bytes past
                // the header are read for it, and its Size is not set from the header.
                entity = new ReservationMessage(MessageKind.Plain);
                break;
            case MessageKind.ReservationObject:
                entity = ReservationObjectRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case MessageKind.Tagged:
                entity = ReservationListRequest.Create(ref data, offset + (Int32)headerSize);
                break;
            case MessageKind.Reservation:
                entity = ReservationRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case MessageKind.Validated:
                entity = ReservationDeleteRecord.Create(ref data, offset + (Int32)headerSize);
                break;
            case MessageKind.Composite:
                entity = ReservationUpdateRecord.Create(ref data, offset + (Int32)headerSize);
                break;
            case MessageKind.Command:
                entity = ReservationCommandRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case MessageKind.AccessGroup:
                entity = AccessGroupRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case MessageKind.Unknown:
            default:
                entity = null;
                break;
        }

        return entity;
    }

    public enum MessageKind : int
    {
        Unknown = 0,
        Plain = 1,
        Media = 2,
        Gallery = 3,
        Report = 4,
        Voucher = 5,
        Notice = 6,
        Command = 7,
        Highlight = 8,
        ReservationObjectRequest = 1,
        ReservationObject = 2,
        ReservationType_ObjectDistribution = 2,
        Tagged = 3,
        Reservation = 4,
        ReservationType_ReservationDistribution = 4,
        Validated = 5,
        Composite = 6,
        AccessGroup = 8,
        Item = 8,
    }
}
