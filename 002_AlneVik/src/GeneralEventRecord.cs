/*
 * Copies one event answer from an EventSequenceRecord into a flat IGeneralEvent object. Callers
 * can then read the event, unit, person, report group and log details without the record. The
 * constructor does all the copying, and afterwards the object keeps no link to the record.
 * ToString renders all twenty-one values in one line.
 */
using System;
using AlneVik;

class GeneralEventRecord : IGeneralEvent
{
    /// <summary>
    /// Most fields keep their names, but PersonId, SystemId and LogType arrive as PersonID,
    /// SystemID and Type. Strings are copied as references, so a null text in the record stays null
    /// here.
    /// </summary>
    public GeneralEventRecord(EventSequenceRecord answer)
    {
        this.Data = answer.Data;
        this.DataText = answer.DataText;
        this.Event = answer.Event;
        this.EventText = answer.EventText;
        this.Extra = answer.Extra;
        this.LogNumber = answer.LogNumber;
        this.LogTime = answer.LogTime;
        this.PersonID = answer.PersonId;
        this.PersonLastName = answer.PersonLastName;
        this.PersonName = answer.PersonName;
        this.PersonRemark = answer.PersonRemark;
        this.Prio = answer.Prio;
        this.ReportGroup = answer.ReportGroup;
        this.ReportGroupText = answer.ReportGroupText;
        this.Revert = answer.Revert;
        this.SubUnit = answer.SubUnit;
        this.SubUnitText = answer.SubUnitText;
        this.SystemID = answer.SystemId;
        this.Type = answer.LogType;
        this.Unit = answer.Unit;
        this.UnitText = answer.UnitText;
    }

    #region IGeneralEvent Members

    /// <summary>
    /// Every member below is an auto-property with a public setter, so changing one alters only
    /// this copy and never the record it came from.
    /// </summary>
    public int Data
    {
        get;
        set;
    }

    public string DataText
    {
        get;
        set;
    }

    public int Event
    {
        get;
        set;
    }

    public string EventText
    {
        get;
        set;
    }

    public int Extra
    {
        get;
        set;
    }

    public int LogNumber
    {
        get;
        set;
    }

    public DateTime LogTime
    {
        get;
        set;
    }

    public int PersonID
    {
        get;
        set;
    }

    public string PersonLastName
    {
        get;
        set;
    }

    public string PersonName
    {
        get;
        set;
    }

    public string PersonRemark
    {
        get;
        set;
    }

    public int Prio
    {
        get;
        set;
    }

    public int ReportGroup
    {
        get;
        set;
    }

    public string ReportGroupText
    {
        get;
        set;
    }

    public bool Revert
    {
        get;
        set;
    }

    public int SubUnit
    {
        get;
        set;
    }

    public string SubUnitText
    {
        get;
        set;
    }

    public int SystemID
    {
        get;
        set;
    }

    public int Type
    {
        get;
        set;
    }

    public int Unit
    {
        get;
        set;
    }

    public string UnitText
    {
        get;
        set;
    }

    #endregion

    /// <summary>
    /// Placeholders 0 to 20 follow the argument list in order, so adding a field means adding a
    /// placeholder and an argument at the same position.
    /// </summary>
    public override string ToString()
    {
        return string.Format("Type:{0}, SystemID:{1}, Event:{2}, EventText:{3}, Unit:{4}, UnitText:{5}, SubUnit:{6}, SubUnitText:{7}, " +
            "ReportGroup:{8}, ReportGroupText:{9}, Revert:{10}, Prio: {11}, PersonID:{12}, PersonName:{13}, PersonLastName:{14}, PersonRemark:{15}, " +
            "LogNumber:{16}, LogTime:{17}, Data:{18}, DataText:{19}, Extra:{20}",  Type, SystemID, Event, EventText, Unit, UnitText,
            SubUnit, SubUnitText, ReportGroup, ReportGroupText, Revert, Prio, PersonID, PersonName, PersonLastName, PersonRemark,
            LogNumber, LogTime, Data, DataText, Extra);
    }
}
