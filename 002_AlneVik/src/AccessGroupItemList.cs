/*
 * Gathers the access group items for one request. OnAccessGroupItemEvent has an event-handler
 * signature, wraps each matching record in an EvvirenAccessGroupItem, and appends it, sharing the
 * api passed at construction.
 */
using System.Collections.Generic;
using AlneVik;

internal class AccessGroupItemList : List<IEvvirenAccessGroupItem>
{
    private int unitId;
    private EvvirenUnitControl api;

	internal AccessGroupItemList(EvvirenUnitControl api, int unitId)
	{
        this.unitId = unitId;
		this.api = api;
	}

	internal void OnAccessGroupItemEvent(object sender, ItemRecord type)
    {
        // The record's RequestId is compared against the stored unitId. Records of another form or
        // id are ignored.
        int unitId = type.RequestId;
        if (type.Form == ItemRecord.ItemForm.AccessGroup)
        {
            if (unitId == this.unitId)
            {
                AccessGroupItemRecord apiAagt = type as AccessGroupItemRecord;
                IEvvirenAccessGroupItem gagt = new EvvirenAccessGroupItem(api, apiAagt);
                Add(gagt);
            }
        }
	}
}
