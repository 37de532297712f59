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

    internal void OnUnitItemEvent(object sender, ShapeRecord type)
    {
        int unitId = type.Count;
        if (type.Form == ShapeRecord.ShapeKind.Line)
        {
            if (unitId == this.unitId)
            {
                LineShape apiQt = type as LineShape;
                UnitItem newItem = new UnitItem(api, apiQt);
                Add(newItem);
            }
        }
    }
}
