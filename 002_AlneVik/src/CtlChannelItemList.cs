/*
 * Collects the control channel items for one request. OnCtlChannelItemEvent keeps ItemRecords of
 * form CtlChannel whose RequestId equals the stored unitId and wraps each in a CtlChannelItem
 * sharing the api.
 */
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

    internal void OnCtlChannelItemEvent(object sender, ItemRecord type)
    {
        // Despite its name, this local holds the record's RequestId, which is compared against the
        // id given at construction.
        int unitId = type.RequestId;
        if (type.Form == ItemRecord.ItemForm.CtlChannel)
        {
            if (unitId == this.unitId)
            {
                CtlChannelItemRecord apiCc = type as CtlChannelItemRecord;
                IEvvirenCtlChannelItem gagt = new CtlChannelItem(api, apiCc);
                Add(gagt);
            }
        }
    }
}
