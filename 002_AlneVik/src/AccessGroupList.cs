using System.Collections.Generic;
using AlneVik;

internal class AccessGroupList : List<IEvvirenAccessGroup>
{
    private int unitId;

    internal AccessGroupList(int unitId)
    {
        this.unitId = unitId;
    }

    internal void OnAccessGroupEvent(object sender, ItemRecord item)
    {
        if (item.Size == unitId) // if the unit id is the same as unit we're showing access groups for!
        {
            EvvirenAccessGroup accessGroup = new EvvirenAccessGroup(item);
            Add(accessGroup);
        }
    }
}
