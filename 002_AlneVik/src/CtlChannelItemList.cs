using System.Collections.Generic;
using AlneVik;

internal class CtlChannelItemList : List<IEvvirenCtlChannelItem>
{
    private int unitId;
    private EvvirenUnitControl api;

    internal CtlChannelItemList(EvvirenUnitControl api, int unitId)
    {
        this.unitId = unitId;
        this.api = api;
    }

    internal void OnCtlChannelItemEvent(object sender, ShapeRecord type)
    {
        int unitId = type.Count;
        if (type.Form == ShapeRecord.ShapeKind.Flag)
        {
            if (unitId == this.unitId)
            {
                FlagShape apiCc = type as FlagShape;
                IEvvirenCtlChannelItem gagt = new CtlChannelItem(api, apiCc);
                Add(gagt);
            }
        }
    }
}
