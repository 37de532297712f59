using System;

internal class TextRecord : Record
{
    public TextRecord(Int32 width, String name) :
        base(RecordKind.Text)
    {
        this.Width = width;
        this.Height = 0;
        this.Name = name;
    }

    public static TextRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new TextRecord(0, null);
    }
}
