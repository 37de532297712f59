internal class ModeEntry : SerializedObject
{
    private IntValue modeField = new IntValue();
    private IntValue valueField = new IntValue();
    private IntValue countField = new IntValue();

    public ModeEntry() : base(ObjectKind.ModeEntry, 0)
    {
        FieldList fields = this.CreateSection();
        Mode = ModeKind.Value0;
        fields.Add(ref modeField);
        fields.Add(ref valueField);
        fields.Add(ref countField);
    }

    public ModeEntry(ModeKind mode, int id) : base(ObjectKind.ModeEntry, id)
    {
        FieldList fields = this.CreateSection();
        Mode = mode;
        fields.Add(ref modeField);
        fields.Add(ref valueField);
        fields.Add(ref countField);
    }

    public static ModeEntry FromBytes(ref byte[] data, int offset)
    {
        return new ModeEntry();
    }

    public override string ToString()
    {
        return string.Format(StringLookup.Get(12930), new object[] { Mode.ToString(), Id.ToString(), Count.ToString(), Value.ToString() });
    }

    public ModeKind Mode
    {
        get { return (ModeKind)modeField.Number; }
        set { modeField.Number = (int)value; }
    }

    public int Value
    {
        get
        {
            ModeKind mode = Mode;
            if (mode >= ModeKind.Value2 && mode <= ModeKind.Value4)
            {
                return 0;
            }
            return valueField.Number;
        }
        set { valueField.Number = value; }
    }

    public int Count
    {
        get { return countField.Number; }
        set { countField.Number = value; }
    }

    public int Extent
    {
        get
        {
            ModeKind mode = Mode;
            if (mode >= ModeKind.Value2 && mode <= ModeKind.Value4)
            {
                return 0;
            }
            return valueField.Number;
        }
        set { valueField.Number = value; }
    }

    public enum ModeKind : int
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Error = 0,
        Success = 1,
        Aborted = 3,
        Idle = 4,
        Warning = 6,
    }
}
