using System;

internal class MediaRecord : Entity
{
    private StringValue titleField = new StringValue();
    private StringValue artistField = new StringValue();
    private StringValue albumField = new StringValue();
    private IntValue lengthField = new IntValue();
    private IntValue bitrateField = new IntValue();
    private IntValue channelField = new IntValue();
    private IntValue formatField = new IntValue();
    private StringValue pathField = new StringValue();
    private StringValue urlField = new StringValue();

    public MediaRecord(Int32 size) :
        base(EntityKind.Media)
    {
        FieldList fields = this.CreateSection();
        fields.Add(ref this.titleField);
        fields.Add(ref this.artistField);
        fields.Add(ref this.albumField);
        fields.Add(ref this.lengthField);
        fields.Add(ref this.bitrateField);
        fields.Add(ref this.channelField);
        fields.Add(ref this.formatField);
        fields.Add(ref this.pathField);
        fields.Add(ref this.urlField);
        this.Size = size;
    }

    public String Title
    {
        get { return this.titleField.Text; }
        set { this.titleField.Text = value; }
    }

    public String Artist
    {
        get { return this.artistField.Text; }
        set { this.artistField.Text = value; }
    }

    public String Album
    {
        get { return this.albumField.Text; }
        set { this.albumField.Text = value; }
    }

    public Int32 Length
    {
        get { return this.lengthField.Number; }
        set { this.lengthField.Number = value; }
    }

    public Int32 Bitrate
    {
        get { return this.bitrateField.Number; }
        set { this.bitrateField.Number = value; }
    }

    public Int32 Channel
    {
        get { return this.channelField.Number; }
        set { this.channelField.Number = value; }
    }

    public MediaKind Format
    {
        get { return (MediaKind)this.formatField.Number; }
        set { this.formatField.Number = (Int32)value; }
    }

    public String Path
    {
        get { return this.pathField.Text; }
        set { this.pathField.Text = value; }
    }

    public String Url
    {
        get { return this.urlField.Text; }
        set { this.urlField.Text = value; }
    }

    public static MediaRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new MediaRecord(0);
    }

    public enum MediaKind : int
    {
        Audio = 0,
        Video = 1,
        Image = 2,
        Document = 3,
        Add = 1,
        ModAtID = 2,
        DelAtID = 3,
    }
}
