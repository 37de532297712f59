internal class PolymorphicRecord : RecordFile {
    private IntValue kind = new IntValue();
    public PolymorphicRecord(PolymorphicRecord.BaseKind baseKind) : base(RecordFile.RecordType.Type15) {
        FieldList fields = this.CreateSection();
        this.Kind = baseKind;
        fields.Add(ref kind);
    }
    public PolymorphicRecord.BaseKind Kind {
        get {
            return (PolymorphicRecord.BaseKind)this.kind.Number;
        }
        set {
            this.kind.Number = (int)value;
        }
    }
    public static PolymorphicRecord Deserialize(ref byte[] data, int offset) {
        System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(data));
        reader.BaseStream.Position = offset;
        uint headerSize = IntValue.SwapEndian(reader.ReadUInt32());
        PolymorphicRecord.BaseKind baseKind = (PolymorphicRecord.BaseKind)IntValue.SwapEndian(reader.ReadUInt32());
        reader.Close();
        switch (baseKind) {
        case PolymorphicRecord.BaseKind.Settings:
            return SettingsBlock.Create(ref data, offset + (int)headerSize);
        default:
            return null;
        }
    }
    public enum BaseKind {
        None, 
        Settings
    }
}
