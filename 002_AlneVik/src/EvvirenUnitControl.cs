using System;
using System.Collections.Generic;
using AlneVik;

internal class EvvirenUnitControl : EventRouter, IEvvirenUnitControl
{
    public event UnitObjectHandler OnUnit;

    public EvvirenUnitControl(EvvirenSession s)
        : base(s)
    {

    }

    #region EvvirenInterface
    internal override void OnConfigMessage(UnitRecord cEvent)
    {
        if (OnUnit == null)
            return;
        if (dispatcher.Thread == System.Threading.Thread.CurrentThread)
            OnUnit(this, new Unit(this, cEvent));
        else
            dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() => OnConfigMessage(cEvent)));
    }
    #endregion EvvirenInterface

    #region IEvvirenUnit
    public IList<IEvvirenUnit> GetAllUnits()
    {
        UnitRecord s;
        UnitList list;
        s = new UnitRecord(0, "");
        s.RequestId = RequestIdSequence.NextId;
        list = new UnitList(this, s.RequestId);
        StatusReceived += new StatusEventHandler(list.OnUnitEvent);
        try
        {
            if (!SendEventMessageAndWait(s))
                throw new AlneVikException(LastError);

            return list;
        }
        finally
        {
            StatusReceived -= new StatusEventHandler(list.OnUnitEvent);
        }
    }

    public IList<IEvvirenAccessGroup> GetAllAccessGroups()
    {
        return GetAllAccessGroups(-1);
    }
    public IList<IEvvirenAccessGroup> GetAllAccessGroups(int unitId)
    {
        ReservationCommandRecord s;
        AccessGroupList list;
        s = new ReservationCommandRecord(RequestIdSequence.NextId);
        s.Command = ReservationCommandRecord.CommandKind.AccessGroup;
        s.Target = ReservationCommandRecord.TargetKind.All;
        s.UnitId = unitId;
        
        s.Rank = 0;
        list = new AccessGroupList(s.Size);

        ResponseReceived += new ResponseEventHandler(list.OnAccessGroupEvent);
        try
        {
            if (!SendRequest(s))
                throw new AlneVikException(LastError);
            return list;
        }
        finally
        {
            ResponseReceived -= new ResponseEventHandler(list.OnAccessGroupEvent);
        }
    }
    public IList<IEvvirenObject> GetAllControlChannels(int unitId)
    {
        return session.ControlChannelControl.GetAllCtlChannels(unitId);

    }
    #endregion IEvvirenUnit

    #region IEvvirenUnitItem
    public IList<IEvvirenUnitItem> GetAllUnitItems()
    {
        UnitItemRecord s;
        UnitItemList list;
        s = new UnitItemRecord(0, 0, null);
        s.RequestId = RequestIdSequence.NextId;
        list = new UnitItemList(this, s.RequestId);
        ItemReceived += new ItemEventHandler(list.OnUnitItemEvent);
        try
        {
            if (!SendEventMessageAndWait(s))
                throw new AlneVikException(LastError);

            return list;
        }
        finally
        {
            ItemReceived -= new ItemEventHandler(list.OnUnitItemEvent);
        }
    }
    public IList<IEvvirenCtlChannelItem> GetAllControlChannelItems(int unitId)
    {
        return GetControlChannelItems(unitId, VisibleTo.VisibleTo_Unknown);
    }
    public IList<IEvvirenCtlChannelItem> GetControlChannelItems(int unitId, VisibleTo visible)
    {
        CtlChannelItemRecord s;
        CtlChannelItemList list;
        
        s = new CtlChannelItemRecord(unitId, 0, null);
        s.RequestId = RequestIdSequence.NextId;
        s.SetFlags((int)visible);
        
        
        list = new CtlChannelItemList(this, s.RequestId);
        ItemReceived += new ItemEventHandler(list.OnCtlChannelItemEvent);
        try
        {
            if (!SendEventMessageAndWait(s))
                throw new AlneVikException(LastError);

            return list;
        }
        finally
        {
            ItemReceived -= new ItemEventHandler(list.OnCtlChannelItemEvent);
        }
    }
    public IList<IEvvirenAccessGroupItem> GetAllAccessGroupItems(int unitId)
    {
        AccessGroupItemRecord s;
        AccessGroupItemList list;
        s = new AccessGroupItemRecord(unitId, 0, null);
        s.RequestId = RequestIdSequence.NextId;
        list = new AccessGroupItemList(this, s.RequestId);
        ItemReceived += new ItemEventHandler(list.OnAccessGroupItemEvent);
        try
        {
            if (!SendEventMessageAndWait(s))
                throw new AlneVikException(LastError);

            return list;
        }
        finally
        {
            ItemReceived -= new ItemEventHandler(list.OnAccessGroupItemEvent);
        }


    }

    #endregion IEvvirenUnitItem
}
