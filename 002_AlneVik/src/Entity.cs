using System;
using System.IO;
using System.Text;

internal class Entity : RecordFile
{
    private IntValue kindField = new IntValue();
    private IntValue sizeField = new IntValue();

    public Entity(EntityKind kind) :
        base(RecordFile.RecordType.Entity)
    {
        FieldList fields = this.CreateSection();
        this.Kind = kind;
        fields.Add(ref this.kindField);
        fields.Add(ref this.sizeField);
    }

    public EntityKind Kind
    {
        get { return (EntityKind)this.kindField.Number; }
        set { this.kindField.Number = (Int32)value; }
    }

    public Int32 Size
    {
        get { return this.sizeField.Number; }
        set { this.sizeField.Number = value; }
    }

    public static Entity Deserialize(ref Byte[] data, Int32 offset)
    {
        Byte[] buffer = new Byte[data.Length - offset];
        Buffer.BlockCopy(data, offset, buffer, 0, data.Length - offset);

        BinaryReader reader = new BinaryReader(new MemoryStream(buffer), Encoding.BigEndianUnicode);
        Entity entity = null;
        UInt32 headerSize = IntValue.SwapEndian(reader.ReadUInt32());
        EntityKind kind = (EntityKind)(Int32)IntValue.SwapEndian(reader.ReadUInt32());

        switch (kind)
        {
            case EntityKind.Plain:
                entity = new Entity(EntityKind.Plain);
                break;
            case EntityKind.ReservationObject:
                entity = ReservationObjectRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case EntityKind.Tagged:
                entity = ReservationListRequest.Create(ref data, offset + (Int32)headerSize);
                break;
            case EntityKind.Reservation:
                entity = ReservationRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case EntityKind.Validated:
                entity = ReservationDeleteRecord.Create(ref data, offset + (Int32)headerSize);
                break;
            case EntityKind.Composite:
                entity = ReservationUpdateRecord.Create(ref data, offset + (Int32)headerSize);
                break;
            case EntityKind.Command:
                entity = ReservationCommandRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case EntityKind.AccessGroup:
                entity = AccessGroupRecord.FromBytes(ref data, offset + (Int32)headerSize);
                break;
            case EntityKind.Unknown:
            default:
                entity = null;
                break;
        }

        return entity;
    }

    public enum EntityKind : int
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
