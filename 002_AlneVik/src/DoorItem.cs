/*
 * Wraps one door answer as an IEvvirenDoor. The constructor copies the record's name, unit, mode
 * and object id. Open, Close and SetOpen forward the unit and door id to the owning
 * DoorController. IsActionAllowed tests the permission bits kept from the record's Flags.
 */
using System;
using AlneVik;

class DoorItem : IEvvirenDoor
{
    private DoorController _control;
    private int _actionlevel;
    internal DoorItem(DoorController control, DoorRecord answer)
    {
        this.Name = answer.Name;
        this.UnitID = answer.UnitId;
        // The enum cast does not check the value, so a Mode without a named DoorStatus member is
        // kept as a bare number.
        this.Status = (DoorStatus)answer.Mode;
        this.DoorID = answer.ObjectId;
        _control = control;
        _actionlevel = answer.Flags;
    }

    public override string ToString()
    {
        return string.Format("UnitID: {0}, DoorID: {1}, Name: {2}, Status: {3}", UnitID, DoorID, Name, Status);
    }

    #region IEvvirenDoor Members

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

    public DoorStatus Status
    {
        get;
        set;
    }

    public int DoorID
    {
        get;
        set;
    }

    #endregion



    #region IDoorControl Members

    public void Open()
    {
        _control.OpenDoor(UnitID, DoorID);
    }

    public void Close()
    {
        _control.CloseDoor(UnitID, DoorID);
    }

    public void SetOpen()
    {
        _control.SetDoorOpen(UnitID, DoorID);
    }

    public bool IsActionAllowed(DoorActionAuthority action)
    {
        // One bit per action: with flags 6 (binary 110), action 1 tests mask 2 and is allowed,
        // while action 0 tests mask 1 and is refused.
        if ((_actionlevel & (1 << (int)action)) == 0)
        {
            return false;
        }
        return true;
    }

    #endregion
}
