using System;
using System.IO;
using System.Text;

internal class ShapeRecord : Record
{
    private IntValue formField = new IntValue();

    public ShapeRecord(ShapeKind form, Int32 width, Int32 height, String name) :
        base(RecordKind.Status)
    {
        FieldList fields = this.CreateSection();
        this.Form = form;
        fields.Add(ref this.formField);
        this.Width = width;
        this.Height = height;
        this.Name = name;
    }

    public ShapeKind Form
    {
        get { return (ShapeKind)this.formField.Number; }
        set { this.formField.Number = (Int32)value; }
    }

    public static ShapeRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        BinaryReader reader = new BinaryReader(new MemoryStream(data), Encoding.BigEndianUnicode);
        reader.BaseStream.Position = offset + 4;
        ShapeKind form = (ShapeKind)IntValue.SwapEndian(reader.ReadInt32());
        reader.Close();

        switch (form)
        {
            case ShapeKind.Line:
                return new LineShape(0, 0, null);
            case ShapeKind.Flag:
                return new FlagShape(0, 0, null);
            case ShapeKind.Arc:
                return new ArcShape(0, 0, null);
            default:
                return null;
        }
    }

    public enum ShapeKind : int
    {
        Unknown = 0,
        Line = 1,
        Flag = 2,
        Arc = 3,
    }
}

internal class LineShape : ShapeRecord
{
    public LineShape(Int32 width, Int32 height, String name) :
        base(ShapeKind.Line, width, height, name)
    {
    }
}

internal class FlagShape : ShapeRecord
{
    private IntValue flagsField = new IntValue();

    public FlagShape(Int32 width, Int32 height, String name) :
        base(ShapeKind.Flag, width, height, name)
    {
        this.CreateSection().Add(ref this.flagsField);
    }

    public Int32 GetFlags()
    {
        return this.flagsField.Number;
    }

    public void SetFlags(Int32 flags)
    {
        this.flagsField.Number = flags;
    }
}

internal class ArcShape : ShapeRecord
{
    public ArcShape(Int32 width, Int32 height, String name) :
        base(ShapeKind.Arc, width, height, name)
    {
    }
}
