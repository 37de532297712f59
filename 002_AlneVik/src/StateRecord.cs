using System;

internal class StateRecord : RecordFile
{
    private IntValue idField = new IntValue();
    private IntValue stateField = new IntValue();
    private IntValue modeField = new IntValue();
    private IntValue countField = new IntValue();
    private LongValue startField = new LongValue();
    private LongValue endField = new LongValue();
    private IntValue flagsField = new IntValue();

    public StateRecord() : base(RecordType.State)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref idField);
        fields.Add(ref stateField);
        fields.Add(ref modeField);
        fields.Add(ref countField);
        fields.Add(ref startField);
        fields.Add(ref endField);
        fields.Add(ref flagsField);
    }

    public int Id
    {
        get { return idField.Number; }
        set { idField.Number = value; }
    }

    public RecordState State
    {
        get { return (RecordState)stateField.Number; }
        set { stateField.Number = (int)value; }
    }

    public RecordMode Mode
    {
        get { return (RecordMode)modeField.Number; }
        set { modeField.Number = (int)value; }
    }

    public int Count
    {
        get { return countField.Number; }
        set { countField.Number = value; }
    }

    public DateTime Start
    {
        get { return new DateTime(startField.Integer, DateTimeKind.Local); }
        set { startField.Integer = value.Ticks; }
    }

    public DateTime End
    {
        get { return new DateTime(endField.Integer, DateTimeKind.Local); }
        set { endField.Integer = value.Ticks; }
    }

    public int Flags
    {
        get { return flagsField.Number; }
        set { flagsField.Number = value; }
    }

    public static StateRecord Load(ref byte[] data, int offset)
    {
        return new StateRecord();
    }

    public enum RecordState : int
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }

    public enum RecordMode : int
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
    }
}
