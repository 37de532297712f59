/*
 * Represents one item of a unit, copied from a UnitItemRecord. It returns the unit's access group
 * items and control channel items by passing this item's UnitID to the api stored at construction.
 * Every call goes back to the api, so nothing is cached here.
 */
using System;
using AlneVik;

internal class UnitItem : IEvvirenUnitItem
{
    private EvvirenUnitControl api;
    private int itemCode;
    private string name;
    private int unitId;

    internal UnitItem(EvvirenUnitControl api, UnitItemRecord apiItem)
    {
        Name = apiItem.Name;
        UnitID = apiItem.UnitId;
        // ObjectId becomes ItemCode, which is kept apart from UnitID; only UnitID is used by the
        // lookup methods.
        ItemCode = apiItem.ObjectId;
        this.api = api;
    }

    /// <summary>
    /// Unit identifierare i api:n
    /// </summary>
    public int ItemCode
    {
        get
        {
            return itemCode;
        }
        set
        {
            itemCode = value;
        }
    }

    /// <summary>
    /// Namnet i unitet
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
    /// Unit id på Unitet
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

    public override string ToString()
    {
        return String.Format("Unit id: {0}, Name: {1}", UnitID, Name);
    }

    /// <summary>
    /// Returnera alla access grupper
    /// </summary>
    /// <returns></returns>
    public System.Collections.Generic.IList<IEvvirenAccessGroupItem> GetAllAccessGroupItems()
    {
        return api.GetAllAccessGroupItems(UnitID);
    }

    /// <summary>
    /// Returnera all kontroll kanaler
    /// </summary>
    /// <returns></returns>
    public System.Collections.Generic.IList<IEvvirenCtlChannelItem> GetAllControlChannelItems()
    {
        return api.GetAllControlChannelItems(UnitID);
    }

    public System.Collections.Generic.IList<IEvvirenCtlChannelItem> GetControlChannelItems(VisibleTo visible)
    {
        // Filtering by visibility is left to the api; the VisibleTo value is passed through
        // unchanged.
        return api.GetControlChannelItems(UnitID, visible);
    }
}
