using System;
using System.IO;
using System.Text;

internal class ItemRecord : Record
{
    private IntValue formField = new IntValue();

    public ItemRecord(ItemForm form, Int32 unitId, Int32 objectId, String name) :
        base(RecordKind.Status)
    {
        FieldList fields = this.CreateSection();
        this.Form = form;
        fields.Add(ref this.formField);
        this.UnitId = unitId;
        this.ObjectId = objectId;
        this.Name = name;
    }

    public ItemForm Form
    {
        get { return (ItemForm)this.formField.Number; }
        set { this.formField.Number = (Int32)value; }
    }

    public static ItemRecord FromBytes(ref Byte[] data, Int32 offset)
    {
        BinaryReader reader = new BinaryReader(new MemoryStream(data), Encoding.BigEndianUnicode);
        reader.BaseStream.Position = offset + 4;
        ItemForm form = (ItemForm)IntValue.SwapEndian(reader.ReadInt32());
        reader.Close();

        switch (form)
        {
            case ItemForm.Unit:
                return new UnitItemRecord(0, 0, null);
            case ItemForm.CtlChannel:
                return new CtlChannelItemRecord(0, 0, null);
            case ItemForm.AccessGroup:
                return new AccessGroupItemRecord(0, 0, null);
            default:
                return null;
        }
    }

    public enum ItemForm : int
    {
        Unknown = 0,
        Unit = 1,
        CtlChannel = 2,
        AccessGroup = 3,
    }
}

internal class UnitItemRecord : ItemRecord
{
    public UnitItemRecord(Int32 unitId, Int32 objectId, String name) :
        base(ItemForm.Unit, unitId, objectId, name)
    {
    }
}

internal class CtlChannelItemRecord : ItemRecord
{
    private IntValue flagsField = new IntValue();

    public CtlChannelItemRecord(Int32 unitId, Int32 objectId, String name) :
        base(ItemForm.CtlChannel, unitId, objectId, name)
    {
        this.CreateSection().Add(ref this.flagsField);
    }

    public Int32 GetFlags()
    {
        return this.flagsField.Number;
    }

    public void SetFlags(Int32 flags)
    {
        this.flagsField.Number = flags;
    }
}

internal class AccessGroupItemRecord : ItemRecord
{
    public AccessGroupItemRecord(Int32 unitId, Int32 objectId, String name) :
        base(ItemForm.AccessGroup, unitId, objectId, name)
    {
    }
}
