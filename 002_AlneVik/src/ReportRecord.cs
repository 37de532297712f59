using System;
using System.Text.RegularExpressions;

internal class ReportRecord : Entity
{
    private StringValue titleField = new StringValue();
    private StringValue subtitleField = new StringValue();
    private StringValue summaryField = new StringValue();
    private StringValue footerField = new StringValue();
    private LongValue createdField = new LongValue();
    private LongValue updatedField = new LongValue();
    private IntValue scoreField = new IntValue();
    private IntValue rankField = new IntValue();
    private IntValue countField = new IntValue();
    private IntValue totalField = new IntValue();
    private IntValue pageField = new IntValue();
    private IntValue kindField = new IntValue();
    private StringValue bodyField = new StringValue();
    private StringValue authorField = new StringValue();
    private StringValue tagField = new StringValue();
    private IntValue revisionField = new IntValue();

    public ReportRecord(Int32 size) :
        base(EntityKind.Report)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref this.titleField);
        fields.Add(ref this.subtitleField);
        fields.Add(ref this.summaryField);
        fields.Add(ref this.footerField);
        fields.Add(ref this.createdField);
        fields.Add(ref this.updatedField);
        fields.Add(ref this.scoreField);
        fields.Add(ref this.rankField);
        fields.Add(ref this.countField);
        fields.Add(ref this.totalField);
        fields.Add(ref this.pageField);
        fields.Add(ref this.kindField);
        fields.Add(ref this.bodyField);
        fields.Add(ref this.authorField);
        fields.Add(ref this.tagField);
        fields.Add(ref this.revisionField);
        this.Size = size;
    }

    public Boolean IsValidCode(String code)
    {
        if (code.Length != 4 && code.Length != 16 && code.Length != 8)
        {
            return false;
        }

        Regex pattern = new Regex(StringLookup.Get(13717));
        return pattern.IsMatch(code);
    }

    public String Title
    {
        get { return this.titleField.Text; }
        set { this.titleField.Text = value; }
    }

    public String Subtitle
    {
        get { return this.subtitleField.Text; }
        set { this.subtitleField.Text = value; }
    }

    public String Summary
    {
        get { return this.summaryField.Text; }
        set { this.summaryField.Text = value; }
    }

    public String Footer
    {
        get { return this.footerField.Text; }
        set { this.footerField.Text = value; }
    }

    public DateTime Created
    {
        get { return new DateTime(this.createdField.Integer, DateTimeKind.Local); }
        set { this.createdField.Integer = value.Ticks; }
    }

    public DateTime Updated
    {
        get { return new DateTime(this.updatedField.Integer, DateTimeKind.Local); }
        set { this.updatedField.Integer = value.Ticks; }
    }

    public Int32 Score
    {
        get { return this.scoreField.Number; }
        set { this.scoreField.Number = value; }
    }

    public Int32 Rank
    {
        get { return this.rankField.Number; }
        set { this.rankField.Number = value; }
    }

    public Int32 Count
    {
        get { return this.countField.Number; }
        set { this.countField.Number = value; }
    }

    public Int32 Total
    {
        get { return this.totalField.Number; }
        set { this.totalField.Number = value; }
    }

    public Int32 Page
    {
        get { return this.pageField.Number; }
        set { this.pageField.Number = value; }
    }

    public ReportKind Kind15
    {
        get { return (ReportKind)this.kindField.Number; }
        set { this.kindField.Number = (Int32)value; }
    }

    public String Body
    {
        get { return this.bodyField.Text; }
        set { this.bodyField.Text = value; }
    }

    public String Author
    {
        get { return this.authorField.Text; }
        set { this.authorField.Text = value; }
    }

    public String Tag
    {
        get { return this.tagField.Text; }
        set { this.tagField.Text = value; }
    }

    public Int32 Revision
    {
        get { return this.revisionField.Number; }
        set { this.revisionField.Number = value; }
    }

    public static ReportRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new ReportRecord(0);
    }

    public enum ReportKind : int
    {
        Unset = 0,
        Low = 1,
        Medium = 2,
        High = 3,
        Critical = 4,
        Archived = 5,
        Deleted = 6,
    }
}
