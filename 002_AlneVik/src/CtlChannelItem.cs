/*
 * Represents one control channel of a unit, filled once from a CtlChannelItemRecord, with a
 * visibility bitmask. Each VisibleTo value selects one bit by its numeric value: MakeVisibleTo
 * sets it, HideFrom clears it, and IsVisibleTo tests it. All three act on this object only.
 */
using System;
using AlneVik;

internal class CtlChannelItem : IEvvirenCtlChannelItem
{
    private EvvirenUnitControl api;
    private string name;
    private int unitId;
    private int ctlChannelId;
    private int visibilityFlags;

    internal CtlChannelItem(EvvirenUnitControl api, CtlChannelItemRecord apiQt)
    {
        Name = apiQt.Name;
        UnitID = apiQt.UnitId;
        CtlChannelId = apiQt.ObjectId;
        this.api = api;
        VisibilityFlags = apiQt.GetFlags();
    }

    public void MakeVisibleTo(VisibleTo visible)
    { 
        // Example: with flags 1 and a VisibleTo of value 2, the result is 1 | (1 << 2) = 5, and
        // calling again leaves 5. Values of 32 or more wrap, since C# masks int shift counts to
        // five bits.
        VisibilityFlags = VisibilityFlags | (1 << (short)visible); 
    }

    public void HideFrom(VisibleTo visible)
    { 
        // Example: 5 & ~4 = 1. Hiding a bit that is not set leaves the flags unchanged.
        VisibilityFlags = VisibilityFlags & ~(1 << (short)visible);
    }

    public bool IsVisibleTo(VisibleTo visible)
    { 
        return ((VisibilityFlags & (1 << (short)visible)) != 0);
    }

    /// <summary>
    /// Namnet på Kontroll Kanalen
    /// </summary>
    public string Name
    {
        get
        {
            return name;
        }
        set
        {
            name = value;
        }
    }

    /// <summary>
    /// Unit Id för kontroll kanalen
    /// </summary>
    public int UnitID
    {
        get
        {
            return unitId;
        }
        set
        {
            unitId = value;
        }
    }

    /// <summary>
    /// Kontroll Kanal id
    /// </summary>
    public int CtlChannelId
    {
        get
        {
            return ctlChannelId;
        }
        set
        {
            ctlChannelId = value;
        }
    }

    public int VisibilityFlags
    {
        get
        {
            return visibilityFlags;
        }
        // The setter is private, so outside code changes visibility only through MakeVisibleTo and
        // HideFrom.
        private set
        {
            visibilityFlags = value;
        }
    }

    public override string ToString()
    {
        return String.Format("Control Channel id: {0}, Name: {1}", CtlChannelId, Name);
    }
}
