using System.IO;

internal class TypedRecord : SimpleKindRecord
{
    private IntValue kindField = new IntValue();
    private IntValue widthField = new IntValue();
    private IntValue heightField = new IntValue();
    private IntValue depthField = new IntValue();

    public TypedRecord(Codes.ItemKind kind, int id, int extra) : base(kind, id)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref kindField);
        fields.Add(ref widthField);
        fields.Add(ref heightField);
        fields.Add(ref depthField);
    }

    public Codes.ItemKind PrimaryKind
    {
        get { return (Codes.ItemKind)kindField.Number; }
        set { kindField.Number = (int)value; }
    }

    public int Width
    {
        get { return widthField.Number; }
        set { widthField.Number = value; }
    }

    public int Height
    {
        get { return heightField.Number; }
        set { heightField.Number = value; }
    }

    public int Depth
    {
        get { return depthField.Number; }
        set { depthField.Number = value; }
    }

    public static TypedRecord ReadFrom(ref BinaryReader reader)
    {
        int kind = IntValue.SwapEndian(reader.ReadInt32());
        int id = IntValue.SwapEndian(reader.ReadInt32());
        int extra = IntValue.SwapEndian(reader.ReadInt32());
        return new TypedRecord((Codes.ItemKind)kind, id, extra);
    }

    public override string ToString()
    {
        return string.Format(StringLookup.Get(15492), new object[] { Id.ToString(), Width.ToString(), Height.ToString(), Depth.ToString() });
    }
}
