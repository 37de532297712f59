using System;

internal class UnitRecord : Record
{
    public UnitRecord(Int32 unitId, String name) :
        base(RecordKind.Unit)
    {
        this.UnitId = unitId;
        this.ObjectId = 0;
        this.Name = name;
    }

    public static UnitRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new UnitRecord(0, null);
    }
}
