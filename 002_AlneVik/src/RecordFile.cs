internal class FieldList
{
    private System.Collections.ArrayList fields = new System.Collections.ArrayList();
    private IntValue size = new IntValue();
    public FieldList()
    {
        Add(ref size);
    }
    public void Add(ref Value value)
    {
        fields.Add(value);
    }
    public void Add(ref BoolValue value)
    {
        fields.Add(value);
    }
    public void Add(ref IntValue value)
    {
        fields.Add(value);
    }
    public void Add(ref DoubleValue value)
    {
        fields.Add(value);
    }
    public void Add(ref StringValue value)
    {
        fields.Add(value);
    }
    public void Add(ref BytesValue value)
    {
        fields.Add(value);
    }
    public void Add(ref LongValue value)
    {
        fields.Add(value);
    }
    public void Write(ref System.IO.BinaryWriter writer)
    {
        for (int index = 0; index < fields.Count; index++)
        {
            Value field = (Value) fields[index];
            field.WriteTo(ref writer);
        }
    }
    public int ComputeSize()
    {
        size.Number = 0;
        foreach (Value field in fields)
        {
            size.Number += field.GetSize();
        }
        return size.Number;
    }
    public void Read(ref System.IO.BinaryReader reader)
    {
        size.Number = IntValue.SwapEndian(reader.ReadInt32());
        int read = 0;
        System.IO.Stream stream = reader.BaseStream;
        stream.Position = stream.Position - 4L;
        for (int index = 0; index < fields.Count && read < size.Number; index++)
        {
            read += ((Value) fields[index]).ReadFrom(ref reader);
        }
    }
    public long Count()
    {
        return fields.Count;
    }
    public Value GetAt(int index)
    {
        return (Value) fields[index];
    }
}
internal class ValueRecord : SerializedObject
{
    private IntValue kind = new IntValue();
    private IntValue first = new IntValue();
    private IntValue second = new IntValue();
    private IntValue third = new IntValue();
    private StringValue label = new StringValue();

    public ValueRecord() : base(SerializedObject.ObjectKind.None, 0)
    {
        InitFields();
    }

    public ValueRecord(Codes.ItemKind itemKind, int id, int firstValue, int secondValue) : base(SerializedObject.ObjectKind.Value, id)
    {
        ItemKind = itemKind;
        First = firstValue;
        Second = secondValue;
        InitFields();
    }

    private void InitFields()
    {
        FieldList section;
        section = CreateSection();
        section.Add(ref kind);
        section.Add(ref first);
        section.Add(ref second);
        section.Add(ref third);
        section.Add(ref label);
    }

    public Codes.ItemKind ItemKind
    {
        get
        {
            return (Codes.ItemKind) kind.Number;
        }
        set
        {
            kind.Number = (int) value;
        }
    }

    public int First
    {
        get
        {
            return first.Number;
        }
        set
        {
            first.Number = value;
        }
    }

    public int Second
    {
        get
        {
            return second.Number;
        }
        set
        {
            second.Number = value;
        }
    }

    public int Third
    {
        get
        {
            return third.Number;
        }
        set
        {
            third.Number = value;
        }
    }

    public string Label
    {
        get
        {
            return label.Text;
        }
        set
        {
            label.Text = value;
        }
    }

    public static ValueRecord FromBytes(ref byte[] data, int offset)
    {
        return new ValueRecord();
    }

    public override string ToString()
    {
        return string.Format(StringLookup.Get(14440), new object[] {Id.ToString(), ItemKind.ToString(), First.ToString(), Second.ToString(), Third.ToString(), Label});
    }
}
internal class BoxRecord : SerializedObject
{
    private IntValue kind = new IntValue();
    private IntValue width = new IntValue();
    private IntValue height = new IntValue();
    private IntValue depth = new IntValue();
    private StringValue label = new StringValue();

    public BoxRecord() : base(SerializedObject.ObjectKind.None, 0)
    {
        InitFields();
    }

    public BoxRecord(Codes.ItemKind itemKind, int id, int widthValue, int heightValue) : base(SerializedObject.ObjectKind.Box, id)
    {
        ItemKind = itemKind;
        Width = widthValue;
        Height = heightValue;
        InitFields();
    }

    private void InitFields()
    {
        FieldList section;
        section = CreateSection();
        section.Add(ref kind);
        section.Add(ref width);
        section.Add(ref height);
        section.Add(ref depth);
        section.Add(ref label);
    }

    public Codes.ItemKind ItemKind
    {
        get
        {
            return (Codes.ItemKind) kind.Number;
        }
        set
        {
            kind.Number = (int) value;
        }
    }

    public int Width
    {
        get
        {
            return width.Number;
        }
        set
        {
            width.Number = value;
        }
    }

    public int Height
    {
        get
        {
            return height.Number;
        }
        set
        {
            height.Number = value;
        }
    }

    public int Depth
    {
        get
        {
            return depth.Number;
        }
        set
        {
            depth.Number = value;
        }
    }

    public string Label
    {
        get
        {
            return label.Text;
        }
        set
        {
            label.Text = value;
        }
    }

    public static BoxRecord FromBytes(ref byte[] data, int offset)
    {
        return new BoxRecord();
    }

    public override string ToString()
    {
        return string.Format(StringLookup.Get(14348), new object[] {Id.ToString(), ItemKind.ToString(), Width.ToString(), Height.ToString(), Depth.ToString(), Label});
    }
}
internal class TypeRecord : SerializedObject
{
    private IntValue kind = new IntValue();

    public TypeRecord() : base(SerializedObject.ObjectKind.None, 0)
    {
        InitFields();
    }

    public TypeRecord(Codes.ItemKind itemKind, int id) : base(SerializedObject.ObjectKind.Value, id)
    {
        ItemKind = itemKind;
        InitFields();
    }

    private void InitFields()
    {
        CreateSection().Add(ref kind);
    }

    public Codes.ItemKind ItemKind
    {
        get
        {
            return (Codes.ItemKind) kind.Number;
        }
        set
        {
            kind.Number = (int) value;
        }
    }

    public static TypeRecord FromBytes(ref byte[] data, int offset)
    {
        return new TypeRecord();
    }

    public override string ToString()
    {
        return string.Format(StringLookup.Get(16305), Id.ToString(), ItemKind.ToString());
    }
}
internal class TimestampRecord : SerializedObject
{
    private LongValue ticks = new LongValue();

    public TimestampRecord() : base(SerializedObject.ObjectKind.Timestamp, 0)
    {
        CreateSection().Add(ref ticks);
    }

    public TimestampRecord(int id) : base(SerializedObject.ObjectKind.Timestamp, id)
    {
        CreateSection().Add(ref ticks);
    }

    public static TimestampRecord FromBytes(ref byte[] data, int offset)
    {
        return new TimestampRecord(0);
    }

    public override string ToString()
    {
        System.DateTime time;
        time = new System.DateTime(Ticks);
        return string.Format(StringLookup.Get(16254), Id.ToString(), time.ToLocalTime().ToString());
    }

    public long Ticks
    {
        get
        {
            return ticks.Integer;
        }
        set
        {
            ticks.Integer = value;
        }
    }

    public System.DateTime Time
    {
        get
        {
            return new System.DateTime(ticks.Integer);
        }
    }
}
internal class NamedRecord : SerializedObject
{
    private StringValue name = new StringValue();
    private StringValue title = new StringValue();
    private BoolValue enabled = new BoolValue();

    public NamedRecord() : base(SerializedObject.ObjectKind.None, 0)
    {
        FieldList section;
        section = CreateSection();
        section.Add(ref name);
        section.Add(ref title);
        section.Add(ref enabled);
    }

    public NamedRecord(string nameValue) : base(SerializedObject.ObjectKind.Named, 0)
    {
        FieldList section;
        section = CreateSection();
        if (nameValue != null)
        {
            name.Text = nameValue;
        }
        section.Add(ref name);
        section.Add(ref title);
        section.Add(ref enabled);
    }

    public string Name
    {
        get
        {
            return name.Text;
        }
        set
        {
            name.Text = value;
        }
    }

    public string Title
    {
        get
        {
            return title.Text;
        }
        set
        {
            title.Text = value;
        }
    }

    public bool Enabled
    {
        get
        {
            return enabled.Flag;
        }
        set
        {
            enabled.Flag = value;
        }
    }

    public static NamedRecord FromBytes(ref byte[] data, int offset)
    {
        return new NamedRecord();
    }

    public override string ToString()
    {
        return string.Format(StringLookup.Get(16206), Name);
    }
}
internal class ModeRecord : SerializedObject
{
    private IntValue count = new IntValue();
    private StringValue text = new StringValue();
    private IntValue mode = new IntValue();

    public ModeRecord() : base(SerializedObject.ObjectKind.None, 0)
    {
        FieldList section;
        section = CreateSection();
        section.Add(ref count);
        section.Add(ref text);
        section.Add(ref mode);
    }

    public ModeRecord(int countValue) : base(SerializedObject.ObjectKind.Mode, 0)
    {
        Count = countValue;
        FieldList section;
        section = CreateSection();
        section.Add(ref count);
        section.Add(ref text);
        section.Add(ref mode);
    }

    public int Count
    {
        get
        {
            return count.Number;
        }
        set
        {
            count.Number = value;
        }
    }

    public string Text
    {
        get
        {
            return text.Text;
        }
        set
        {
            text.Text = value;
        }
    }

    public ModeRecord.RecordMode Mode
    {
        get
        {
            return (ModeRecord.RecordMode) mode.Number;
        }
        set
        {
            mode.Number = (int) value;
        }
    }

    public static ModeRecord FromBytes(ref byte[] data, int offset)
    {
        return new ModeRecord();
    }

    public override string ToString()
    {
        return string.Format(StringLookup.Get(16162), new object[] {Id.ToString(), Count.ToString(), Mode.ToString(), Text});
    }

    public enum RecordMode
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
        Fifth = 4,
        Sixth = 5,
    }
}
internal class LabeledRecord : SerializedObject
{
    private IntValue kind = new IntValue();
    private IntValue x = new IntValue();
    private IntValue y = new IntValue();
    private StringValue label = new StringValue();

    public LabeledRecord() : base(SerializedObject.ObjectKind.None, 0)
    {
        InitFields();
    }

    public LabeledRecord(Codes.ItemKind itemKind, int id, int xValue, string labelValue) : base(SerializedObject.ObjectKind.Labeled, id)
    {
        ItemKind = itemKind;
        X = xValue;
        Label = labelValue;
        InitFields();
    }

    private void InitFields()
    {
        FieldList section;
        section = CreateSection();
        section.Add(ref kind);
        section.Add(ref x);
        section.Add(ref y);
        section.Add(ref label);
    }

    public Codes.ItemKind ItemKind
    {
        get
        {
            return (Codes.ItemKind) kind.Number;
        }
        set
        {
            kind.Number = (int) value;
        }
    }

    public int X
    {
        get
        {
            return x.Number;
        }
        set
        {
            x.Number = value;
        }
    }

    public int Y
    {
        get
        {
            return y.Number;
        }
        set
        {
            y.Number = value;
        }
    }

    public string Label
    {
        get
        {
            return label.Text;
        }
        set
        {
            label.Text = value;
        }
    }

    public static LabeledRecord FromBytes(ref byte[] data, int offset)
    {
        return new LabeledRecord();
    }

    public override string ToString()
    {
        return string.Format(StringLookup.Get(16098), new object[] {Id.ToString(), ItemKind.ToString(), X.ToString(), Y.ToString(), Label});
    }
}
internal class ExtendedRecord : SerializedObject
{
    private IntValue kind = new IntValue();
    private IntValue width = new IntValue();
    private IntValue height = new IntValue();
    private StringValue name = new StringValue();
    private IntValue count = new IntValue();
    private IntValue size = new IntValue();
    private LongValue ticks = new LongValue();
    private IntValue flags = new IntValue();
    private IntValue index = new IntValue();

    public ExtendedRecord() : base(SerializedObject.ObjectKind.None, 0)
    {
        InitFields();
    }

    public ExtendedRecord(Codes.ItemKind itemKind, int id, int widthValue, string nameValue) : base(SerializedObject.ObjectKind.Extended, id)
    {
        ItemKind = itemKind;
        Width = widthValue;
        Name = nameValue;
        InitFields();
    }

    private void InitFields()
    {
        FieldList section;
        section = CreateSection();
        section.Add(ref kind);
        section.Add(ref width);
        section.Add(ref height);
        section.Add(ref name);
        section.Add(ref count);
        section.Add(ref size);
        section.Add(ref ticks);
        section.Add(ref flags);
        section.Add(ref index);
    }

    public Codes.ItemKind ItemKind
    {
        get
        {
            return (Codes.ItemKind) kind.Number;
        }
        set
        {
            kind.Number = (int) value;
        }
    }

    public int Width
    {
        get
        {
            return width.Number;
        }
        set
        {
            width.Number = value;
        }
    }

    public int Height
    {
        get
        {
            return height.Number;
        }
        set
        {
            height.Number = value;
        }
    }

    public string Name
    {
        get
        {
            return name.Text;
        }
        set
        {
            name.Text = value;
        }
    }

    public int Count
    {
        get
        {
            return count.Number;
        }
        set
        {
            count.Number = value;
        }
    }

    public int ItemSize
    {
        get
        {
            return size.Number;
        }
        set
        {
            size.Number = value;
        }
    }

    public long Ticks
    {
        get
        {
            return ticks.Integer;
        }
        set
        {
            ticks.Integer = value;
        }
    }

    public int Flags
    {
        get
        {
            return flags.Number;
        }
        set
        {
            flags.Number = value;
        }
    }

    public int Index
    {
        get
        {
            return index.Number;
        }
        set
        {
            index.Number = value;
        }
    }

    public static ExtendedRecord FromBytes(ref byte[] data, int offset)
    {
        return new ExtendedRecord();
    }

    public override string ToString()
    {
        string text;
        text = string.Format(StringLookup.Get(16015), new object[] {Id.ToString(), ItemKind.ToString(), Width.ToString(), Height.ToString()}) + StringLookup.Get(15946) + Name + StringLookup.Get(15946);
        System.DateTime time;
        time = new System.DateTime(Ticks);
        return text + string.Format(StringLookup.Get(15940), new object[] {Count.ToString(), ItemSize.ToString(), time.ToLocalTime().ToString(), Flags.ToString(), Index.ToString()});
    }
}
internal class DetailedRecord : SerializedObject
{
    private IntValue kind = new IntValue();
    private IntValue width = new IntValue();
    private IntValue category = new IntValue();
    private IntValue level = new IntValue();
    private IntValue count = new IntValue();
    private LongValue ticks = new LongValue();
    private IntValue flags = new IntValue();
    private StringValue title = new StringValue();
    private StringValue description = new StringValue();

    public DetailedRecord() : base(SerializedObject.ObjectKind.None, 0)
    {
        InitFields();
    }

    public DetailedRecord(int widthValue, int id, Codes.Stage stage, Codes.Phase phase) : base(SerializedObject.ObjectKind.Detailed, id)
    {
        Width = widthValue;
        Category = stage;
        Level = phase;
        InitFields();
    }

    private void InitFields()
    {
        FieldList section;
        section = CreateSection();
        section.Add(ref kind);
        section.Add(ref width);
        section.Add(ref category);
        section.Add(ref level);
        section.Add(ref count);
        section.Add(ref ticks);
        section.Add(ref flags);
        section.Add(ref title);
        section.Add(ref description);
    }

    public Codes.ItemKind ItemKind
    {
        get
        {
            return (Codes.ItemKind) kind.Number;
        }
        set
        {
            kind.Number = (int) value;
        }
    }

    public int Width
    {
        get
        {
            return width.Number;
        }
        set
        {
            width.Number = value;
        }
    }

    public Codes.Stage Category
    {
        get
        {
            return (Codes.Stage) category.Number;
        }
        set
        {
            category.Number = (int) value;
        }
    }

    public Codes.Phase Level
    {
        get
        {
            return (Codes.Phase) level.Number;
        }
        set
        {
            level.Number = (int) value;
        }
    }

    public int Count
    {
        get
        {
            return count.Number;
        }
        set
        {
            count.Number = value;
        }
    }

    public long Ticks
    {
        get
        {
            return ticks.Integer;
        }
        set
        {
            ticks.Integer = value;
        }
    }

    public int Flags
    {
        get
        {
            return flags.Number;
        }
        set
        {
            flags.Number = value;
        }
    }

    public string Title
    {
        get
        {
            return title.Text;
        }
        set
        {
            title.Text = value;
        }
    }

    public string Description
    {
        get
        {
            return description.Text;
        }
        set
        {
            description.Text = value;
        }
    }

    public static DetailedRecord FromBytes(ref byte[] data, int offset)
    {
        return new DetailedRecord();
    }

    public override string ToString()
    {
        string text;
        text = string.Format(StringLookup.Get(15876), new object[] {Id.ToString(), Width.ToString(), Category.ToString(), Level.ToString()}) + StringLookup.Get(15946);
        System.DateTime time;
        time = new System.DateTime(Ticks);
        return text + string.Format(StringLookup.Get(15796), new object[] {Count.ToString(), time.ToLocalTime().ToString(), Flags.ToString(), Title, Description});
    }
}
internal class RecordFile : System.ICloneable
{
    public delegate void ObjectLoadedHandler(object sender, SerializedObject record);
    public delegate void RecordBaseLoadedHandler(object sender, RecordBase record);
    public delegate void MessageLoadedHandler(object sender, EvvirenMessage message);

    public enum RecordType
    {
        Type0 = 0,
        Type1 = 1,
        Type2 = 2,
        Type3 = 3,
        Type4 = 4,
        Type5 = 5,
        Type6 = 6,
        Type7 = 7,
        Type8 = 8,
        Type9 = 9,
        Type10 = 10,
        Type11 = 11,
        Type12 = 12,
        Type13 = 13,
        Type14 = 14,
        Type15 = 15,
        Type16 = 16,
        Type17 = 17,
        Type18 = 18,
        Type19 = 19,
        Type20 = 20,
        UNKNOWN = 0,
        BREAK = 1,
        CALLBACK = 2,
        Object = 3,
        ObjectReply = 3,
        RESULT = 3,
        Message = 7,
        OTPDG_FILE_PERSONAL = 7,
        Entity = 9,
        EntityReply = 9,
        ReservationData = 9,
        CommandClass_Reservations = 9,
        ENTITY = 9,
        Header = 10,
        CommandClass_General_Events = 10,
        HEADER = 10,
        Item = 11,
        ERRCOMP = 11,
        CardAccess = 12,
        CommandClass_CardApplicationAccess = 12,
        CLIENT = 12,
        Record = 13,
        Notification = 13,
        ERR = 13,
        EventQueue = 14,
        NOTIFICATION = 14,
        Raw = 14,
        Node = 16,
        Chunk = 17,
        RawBlock = 18,
        State = 20,
    }

    public static event ObjectLoadedHandler ObjectLoaded;

    public static event RecordBaseLoadedHandler RecordBaseLoaded;

    public static event MessageLoadedHandler MessageLoaded;

    public object Clone()
    {
        return Load(Serialize());
    }

    private System.Collections.ArrayList sections = new System.Collections.ArrayList();
    private IntValue type = new IntValue();

    public RecordFile(RecordType recordType)
    {
        FieldList section;
        section = CreateSection();
        Type = recordType;
        section.Add(ref type);
    }

    public RecordType Type
    {
        get
        {
            return (RecordType) type.Number;
        }
        set
        {
            type.Number = (int) value;
        }
    }

    public static RecordFile Load(byte[] data)
    {
        System.IO.MemoryStream stream;
        System.IO.BinaryReader reader;
        stream = new System.IO.MemoryStream(data);
        reader = new System.IO.BinaryReader(stream);
        reader.ReadUInt32();
        uint typeCode;
        typeCode = IntValue.SwapEndian(reader.ReadUInt32());
        RecordFile result;
        result = null;
        RecordType recordType;
        recordType = (RecordType) (int) typeCode;
        switch (recordType)
        {
            case RecordType.Object:
                result = SerializedObject.Load(ref data, 8);
                break;
            case RecordType.Type6:
                result = RecordBase.ReadRecord(ref data, 8);
                break;
            case RecordType.Message:
                result = EvvirenMessage.Deserialize(ref data, 8);
                break;
            case RecordType.ReservationData:
                result = ReservationMessage.Deserialize(ref data, 8);
                break;
            case RecordType.Header:
                result = HeaderRecord.Read(ref data, 8);
                break;
            case RecordType.Item:
                result = VirtualSystemMessage.Deserialize(ref data, 8);
                break;
            case RecordType.CardAccess:
                result = CardAccessRecord.Read(ref data, 8);
                break;
            case RecordType.Record:
                result = Record.Deserialize(ref data, 8);
                break;
            case RecordType.EventQueue:
                result = EventQueueRecord.Read(ref data, 8);
                break;
            case RecordType.Type15:
                result = PolymorphicRecord.Deserialize(ref data, 8);
                break;
            case RecordType.Node:
                result = Node.Deserialize(ref data, 8);
                break;
            case RecordType.RawBlock:
                result = RawBlock.Load(ref data, 8);
                break;
            case RecordType.State:
                result = StateRecord.Load(ref data, 8);
                break;
        }
        if (result != null)
        {
            stream.Position = 0L;
            for (int index = 0; index < result.sections.Count; index++)
            {
                try
                {
                    ((FieldList) result.sections[index]).Read(ref reader);
                }
                catch (System.IO.EndOfStreamException)
                {
                }
                catch (System.Exception)
                {
                }
            }
            switch (recordType)
            {
                case RecordType.Object:
                    if (ObjectLoaded != null)
                    {
                        ObjectLoaded(null, (SerializedObject) result);
                    }
                    break;
                case RecordType.Type6:
                    if (RecordBaseLoaded != null)
                    {
                        RecordBaseLoaded(null, (RecordBase) result);
                    }
                    break;
                case RecordType.Message:
                    if (MessageLoaded != null)
                    {
                        MessageLoaded(null, (EvvirenMessage) result);
                    }
                    break;
            }
        }
        reader.Close();
        stream.Close();
        return result;
    }

    public virtual byte[] Serialize()
    {
        int size;
        size = 0;
        for (int index = 0; index < sections.Count; index++)
        {
            size += ((FieldList) sections[index]).ComputeSize();
        }
        byte[] buffer;
        buffer = new byte[size];
        System.IO.MemoryStream stream;
        System.IO.BinaryWriter writer;
        stream = new System.IO.MemoryStream(buffer);
        writer = new System.IO.BinaryWriter(stream);
        for (int index = 0; index < sections.Count; index++)
        {
            ((FieldList) sections[index]).Write(ref writer);
        }
        stream.Close();
        writer.Close();
        return buffer;
    }

    protected FieldList CreateSection()
    {
        FieldList section;
        section = new FieldList();
        sections.Add(section);
        return section;
    }
}
internal class CountedRecord : SerializedObject
{
    private IntValue kind = new IntValue();
    private IntValue count = new IntValue();

    public CountedRecord() : base(SerializedObject.ObjectKind.None, 0)
    {
        InitFields();
    }

    public CountedRecord(Codes.ItemKind itemKind, int id, int countValue) : base(SerializedObject.ObjectKind.Counted, id)
    {
        ItemKind = itemKind;
        Count = countValue;
        InitFields();
    }

    private void InitFields()
    {
        FieldList section;
        section = CreateSection();
        section.Add(ref kind);
        section.Add(ref count);
    }

    public Codes.ItemKind ItemKind
    {
        get
        {
            return (Codes.ItemKind) kind.Number;
        }
        set
        {
            kind.Number = (int) value;
        }
    }

    public int Count
    {
        get
        {
            return count.Number;
        }
        set
        {
            count.Number = value;
        }
    }

    public static CountedRecord FromBytes(ref byte[] data, int offset)
    {
        return new CountedRecord();
    }

    public override string ToString()
    {
        return string.Format(StringLookup.Get(15737), Id.ToString(), ItemKind.ToString(), Count.ToString());
    }
}
internal class KindRecord : SerializedObject
{
    private IntValue kind = new IntValue();

    public KindRecord() : base(SerializedObject.ObjectKind.None, 0)
    {
        CreateSection().Add(ref kind);
    }

    public KindRecord(Codes.ItemKind itemKind, int id) : base(SerializedObject.ObjectKind.Kind, id)
    {
        ItemKind = itemKind;
        CreateSection().Add(ref kind);
    }

    public Codes.ItemKind ItemKind
    {
        get
        {
            return (Codes.ItemKind) kind.Number;
        }
        set
        {
            kind.Number = (int) value;
        }
    }

    public static KindRecord FromBytes(ref byte[] data, int offset)
    {
        KindRecord result;
        result = null;
        System.IO.MemoryStream stream;
        System.IO.BinaryReader reader;
        stream = new System.IO.MemoryStream(data);
        reader = new System.IO.BinaryReader(stream);
        stream.Position = offset;
        reader.ReadUInt32();
        uint kindValue;
        kindValue = IntValue.SwapEndian(reader.ReadUInt32());
        stream.Position -= 4L;
        if (kindValue >= 1u && kindValue <= 16u)
        {
            result = ExtendedKindRecord.ReadFrom(ref reader);
        }
        stream.Close();
        reader.Close();
        return result;
    }

    public override string ToString()
    {
        return string.Format(StringLookup.Get(15678), Id.ToString(), ItemKind.ToString());
    }
}
internal class ExtendedKindRecord : KindRecord
{
    private IntValue primaryKind = new IntValue();
    private IntValue width = new IntValue();
    private IntValue height = new IntValue();
    private IntValue depth = new IntValue();

    public ExtendedKindRecord(Codes.ItemKind itemKind, int id, int value) : base(itemKind, id)
    {
        FieldList section;
        section = CreateSection();
        section.Add(ref primaryKind);
        section.Add(ref width);
        section.Add(ref height);
        section.Add(ref depth);
        Width = value;
    }

    public Codes.ItemKind PrimaryKind
    {
        get
        {
            return (Codes.ItemKind) primaryKind.Number;
        }
        set
        {
            primaryKind.Number = (int) value;
        }
    }

    public int Width
    {
        get
        {
            return width.Number;
        }
        set
        {
            width.Number = value;
        }
    }

    public int Height
    {
        get
        {
            return height.Number;
        }
        set
        {
            height.Number = value;
        }
    }

    public int Depth
    {
        get
        {
            return depth.Number;
        }
        set
        {
            depth.Number = value;
        }
    }

    public static ExtendedKindRecord ReadFrom(ref System.IO.BinaryReader reader)
    {
        int kindValue;
        int id;
        int value;
        kindValue = IntValue.SwapEndian(reader.ReadInt32());
        id = IntValue.SwapEndian(reader.ReadInt32());
        value = IntValue.SwapEndian(reader.ReadInt32());
        return new ExtendedKindRecord((Codes.ItemKind) kindValue, id, value);
    }

    public override string ToString()
    {
        return string.Format(StringLookup.Get(15630), new object[] {Id.ToString(), Width.ToString(), Height.ToString(), Depth.ToString()});
    }
}
internal class SimpleKindRecord : SerializedObject
{
    private IntValue kind = new IntValue();

    public SimpleKindRecord() : base(SerializedObject.ObjectKind.None, 0)
    {
        CreateSection().Add(ref kind);
    }

    public SimpleKindRecord(Codes.ItemKind itemKind, int id) : base(SerializedObject.ObjectKind.SimpleKind, id)
    {
        ItemKind = itemKind;
        CreateSection().Add(ref kind);
    }

    public Codes.ItemKind ItemKind
    {
        get
        {
            return (Codes.ItemKind) kind.Number;
        }
        set
        {
            kind.Number = (int) value;
        }
    }

    public static SimpleKindRecord FromBytes(ref byte[] data, int offset)
    {
        SimpleKindRecord result;
        result = null;
        System.IO.MemoryStream stream;
        System.IO.BinaryReader reader;
        stream = new System.IO.MemoryStream(data);
        reader = new System.IO.BinaryReader(stream);
        stream.Position = offset;
        reader.ReadUInt32();
        uint kindValue;
        kindValue = IntValue.SwapEndian(reader.ReadUInt32());
        stream.Position -= 4L;
        if (kindValue >= 1u && kindValue <= 16u)
        {
            result = TypedRecord.ReadFrom(ref reader);
        }
        stream.Close();
        reader.Close();
        return result;
    }

    public override string ToString()
    {
        return string.Format(StringLookup.Get(15546), Id.ToString(), ItemKind.ToString());
    }
}
