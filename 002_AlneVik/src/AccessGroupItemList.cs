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

	internal void OnAccessGroupItemEvent(object sender, ShapeRecord type)
    {
        int unitId = type.Count;
        if (type.Form == ShapeRecord.ShapeKind.Arc)
        {
            if (unitId == this.unitId)
            {
                ArcShape apiAagt = type as ArcShape;
                IEvvirenAccessGroupItem gagt = new EvvirenAccessGroupItem(api, apiAagt);
                Add(gagt);
            }
        }
	}
}
