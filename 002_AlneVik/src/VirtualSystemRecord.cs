/*
 * Holds a virtual-system event: a VirtualSystemMessage of kind Event that adds source, event type,
 * code, name, two boolean switches, a message and a detail string. The base section of kind, size
 * and count is created first, and these eight fields follow it. Enum properties cast stored
 * integers to the nested EventSource and MessageType enums. VirtualSystemMessage.Deserialize
 * reaches FromBytes here for the Event kind.
 */
using System;

internal class VirtualSystemRecord : VirtualSystemMessage
{
    private IntValue sourceField = new IntValue();
    private IntValue eventKindField = new IntValue();
    private IntValue codeField = new IntValue();
    private StringValue nameField = new StringValue();
    private BoolValue enabledField = new BoolValue();
    private BoolValue repeatField = new BoolValue();
    private StringValue messageField = new StringValue();
    private StringValue detailField = new StringValue();

    public VirtualSystemRecord(Int32 size, EventSource source) :
        base(MessageKind.Event)
    {
        // The size argument goes to the inherited Size field in the base section, not to this
        // section. Only Source and Size are set here, and the other six fields keep their initial
        // state.
        FieldList fields = this.CreateSection();
        fields.Add(ref this.sourceField);
        fields.Add(ref this.eventKindField);
        fields.Add(ref this.codeField);
        fields.Add(ref this.nameField);
        fields.Add(ref this.enabledField);
        fields.Add(ref this.repeatField);
        fields.Add(ref this.messageField);
        fields.Add(ref this.detailField);
        this.Source = source;
        this.Size = size;
    }

    public EventSource Source
    {
        get { return (EventSource)this.sourceField.Number; }
        set { this.sourceField.Number = (Int32)value; }
    }

    public MessageType EventKind
    {
        // This uses the nested MessageType, which classifies the event, while the inherited
        // MessageKind identifies the message itself. The cast is unchecked, so numbers beyond 8
        // come back unnamed.
        get { return (MessageType)this.eventKindField.Number; }
        set { this.eventKindField.Number = (Int32)value; }
    }

    public Int32 Code
    {
        get { return this.codeField.Number; }
        set { this.codeField.Number = value; }
    }

    public String Name
    {
        get { return this.nameField.Text; }
        set { this.nameField.Text = value; }
    }

    public Boolean Enabled
    {
        // Reads the Flag of a BoolValue. Enabled and Repeat are independent fields, each added in
        // its own section slot.
        get { return this.enabledField.Flag; }
        set { this.enabledField.Flag = value; }
    }

    public Boolean Repeat
    {
        get { return this.repeatField.Flag; }
        set { this.repeatField.Flag = value; }
    }

    public String Message
    {
        get { return this.messageField.Text; }
        set { this.messageField.Text = value; }
    }

    public String Detail
    {
        get { return this.detailField.Text; }
        set { this.detailField.Text = value; }
    }

    public static VirtualSystemRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        return new VirtualSystemRecord(0, EventSource.Manual);
    }

    public enum MessageType : int
    {
        Created = 0,
        Updated = 1,
        Deleted = 2,
        VirtualSystemMessageType_InputsDefinitions = 3,
        VirtualSystemMessageType_EventsDefinitions = 4,
        VirtualSystemMessageType_InputStatus = 5,
        VirtualSystemMessageType_SendEvent = 6,
        VirtualSystemMessageType_DeleteInput = 7,
        VirtualSystemMessageType_DeleteEvent = 8,
    }

    public enum EventSource : int
    {
        /// <summary>
        /// Manual, value 0, is the source that FromBytes gives new instances.
        /// </summary>
        Manual = 0,
        Timer = 1,
        Remote = 2,
        Sensor = 3,
        Other = 4,
    }
}
