/*
 * Collects the access groups for one request. OnAccessGroupEvent wraps each AccessGroupRecord
 * whose Size equals the id given at construction in an EvvirenAccessGroup and appends it; other
 * records are dropped.
 */
using System.Collections.Generic;
using AlneVik;

internal class AccessGroupList : List<IEvvirenAccessGroup>
{
    private int requestId;

    internal AccessGroupList(int requestId)
    {
        this.requestId = requestId;
    }

    internal void OnAccessGroupEvent(object sender, AccessGroupRecord item)
    {
        if (item.Size == requestId) // an access group sent for our request
        {
            EvvirenAccessGroup accessGroup = new EvvirenAccessGroup(item);
            Add(accessGroup);
        }
    }
}
