/*
 * Collects the units for one request. Records are kept when their Kind is Unit and their RequestId
 * equals the stored unitId, and each is wrapped in a Unit sharing the api.
 */
using System.Collections.Generic;
using AlneVik;

internal class UnitList : List<IEvvirenUnit>
{
    private int unitId;
    private EvvirenUnitControl api;

    internal UnitList(EvvirenUnitControl api, int unitId)
    {
        this.unitId = unitId;
        this.api = api;
    }

    internal void OnUnitEvent(object sender, Record type)
    {
        int unitId = type.RequestId;
        if (type.Kind == Record.RecordKind.Unit)
        {
            if (unitId == this.unitId)
            {
                // This is a direct cast, so a record of Kind Unit that is not a UnitRecord throws
                // InvalidCastException.
                UnitRecord apiOb = (UnitRecord) type;
                Unit newUnit = new Unit(api, apiOb);
                Add(newUnit);
            }
        }
    }
}
