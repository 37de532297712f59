using System;
using AlneVik;

internal class EventQueueItem : IEventQueueEventItem
{
    private EventQueue _myServer;

    public EventQueueItem(EventQueue server, EventItemRecord EventQueueEventItem)
    {
        _myServer = server;

        this.EventID = EventQueueEventItem.EventId;
        this.EventItemID = EventQueueEventItem.EventItemId;
        this.Event = EventQueueEventItem.Event;
        this.EventText = EventQueueEventItem.EventText;
        this.AckedByPersonFirstName = EventQueueEventItem.AckedByPersonFirstName;
        this.AckedByPersonID = EventQueueEventItem.AckedByPersonId;
        this.AckedByPersonLastName = EventQueueEventItem.AckedByPersonLastName;
        this.ActionPlan = EventQueueEventItem.ActionPlan;
        this.AckedTime = EventQueueEventItem.AckedTime;
        this.AlarmTime = EventQueueEventItem.AlarmTime;
        this.ClosedByPersonFirstName = EventQueueEventItem.ClosedByPersonFirstName;
        this.ClosedByPersonID = EventQueueEventItem.ClosedByPersonId;
        this.ClosedByPersonLastName = EventQueueEventItem.ClosedByPersonLastName;
        this.ClosedTime = EventQueueEventItem.ClosedTime;
        this.ClosedText = EventQueueEventItem.ClosedText;
        this.Data = EventQueueEventItem.Data;
        this.DataText = EventQueueEventItem.DataText;
        this.GeographicalArea = EventQueueEventItem.GeographicalArea;
        this.GeographicalAreaName = EventQueueEventItem.GeographicalAreaName;
        this.InactiveTime = EventQueueEventItem.InactiveTime;
        this.ItemType = EventQueueEventItem.ItemType;
        this.OpenedTime = EventQueueEventItem.OpenedTime;
        this.Priority = EventQueueEventItem.Priority;
        this.ReportGroup = EventQueueEventItem.ReportGroup;
        this.ReportGroupName = EventQueueEventItem.ReportGroupName;
        this.ResetGroup = EventQueueEventItem.ResetGroup;
        this.ResetGroupName = EventQueueEventItem.ResetGroupName;
        this.RouteGroup = EventQueueEventItem.RouteGroup;
        this.RouteGroupName = EventQueueEventItem.RouteGroupName;
        this.Sequence = EventQueueEventItem.Sequence;
        this.SubUnit = EventQueueEventItem.SubUnit;
        this.SubUnitName = EventQueueEventItem.SubUnitName;
        this.SystemType = (SystemTypes)EventQueueEventItem.Mode;
        this.Unit = EventQueueEventItem.Unit;
        this.UnitName = EventQueueEventItem.UnitName;
        this._myActions = EventQueueEventItem.PrimaryFlags;
        this._eventFlags = EventQueueEventItem.SecondaryFlags;
        this.EventType = EventQueueEventItem.EventType;
        this.EventTypeName = EventQueueEventItem.EventTypeName;

    }

    private int _eventFlags;
    /// <summary>
    /// Bitmask with flags defining the possible states of the event.
    /// </summary>
    public int EventFlags
    {
        get { return _eventFlags; }
        set { this._eventFlags = value; }
    }

    private int _myActions;

    /// <summary>
    /// Possible actions, bitmask
    /// </summary>
    public int ActionFlags
    {
        get { return _myActions; }
       
    }

    private int _iEventID;
    /// <summary>
    /// Event queue ID
    /// </summary>
    public int EventID
    {
        get { return _iEventID; }
        set { _iEventID = value; }
    }

    private int _iEventItemID;
    /// <summary>
    /// Event queue unique item ID
    /// </summary>
    public int EventItemID
    {
        get { return _iEventItemID; }
        set { _iEventItemID = value; }
    }

    private string _sAckedByPersonFirstName;

    public string AckedByPersonFirstName
    {
        get { return _sAckedByPersonFirstName; }
        set { _sAckedByPersonFirstName = value; }
    }

    

    private int _iAckedByPersonID;

    public int AckedByPersonID
    {
        get { return _iAckedByPersonID; }
        set { _iAckedByPersonID = value; }
    }

    private string _sAckedByPersonLastName;

    public string AckedByPersonLastName
    {
        get { return _sAckedByPersonLastName; }
        set { _sAckedByPersonLastName = value; }
    }

    private string _sActionPlan;

    public string ActionPlan
    {
        get { return _sActionPlan; }
        set { _sActionPlan = value; }
    }

    private DateTime _dAckedTime;

    public DateTime AckedTime
    {
        get { return _dAckedTime; }
        set { _dAckedTime = value; }
    }

    private DateTime _dAlarmTime;

    public DateTime AlarmTime
    {
        get { return _dAlarmTime; }
        set { _dAlarmTime = value; }
    }

    private string _sClosedByPersonFirstName;

    public string ClosedByPersonFirstName
    {
        get { return _sClosedByPersonFirstName; }
        set { _sClosedByPersonFirstName = value; }
    }

    
    private int _iClosedByPersonID;

    public int ClosedByPersonID
    {
        get { return _iClosedByPersonID; }
        set { _iClosedByPersonID = value; }
    }

    private string _sClosedByPersonLastName;

    public string ClosedByPersonLastName
    {
        get { return _sClosedByPersonLastName; }
        set { _sClosedByPersonLastName = value; }
    }

    private DateTime _dClosedTime;

    public DateTime ClosedTime
    {
        get { return _dClosedTime; }
        set { _dClosedTime = value; }
    }

    private string _sClosedText;

    public string ClosedText
    {
        get { return _sClosedText; }
        set { _sClosedText = value; }
    }

    private int _iData;

    public int Data
    {
        get { return _iData; }
        set { _iData = value; }
    }

    private string _sDataText;

    public string DataText
    {
        get { return _sDataText; }
        set { _sDataText = value; }
    }

    private int _iEvent;

    public int Event
    {
        get { return _iEvent; }
        set { _iEvent = value; }
    }

    private string _sEventText;

    public string EventText
    {
        get { return _sEventText; }
        set { _sEventText = value; }
    }

    private int _iGeographicalArea;

    public int GeographicalArea
    {
        get { return _iGeographicalArea; }
        set { _iGeographicalArea = value; }
    }


    private string _sGeographicalAreaName;

    public string GeographicalAreaName
    {
        get { return _sGeographicalAreaName; }
        set { _sGeographicalAreaName = value; }
    }

    private DateTime _dInactiveTime;

    public DateTime InactiveTime
    {
        get { return _dInactiveTime; }
        set { _dInactiveTime = value; }
    }

    private int _iItemType;

    public int ItemType
    {
        get { return _iItemType; }
        set { _iItemType = value; }
    }

    private DateTime _dOpenedTime;

    public DateTime OpenedTime
    {
        get { return _dOpenedTime; }
        set { _dOpenedTime = value; }
    }

    private int _iPriority;

    public int Priority
    {
        get { return _iPriority; }
        set { _iPriority = value; }
    }


    private int _iReportGroup;

    public int ReportGroup
    {
        get { return _iReportGroup; }
        set { _iReportGroup = value; }
    }

    private string _sReportGroupName;

    public string ReportGroupName
    {
        get { return _sReportGroupName; }
        set { _sReportGroupName = value; }
    }

    private int _iResetGroup;

    public int ResetGroup
    {
        get { return _iResetGroup; }
        set { _iResetGroup = value; }
    }

    private string _sResetGroupName;

    public string ResetGroupName
    {
        get { return _sResetGroupName; }
        set { _sResetGroupName = value; }
    }

    private int _iRouteGroup;

    public int RouteGroup
    {
        get { return _iRouteGroup; }
        set { _iRouteGroup = value; }
    }

    private string _sRouteGroupName;

    public string RouteGroupName
    {
        get { return _sRouteGroupName; }
        set { _sRouteGroupName = value; }
    }

    private int _iSequence;

    public int Sequence
    {
        get { return _iSequence; }
        set { _iSequence = value; }
    }

    private int _iSubUnit;

    public int SubUnit
    {
        get { return _iSubUnit; }
        set { _iSubUnit = value; }
    }

    private string _sSubUnitName;

    public string SubUnitName
    {
        get { return _sSubUnitName; }
        set { _sSubUnitName = value; }
    }

    private SystemTypes _eSystemType;

    public SystemTypes SystemType
    {
        get { return _eSystemType; }
        set { _eSystemType = value; }
    }

    private int _iUnit;

    public int Unit
    {
        get { return _iUnit; }
        set { _iUnit = value; }
    }

    private string _sUnitName;

    public string UnitName
    {
        get { return _sUnitName; }
        set { _sUnitName = value; }
    }

    private int _iEventType;
    /// <summary>
    /// Event type (number)
    /// </summary>
    public int EventType
    {
        get { return _iEventType; }
        set { _iEventType = value; }
    }

    private string _sEventTypename;
    /// <summary>
    /// Event type (name)
    /// </summary>
    public string EventTypeName
    {
        get { return _sEventTypename; }
        set { _sEventTypename = value; }
    }



    #region IEventQueueEventItem Members

    public bool IsActionAllowed(ActionAuthorities eAutority)
    {
        if ((_myActions & (1 << ((int)eAutority))) == 0)
            return false;
        else
            return true;
    }

    public bool HasEventstatus(EventStatuses eStatus)
    {
        if ((this.EventFlags & (1 << ((int)eStatus))) == 0)
            return false;
        else
            return true;
    }

    #endregion

    public override string ToString()
    {
        return string.Format("ISCInterface.EventQueueEvent: (i={0} id={1} t={2} tn={3} e={4} et={5} r={6} rn={7} u={8} un={9} s={10} sn={11} d={12} dt={13}",
           this.EventID, this.EventItemID, this.EventType, this.EventTypeName, this.Event, this.EventText, this.ReportGroup,this.ReportGroupName , this.Unit, this.UnitName, this.SubUnit, this.SubUnitName, this.Data, this.DataText );
    }


    #region IEventQueueEventItem Members


    public void ResetEvent(string text)
    {
        _myServer.ResetEvent(this.EventID, this.EventItemID, text);
    }

    public void ResetEvent()
    {
        _myServer.ResetEvent(this.EventID, this.EventItemID);
    }

    public void Acknowledge()
    {
        _myServer.Acknowledge(this.EventID,this.EventItemID);
    }

    public void Silence()
    {
        _myServer.Silence(this.EventID, this.EventItemID);
    }

    public void SetActive()
    {
        _myServer.SetActive(this.EventID, this.EventItemID, true);
    }

    public void SetPassive()
    {
        _myServer.SetActive(this.EventID, this.EventItemID, false);
    }

    public void Terminate()
    {
        _myServer.Terminate(this.EventID,this.EventItemID);
    }

    public void Delete()
    {
        _myServer.Delete(this.EventID, this.EventItemID);
    }

    #endregion
}
