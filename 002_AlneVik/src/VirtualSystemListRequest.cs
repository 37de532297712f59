/*
 * Holds a list request: a VirtualSystemMessage of kind ListRequest that adds a list type number
 * and name and value strings after the base section of kind, size and count.
 * VirtualSystemMessage.Deserialize reaches FromBytes here when the header kind is ListRequest.
 */
using System;

internal class VirtualSystemListRequest : VirtualSystemMessage
{
    private IntValue listTypeField = new IntValue();
    private StringValue nameField = new StringValue();
    private StringValue valueField = new StringValue();

    public VirtualSystemListRequest(Int32 listType) :
        base(MessageKind.ListRequest)
    {
        // MessageKind here resolves to the inherited VirtualSystemMessage.MessageKind. ListType is
        // set after the fields are added, and Name and Value keep their initial state.
        FieldList fields = this.CreateSection();
        fields.Add(ref this.listTypeField);
        fields.Add(ref this.nameField);
        fields.Add(ref this.valueField);
        this.ListType = listType;
    }

    public Int32 ListType
    {
        get { return this.listTypeField.Number; }
        set { this.listTypeField.Number = value; }
    }

    public String Name
    {
        get { return this.nameField.Text; }
        set { this.nameField.Text = value; }
    }

    public String Value
    {
        get { return this.valueField.Text; }
        set { this.valueField.Text = value; }
    }

    public static VirtualSystemListRequest FromBytes(ref Byte[] data, Int32 offset)
    {
        return new VirtualSystemListRequest(0);
    }
}
