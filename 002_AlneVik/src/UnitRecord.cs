using System;

internal class UnitRecord : Record
{
    public UnitRecord(Int32 width, String name) :
        base(RecordKind.Unit)
    {
        this.Width = width;
        this.Height = 0;
        this.Name = name;
    }

    public static UnitRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new UnitRecord(0, null);
    }
}
