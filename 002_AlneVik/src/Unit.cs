using System;
using System.Collections.Generic;
using AlneVik;

internal class Unit : IEvvirenUnit
{
    private EvvirenUnitControl api;
    private int unitCode;
    private string name;
    private int unitId;

    internal Unit(EvvirenUnitControl api, UnitRecord apiUnit)
    {
        Name = apiUnit.Name;
        UnitID = apiUnit.UnitId;
        UnitCode = apiUnit.ObjectId;
		this.api = api;
	}

	/// <summary>
    /// Unit Id i api:n
	/// </summary>
    public int UnitCode
	{
        get
        {
            return unitCode;
        }
        set
        {
            unitCode = value;
        }
	}

	/// <summary>
	/// Namnet på unitet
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
    /// UnitId på Unitet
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
    /// Returnera alla accessgrupper på unitet
    /// </summary>
    /// <returns></returns>
    public IList<IEvvirenAccessGroup> GetAccessGroups()
    {
        return api.GetAllAccessGroups(UnitID);
    }

    /// <summary>
    /// Returnera alla kontroll kanaler
    /// </summary>
    /// <returns></returns>
    public IList<IEvvirenObject> GetControlChannels()
    {
        return api.GetAllControlChannels(UnitID);
    }
}
