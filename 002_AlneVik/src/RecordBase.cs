using System;
using System.IO;

class RecordBase : RecordFile
{
    public enum RecordKind
    {
        None = 0,
        AlarmEvent = 1,
        Status = 2,
        Result = 3,
        Contact = 4,
    }

    // private vars
    private IntValue mKind = new IntValue();
    private IntValue mFirstId = new IntValue();
    private IntValue mSecondId = new IntValue();

    public RecordBase(RecordKind pKind, int pFirstId, int pSecondId)
        : base(RecordFile.RecordType.Type6)
    {
        FieldList fields = this.CreateSection();
        this.Kind = pKind;
        this.FirstId = pFirstId;
        this.SecondId = pSecondId;
        fields.Add(ref mKind);
        fields.Add(ref mFirstId);
        fields.Add(ref mSecondId);
    }

    // public properties
    public RecordKind Kind
    {
        get { return (RecordKind)this.mKind.Number; }
        set { this.mKind.Number = (int)value; }
    }
    public int FirstId
    {
        get { return this.mFirstId.Number; }
        set { this.mFirstId.Number = value; }
    }
    public int SecondId
    {
        get { return this.mSecondId.Number; }
        set { this.mSecondId.Number = value; }
    }

    public static RecordBase ReadRecord(ref byte[] pData, int start)
    {
        BinaryReader paramBinaryReader = new BinaryReader(new MemoryStream(pData));
        paramBinaryReader.BaseStream.Position = start + 4;
        RecordKind kind = (RecordKind)IntValue.SwapEndian(paramBinaryReader.ReadInt32());
        paramBinaryReader.Close();
        switch (kind)
        {
            case RecordKind.AlarmEvent:
                return AlarmEventRecord.FromBytes(ref pData, start);
            case RecordKind.Status:
                return StatusRecord.FromBytes(ref pData, start);
            case RecordKind.Result:
                return ResultRecord.FromBytes(ref pData, start);
            case RecordKind.Contact:
                return new ContactRecord(0, 0);
            default:
                return null;
        }
    }
}

class ContactRecord : RecordBase
{
    // private vars
    private IntValue mIndex = new IntValue();
    private StringValue mLabel = new StringValue();
    private StringValue mTag = new StringValue();
    private StringValue mNote = new StringValue();
    private StringValue mTitle = new StringValue();
    private StringValue mSource = new StringValue();
    private StringValue mTarget = new StringValue();
    private StringValue mComment = new StringValue();

    public ContactRecord(int pFirstId, int pSecondId)
        : base(RecordBase.RecordKind.Contact, pFirstId, pSecondId)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref mIndex);
        fields.Add(ref mLabel);
        fields.Add(ref mTag);
        fields.Add(ref mNote);
        fields.Add(ref mTitle);
        fields.Add(ref mSource);
        fields.Add(ref mTarget);
        fields.Add(ref mComment);
    }

    // public properties
    public int Index
    {
        get { return this.mIndex.Number; }
        set { this.mIndex.Number = value; }
    }
    public string Label
    {
        get { return this.mLabel.Text; }
        set { this.mLabel.Text = value; }
    }
    public string Tag
    {
        get { return this.mTag.Text; }
        set { this.mTag.Text = value; }
    }
    public string Note
    {
        get { return this.mNote.Text; }
        set { this.mNote.Text = value; }
    }
    public string Title
    {
        get { return this.mTitle.Text; }
        set { this.mTitle.Text = value; }
    }
    public string Source
    {
        get { return this.mSource.Text; }
        set { this.mSource.Text = value; }
    }
    public string Target
    {
        get { return this.mTarget.Text; }
        set { this.mTarget.Text = value; }
    }
    public string Comment
    {
        get { return this.mComment.Text; }
        set { this.mComment.Text = value; }
    }
}
