/*
 * Collects the unit items for one request. OnUnitItemEvent keeps ItemRecords of form Unit whose
 * RequestId equals the stored unitId and wraps each in a UnitItem sharing the api.
 */
using System.Collections.Generic;
using AlneVik;

internal class UnitItemList : List<IEvvirenUnitItem>
{
    private int unitId;
    private EvvirenUnitControl api;

    internal UnitItemList(EvvirenUnitControl api, int unitId)
    {
        this.unitId = unitId;
        this.api = api;
    }

    internal void OnUnitItemEvent(object sender, ItemRecord type)
    {
        int unitId = type.RequestId;
        if (type.Form == ItemRecord.ItemForm.Unit)
        {
            if (unitId == this.unitId)
            {
                UnitItemRecord apiQt = type as UnitItemRecord;
                UnitItem newItem = new UnitItem(api, apiQt);
                Add(newItem);
            }
        }
    }
}
