/*
 * Wraps one alarm group answer as an IEvvirenAlarmGroup. The constructor copies the record's name,
 * unit, mode and object id. Set and UnSet send commands back through the owning AlarmController.
 * IsActionAllowed tests the permission bits kept from the record's Flags.
 */
using System;
using AlneVik;

class AlarmGroupItem : IEvvirenAlarmGroup
{
    private AlarmController _control;
    private int _actionlevel;
    internal AlarmGroupItem(AlarmController control, AlarmGroupRecord answer)
    {
        this.Name = answer.Name;
        this.UnitID = answer.UnitId;
        // An enum cast does not check the value, so a Mode with no named AlarmGroupStatus member
        // is kept as a bare number.
        this.Status = (AlarmGroupStatus)answer.Mode;
        this.AlarmGroupID = answer.ObjectId;
        _control = control;
        _actionlevel = answer.Flags;
    }

    #region IEvvirenAlarmGroup Members

    public int AlarmGroupID
    {
        get;
        set;
    }

    public string Name
    {
        get;
        set;
    }

    public int UnitID
    {
        get;
        set;
    }

    public AlarmGroupStatus Status
    {
        get;
        set;
    }

    public override string ToString()
    {
        return string.Format("UnitID: {0}, AlarmGroupID: {1}, Name: {2}, Status: {3}", UnitID, AlarmGroupID, Name, Status);
    }

    public void Set()
    {
        _control.SetAlarmGroup(UnitID, AlarmGroupID);
    }

    public void UnSet()
    {
        _control.UnsetAlarmGroup(UnitID, AlarmGroupID);
    }

    public bool IsActionAllowed(AlarmGroupActionAuthority action)
    {
        // Each action value selects one bit: with flags 5 (binary 101), action 2 tests mask 4 and
        // is allowed, while action 1 tests mask 2 and is refused.
        if ((_actionlevel & (1 << (int)action)) == 0)
        {
            return false;
        }
        return true;
    }


    #endregion
}
