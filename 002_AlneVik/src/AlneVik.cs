using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Net.Sockets;

namespace AlneVik
{
    #region ---------------  Control channels  ---------------

    public enum ControlChannelStatus : int
    {
        CtlState_Unknown = 0,
        CtlState_Offline,				// Controll channel offline
        CtlState_OFF,					// Controll channel is OFF or Automatic OFF
        CtlState_ON,					// Controll channel is ON
        CtlState_AUTO,					// Naster status for AUTO_ON and AUTO_OFF
        CtlState_Auto_ON,				// Controll channel is AUTO and ON
        CtlState_Auto_OFF,				// Controll channel is AUTO and OFF
    }

    public enum ControlChannelActionAuthority : int
    {
        eAuth_None = 0,         // no actions are authorized
        eAuth_SetOn,            // Operators is authorized to set the channel on
        eAuth_SetOff,           // Operators is authorized to set the channel off
        eAuth_SetAuto,          // Operators is authorized to set the channel to automatic
    }

    // standard object event
    public delegate void ControlChannelStatusObjectHandler(object sender, IEvvirenControlChannel ControlChannel);

    public interface IEvvirenControlChannel
    {
        int ControlChannelID { get; }
        string Name { get; }
        int UnitID { get; }
        ControlChannelStatus Status { get; }
        new string ToString();
        bool IsActionAllowed(ControlChannelActionAuthority action);

        void SetOn();
        void SetOff();
        void SetAuto();
    }

    public interface IEvvirenControlChannelControl
    {
        /// <summary>
        /// Event to recieve even updates of channels that we have subscribed to
        /// </summary>
        event ControlChannelStatusObjectHandler OnControlChannelStatus;

        /// <summary>
        /// Get all control channels for alla units ni the site
        /// This will list all control channels we have permission to list
        /// and will work also when disconneceted
        /// </summary>
        /// <returns>List with all control channels</returns>
        IList<IEvvirenControlChannel> GetAllControlChannels();

        /// <summary>
        /// Get all control channels for a unit
        /// This will list all control channels we have permission to list
        /// and will work also when disconneceted
        /// </summary>
        /// <param name="unitId">Unit</param>
        /// <returns>List with control channels</returns>
        IList<IEvvirenControlChannel> GetAllControlChannels(int unitId);

        /// <summary>
        /// Get all control channels for a unit
        /// This will list all control channels we have permission to list
        /// </summary>
        /// <param name="unitId">Unit</param>
        /// <returns>List with control channels</returns>
        IList<IEvvirenObject> GetAllCtlChannels(int unitId);

        /// <summary>
        /// Evviren will send us all events that happens for the control channels
        /// </summary>
        /// <param name="unitId">Unit Id, 0 for all</param>
        void SubscribeToStatusUpdates(int unitId);

        /// <summary>
        /// We are no longer interested in status updates
        /// </summary>
        /// <param name="unitId">Unit Id, 0 for all</param>
        void StopSubscribtion(int unitId);
    }


    #endregion


    #region ---------------  Alarm groups  ---------------

    public enum AlarmGroupStatus : int
    {
        AlarmGroupState_Unknown = 0,
        AlarmGroupState_Offline,        // alarm group offline
        AlarmGroupState_Set,            // alarm group is set
        AlarmGroupState_UnSet,          // alarm group is unset
        AlarmGroupState_Alarm,          // alarm group is in alarm
    }

    public enum AlarmGroupActionAuthority : int
    {
        eAuth_None = 0,         // no actions are authorized
        eAuth_Set,              // Operators is authorized to set the alarm group
        eAuth_UnSet,            // Operators is authorized to unset the alarm group
    }

    // standard object event
    public delegate void AlarmGroupStatusObjectHandler(object sender, IEvvirenAlarmGroup AlarmGroup);

    public interface IEvvirenAlarmGroup
    {
        int AlarmGroupID { get; }
        string Name { get; }
        int UnitID { get; }
        AlarmGroupStatus Status { get; }
        new string ToString();
        bool IsActionAllowed(AlarmGroupActionAuthority action);

        void Set();
        void UnSet();
    }

    public interface IEvvirenAlarmControl
    {
        /// <summary>
        /// Event to recieve even updates of Alarm Groups that we have subscribed to
        /// </summary>
        event AlarmGroupStatusObjectHandler OnAlarmGroupStatus;
        /// <summary>
        /// Get all Alarm groups for the site
        /// This will list all alarm groups we have permission to list
        /// </summary>
        /// <returns></returns>
        IList<IEvvirenAlarmGroup> GetAllAlarmGroups();

        /// <summary>
        /// Evviren will send us all events that happens for the status
        /// </summary>
        /// <param name="UnitId">Unit Id, 0 for all</param>
        void SubscribeToStatusUpdates(int UnitId);

        /// <summary>
        /// We are no longer interested in status updates
        /// </summary>
        /// <param name="UnitId">Unit Id, 0 for all</param>
        void StopSubscribtion(int UnitId);
    }
    #endregion


    #region ---------------  Card Codes   ---------------

    public interface IEvvirenCardCode
    {
        int AssignedPersonId { get; set; }
        string CardCode { get; set; }
        string Desc { get; set; }
        int State { get; set; }
        new string ToString();
    }

    #endregion


    #region ---------------  Doors   ---------------

    public enum DoorStatus : int
    {
        DoorState_Unknown = 0,
        DoorState_Offline,				// door offline
        DoorState_Forced,				// door is forced open
        DoorState_Ajar,					// door is open for more than 10 sec
        DoorState_AlarmOn,				// door alarm is On
        DoorState_ManualOpen,			// door is manually open
        DoorState_ControlOpen,			// Door is controlled-opened by PC Control
        DoorState_Unlocked,				// Door is unlocked
        DoorState_Locked,				// Door state is Normal

    }
    public enum DoorActionAuthority : int
    {
        eAuth_None = 0,			// no actions are authorized
        eAuth_Open,					// Operators is authorized to open and lock the door
        eAuth_SetOpen,					// Operators is authorized to set the door to open
        eAuth_SetClosed,					// Operators is authorized to set the door to closed
    }
    // standard object event
    public delegate void DoorStatusObjectHandler(object sender, IEvvirenDoor Door);

    public interface IEvvirenDoor
    {
        int DoorID { get; }
        string Name { get; }
        int UnitID { get; }
        DoorStatus Status { get; }
        new string ToString();
        void Open();
        void Close();
        void SetOpen();
        bool IsActionAllowed(DoorActionAuthority action);
    }

    public interface IEvvirenDoorControl
    {
        /// <summary>
        /// Event to recieve even updates of doors that we have subscribed to
        /// </summary>
        event DoorStatusObjectHandler OnDoorStatus;
        /// <summary>
        /// Get all doors for the site
        /// This will list all doors we have permission to list
        /// and will work also when disconneceted
        /// </summary>
        /// <returns>List with all doors</returns>
        IList<IEvvirenDoor> GetAllDoors();

        /// <summary>
        /// Evviren will send us all events that happens for the Door
        /// </summary>
        /// <param name="UnitId">Unit Id, 0 for all</param>
        void SubscribeToStatusUpdates(int UnitId);

        /// <summary>
        /// We are no longer interested in status updates
        /// </summary>
        /// <param name="UnitId">Unit Id, 0 for all doors</param>
        void StopSubscribtion(int UnitId);
    }

    #endregion


    #region ---------------  Event queue   ---------------

    public enum EventActionFlags : int
    {
        None = 0x1,
        AckText = 0x2,
        Ack = 0x4,
        DeleteInactive = 0x8,
        Reset = 0x10,
        SectCtrl = 0x20,
        SirenSilence = 0x40,
        SirenTerminate = 0x80
    }


    public enum EventStatusFlags : int
    {
        None = 0x1,							// None
        Acked = 0x2,							// Event has been acknowledged
        Alert = 0x4,							// Event is active, has not been inactivated
        CanReset = 0x8,							// This event can be reset
        ResetTextMandatory = 0x10,							// The reasontext needs to be present when the event is reset
        ReasonTextAvailible = 0x20,
        ActionEventTextAvailible = 0x40,							// An action event is availible
        ActionRptTextAvailible = 0x80,							// An action report is availible
        Routed = 0x100,							// The event has been routed
        Passive = 0x200,							// The event is passive by nature
        Graphics = 0x400,							// The event has an graphics object reference
        CameraAlarm = 0x800,							// This event has an alarm camera
        InputResetted = 0x1000,							// The input for this eventlist address has been inactivated
        CanResetResetGroup = 0x2000,							// This event can be reset except for also resetting the ResetGroup
        Inactive = 0x4000,							// The event has been deactivated
        CanSilenceResetGroup = 0x8000,							// This event can be silenced except for also silencing the ResetGroup
        CanTerminateResetGroup = 0x10000,							// This event can be terminated except for also terminating the ResetGroup
        CanSilenceReportGroup = 0x20000,							// This event can be silenced except for also silencing the ReportGroup
        CanTerminateReportGroup = 0x40000,							// This event can be terminated except for also terminating the ReportGroup
        ReportGroupIsResetGroup = 0x80000,							// This events report group = event group, so this indicates the ER tick can give info on both.
        CaseClosed = 0x100000// The case has been closed
    };

    public enum EventStatuses : int
    {
        eEs_None = 0,
        eEs_Acked,							// Event has been acknowledged
        eEs_Alert,							// Event is active, has not been inactivated
        eEs_CanReset,							// This event can be reset
        eEs_ResetTextMandatory,							// The reasontext needs to be present when the event is reset
        eEs_ReasonTextAvailible,
        eEs_ActionEventTextAvailible,							// An action event is availible
        eEs_ActionRptTextAvailible,							// An action report is availible
        eEs_Routed,							// The event has been routed
        eEs_Passive,							// The event is passive by nature
        eEs_Graphics,							// The event has an graphics object reference
        eEs_CameraAlarm,							// This event has an alarm camera
        eEs_InputResetted,							// The input for this eventlist address has been inactivated
        eEs_CanResetResetGroup,							// This event can be reset except for also resetting the ResetGroup
        eEs_Inactive,							// The event has been deactivated
        eEs_CanSilenceResetGroup,							// This event can be silenced except for also silencing the ResetGroup
        eEs_CanTerminateResetGroup,							// This event can be terminated except for also terminating the ResetGroup
        eEs_CanSilenceReportGroup,							// This event can be silenced except for also silencing the ReportGroup
        eEs_CanTerminateReportGroup,							// This event can be terminated except for also terminating the ReportGroup
        eEs_ReportGroupIsResetGroup,							// This events report group = event group, so this indicates the ER tick can give info on both.
        eEs_CaseClosed // The case has been closed
    };

    public enum SystemTypes : int
    {
        eSt_Unkown = 0,
        eSt_Localnet,
        eSt_Virtual
    }

    public enum ActionAuthorities : int
    {
        eAa_None = 0,                       // bit of EventActionFlags.None
        eAa_AckText,
        eAa_Ack,
        eAa_DeleteInactive,
        eAa_Reset,
        eAa_SectCtrl,
        eAa_SirenSilence,
        eAa_SirenTerminate
    }

    public delegate void EventQueueOnEventItem(object sender, IEventQueueEventItem EventItem);

    /// <summary>
    /// Interface for card event
    /// </summary>
    public interface ICardEvent
    {
        string Identifier { get; }
        DateTime LogTime { get; }
        string Operation { get; }
        int Sequence { get; }
        int SubUnit { get; }
        int Unit { get; }
    }

    /// <summary>
    /// Container class for events for the EventQueue
    /// </summary>
    public interface IEventQueueEvent
    {
        // Event queue object
        IEvvirenEventQueue EventQueue { get; }

        /// <summary>
        /// Events in the queue
        /// </summary>
        IList<IEventQueueEventItem> EventsItems { get; }
    }

    /// <summary>
    /// Interface for a eventqueue event
    /// </summary>
    public interface IEventQueueEventItem
    {
        int EventID { get; }
        int EventItemID { get; }
        int Event { get; }
        string EventText { get; }
        int EventFlags { get; }
        int ActionFlags { get; }
        string ActionPlan { get; }
        string AckedByPersonFirstName { get; }
        int AckedByPersonID { get; }
        string AckedByPersonLastName { get; }
        DateTime AckedTime { get; }
        DateTime AlarmTime { get; }
        string ClosedByPersonFirstName { get; }
        int ClosedByPersonID { get; }
        string ClosedByPersonLastName { get; }
        DateTime ClosedTime { get; }
        string ClosedText { get; }
        int Data { get; }
        string DataText { get; }
        int GeographicalArea { get; }
        string GeographicalAreaName { get; }
        DateTime InactiveTime { get; }
        int ItemType { get; }
        DateTime OpenedTime { get; }
        int Priority { get; }
        int ReportGroup { get; }
        string ReportGroupName { get; }
        int ResetGroup { get; }
        string ResetGroupName { get; }
        int RouteGroup { get; }
        string RouteGroupName { get; }
        int Sequence { get; }
        int SubUnit { get; }
        string SubUnitName { get; }
        SystemTypes SystemType { get; }
        int Unit { get; }
        string UnitName { get; }
        int EventType { get; }
        string EventTypeName { get; }
        bool IsActionAllowed(ActionAuthorities eAutority);
        bool HasEventstatus(EventStatuses eStatus);
        new string ToString();

        void ResetEvent();
        void ResetEvent(string text);
        void Acknowledge();
        void Silence();
        void SetActive();
        void SetPassive();
        void Terminate();
        void Delete();
    }

    /// <summary>
    /// Interface for access to the queue
    /// </summary>
    public interface IEvvirenEventQueue
    {
        IList<IEventQueueEventItem> GetEvents();
        event EventQueueOnEventItem OnEventItem;
        void SubscribeToEventQueue();
        void StopSubscribtion();

        /// <summary>
        /// Reset an event--> Event group must have a reset group coupling
        /// </summary>
        /// <param name="EventId"></param>
        /// <param name="EventItemId"></param>
        void ResetEvent(int EventId, int EventItemId);
        void ResetEvent(int EventId, int EventItemId, string Text);
        void Acknowledge(int EventId, int EventItemId);
        void Silence(int EventId, int EventItemId);
        void SetActive(int EventId, int EventItemId, bool Active);
        void Terminate(int EventId, int EventItemId);
        void Delete(int EventId, int EventItemId);
    }
    #endregion


    #region ---------------  Gerneral Event   ---------------

    public delegate void SubsOnGeneralEvent(object sender, IGeneralEvent generalEvent);

    public interface IGeneralEvent
    {
        int Data { get; }
        string DataText { get; }
        int Event { get; }
        string EventText { get; }
        int Extra { get; }
        int LogNumber { get; }
        DateTime LogTime { get; }
        int PersonID { get; }
        string PersonLastName { get; }
        string PersonName { get; }
        string PersonRemark { get; }
        int Prio { get; }
        int ReportGroup { get; }
        string ReportGroupText { get; }
        bool Revert { get; }
        int SubUnit { get; }
        string SubUnitText { get; }
        int SystemID { get; }
        int Type { get; }
        int Unit { get; }
        string UnitText { get; }
        new string ToString();
    }
    #endregion


    #region ---------------  Objects  ---------------

    public interface IEvvirenObject
    {
    }
    #endregion


    #region ---------------  Connection manager  ---------------

    public enum ConnectionMsg : int
    {
        Connected = 0,
        ErrIPCom,               // no connection to the server
        ErrLoginTimedOut,       // the server did not answer the login
        ErrIdentifier           // the server refused the identifier
    }

    /// <summary>
    /// Session with the Evviren server
    /// </summary>
    public interface IEvvirenSession : IDisposable
    {
        //Connect Disconnect
        ConnectionMsg Connect(string IP, int Port, string Identifier);
        void Disconnect();
        // Connect handler, use to determine successfull connect or disconnect
        event EvvirenSession.SessionConnectedHandler ConnectionHandler;
        event EvvirenSession.HeartBeatHandler OnHeartBeat;
        //Informational
        bool IsConnected { get; } // is connected
        string ServerVersion { get; }
        IEvvirenPersonRegistry PersonRegistry { get; }
        int LastError { get; }
        string LastErrorText { get; }
        //Grooup object pointers
        IVirtualSystem VirtualSystem { get; }
        IEvvirenSubscriptions SubScriptions { get; }
        IEvvirenReservations Reservations { get; }
        IEvvirenDoorControl DoorControl { get; }
        IEvvirenAlarmControl AlarmGroupControl { get; }
        IEvvirenControlChannelControl ControlChannelControl { get; }
        IEvvirenUnitControl UnitControl { get; }
        IEvvirenEventQueue EventQueue { get; }
    }
    #endregion


    #region ---------------  Heartbeat  ---------------
    public delegate void HeartBeatHandler(object sender, IEvvirenHeartBeat HeartBeat);
    public interface IEvvirenHeartBeat
    {
        DateTime Date { get; }
    }

    #endregion


    #region ---------------  Organizations   ---------------

    /// <summary>
    /// An organization
    /// </summary>
    public interface IEvvirenOrganization
    {
        int Id { get; set; }
        string Name { get; set; }
        new string ToString();
    }

    // ---------------------------------------------------------------------------------------------
    // Departments
    // ---------------------------------------------------------------------------------------------
    /// <summary>
    /// A deparment
    /// </summary>
    public interface IEvvirenDepartment
    {
        int Id { get; set; }
        string Name { get; set; }
        int OrganizationId { get; set; }
        int ParentDepartmentId { get; set; }
        new string ToString();
    }
    #endregion


    #region ---------------  Person Registry   ---------------
    /// <summary>
    /// A persontype
    /// </summary>
    public interface IEvvirenPersonType
    {
        int Id { get; set; }
        String Name { get; set; }
        int OrganizationId { get; set; }
        new string ToString();
    }

    /// <summary>
    /// A personalfield
    /// </summary>
    public interface IEvvirenPersonalField
    {
        int FieldId { get; set; }
        string Name { get; set; }
        string Text { get; set; }
        new string ToString();
    }


    /// <summary>
    /// Main object for administrating person registry data
    /// Persons, Organizations, departments ee.
    /// 
    /// </summary>
    public interface IEvvirenPersonRegistry
    {
        void AddCard(string ExternalId, IEvvirenCardCode Card);
        void AddOrUpdatePerson(IEvvirenPerson Person);
        void DeletePerson(string ExternalId);
        void DeletePerson(IEvvirenPerson Person);
        IList<IEvvirenOrganization> GetAllOrganizations();
        IList<IEvvirenDepartment> GetDepartments(int Organization);
        IList<IEvvirenPerson> GetPersons(string ExternalId = "", string FirstName = "", string LastName = "", int OrganisationId = -1, int DepartmentId = -1);
        IList<IEvvirenPersonType> GetPersonTypes(int OrganizationId);
        EvvirenPersonRegistry.ErrorCodes LastError { get; }
        event EvvirenPersonRegistry.DepartmentHandler OnDepartment;
        event EvvirenPersonRegistry.OrganizationHandler OnOrganization;
        event EvvirenPersonRegistry.PersonsHandler OnPerson;
        event EvvirenPersonRegistry.PersonTypeHandler OnPersonType;
        event EvvirenPersonRegistry.PersonChangedEventHandler OnPersonEvent;
        IList<IEvvirenPerson> QueryPersons(EvvirenPersonalFieldQuery Query);
        void RemoveShare(string ExternalId, int OrganizationId);
        void SharePerson(string ExternalId, int OrganizationId, int DepartmentId, int PersonType);
        void UpdateCard(IEvvirenCardCode Card);
        void UpdateExtraPersonalField(string ExternalId, int FieldId, string Text);
        /// <summary>
        /// Get list of persons base on the query specified
        /// </summary>
        /// <param name="Query">Specific query</param>
        /// <returns>List(IEvvirenPerson) or persons,null if there are no persons</returns>
        IList<IEvvirenPerson> GetPersons(EvvirenPersonQuery Query);
        void SubscribeToChangesFrom(DateTime subscribeFrom);
        void SubscribeToChanges();
        void StopSubscribtion();

        /// <summary>
        /// Get a person from the person registry
        /// </summary>
        /// <param name="externalId">unique id for the person(empty => not found or index out of bounds)</param>
        /// <param name="IncludeObjects">Signals what parts of the object should be fetched (default none)</param>
        /// <returns>IEvvirenPerson object or null if something went wrong</returns>
        IEvvirenPerson GetPerson(string externalId = "", EvvirenPerson.PersonObjects IncludeObjects = EvvirenPerson.PersonObjects.PersonObj_Unknown);
        #region Person Access management

        /// <summary>
        /// Get person access authorization for a person on a specific unit
        /// </summary>
        /// <param name="externalId">id of the person</param>
        /// <param name="unitId">id of the Evviren unit</param>
        /// <returns>IEvvirenPersonAccess object or null if something went wrong</returns>
        IEvvirenPersonAccess GetPersonAccess(string externalId, int unitId);

        /// <summary>
        /// Update person access authorization
        /// </summary>
        /// <param name="personAccess">Modified person access object</param>
        void UpdatePersonAccess(IEvvirenPersonAccess personAccess);
        #endregion
    }
    #endregion

    #region ---------------  Person   ---------------
    public enum PersonState : int
    {
        NotActive = 0,			    // inactive/finger not registrated
        Active = 1,                 // active/finger registrated 
        Blocked_NoReason = 128,     // blocked without reason
        Wasted = 255,                   // wasted     
        Deleted = 256                   // deleted 
    }

    public enum PersonalField : int
    {
        MaxFieldNo = 17,
        ExtraField_first = 10000,
        ExtraField_last = 10999
    }

    public interface IEvvirenPerson
    {
        // methods
        /// <summary>
        /// Add one card to the cardlist in the personobject
        /// </summary>
        /// <param name="Card"></param>
        void AddCard(EvvirenCardCode Card);
        // properties
        string Address { get; set; }                // max 64 characters
        IList<EvvirenCardCode> Cards { get; }          // array of card objects
        int Department { get; set; }
        string Email { get; set; }                  // max 64 characters
        string ExternalID { get; set; }             // max 64 characters
        int VIP { get; set; }
        int LastLoggedSubunit { get; }
        int LastLoggedUnit { get; }
        DateTime LastLoggedWhen { get; }
        string LastName { get; set; }               // max 64 characters
        string Name { get; set; }                   // max 64 characters
        int Organization { get; set; }
        IList<EvvirenPersonalField> PersonalFields { get; } // Get init with the personal data list
        IList<EvvirenPersonShare> PersonShares { get; }     // get person shares, must be initialized 
        int PersonType { get; set; }
        string PhoneHome { get; set; }              // max 64 characters
        string PhoneMobile { get; set; }            // max 64 characters
        string PhoneOffice { get; set; }            // max 64 characters
        int State { get; set; }                     // ObjState
        new string ToString();                 // returns a string describing the object!
        DateTime ValidFrom { get; set; }
        DateTime ValidTo { get; set; }
        string Remark { get; set; }                 // max 64 characters
        int InternalId { get; } // Evviren the id
        string PIN { get; set; }
        /// <summary>
        /// Helper function setting the image from  file
        /// </summary>
        /// <param name="fileName">name of file</param>
        void SetImageFromFile(string fileName);
        Image Image { get; set; } // image field
        Image ImageThumb { get; } // typically 50x50
        bool ImageUpdated { get; set; }

    }
    #endregion

    #region ---------------  Person Clearence   ---------------
    public enum EvvirenPersonAccessGroupType : int
    {
        Unknown = 0,
        Department = 1,
        Personal = 2,
        Reservation = 3,
    }

    public enum EvvirenPersonAccessGroupState : int
    {
        Untouched = 0,
        AddOrUpdate = 1,
        Delete = 2,
    }

    public interface IEvvirenPersonEvent
    {
    }

    /// <summary>
    /// Read and modify person access interface for a specific person and unit
    /// </summary>
    public interface IEvvirenPersonAccess
    {
        /// <summary>
        /// Get person id
        /// </summary>
        string ExternalId { get; }
        /// <summary>
        /// Get unit id
        /// </summary>
        int UnitId { get; }

        /// <summary>
        /// Get list of AccessGroups. Creates new.
        /// </summary>
        IList<IEvvirenPersonAccessGroup> AccessGroups { get; }

        /// <summary>
        /// Add or update specific access grup for person
        /// </summary>
        /// <param name="accessGroupId">Id of access grup</param>
        /// <param name="ctlChannelId">Control channel if applicable, 0 otherwise</param>
        /// <param name="validFrom">From when the authorization is valid</param>
        /// <param name="validTo">To when the authorization is valid</param>
        /// <returns>Return the the added/updated person access group object or null</returns>
        IEvvirenPersonAccessGroup AddOrUpdateAccess(int accessGroupId, int ctlChannelId, DateTime validFrom, DateTime validTo);

        /// <summary>
        /// Remove specific accessgrup for person
        /// </summary>
        /// <param name="accessGroupId">Id of access grup</param>
        void RemoveAccess(int accessGroupId);

    }

    /// <summary>
    /// Interface for accessing the person clearens data
    /// </summary>
    public interface IEvvirenPersonAccessGroup
    {
        int Index { get; }
        int AccessGroupId { get; set; }
        int CtlChannelId { get; set; }
        DateTime ValidFrom { get; set; }
        DateTime ValidTo { get; set; }
        EvvirenPersonAccessGroupType Type { get; }
        EvvirenPersonAccessGroupState State { get; set; }
    }
    #endregion

    #region ---------------  Query person registry   ---------------

    public class PersonalFieldQueryBase
    {
    }

    /// <summary>
    /// RelType_AND or RelType_OR
    /// </summary>
    public enum QueryOperationType : int
    {

        QueryType_AND = 0,
        QueryType_OR
    }

    /// <summary>
    /// Enumeration of query objects
    /// </summary>
    public enum QueryOption : int
    {
        Query_None = 0,
        Query_EQ = 1,
        Query_NE = 2,
        Query_GT = 3,
        Query_GE = 4,
        Query_LT = 5,
        Query_LE = 6,
        Query_IN = 7,
        Query_NOT_IN = 8,
        Query_LIKE = 9,
        Query_NOTLIKE = 10,
        Query_IS = 11,    // used for booleans
        Query_IS_NOT = 12  // used for booleans
    }

    #endregion

    #region ---------------  Reservation   ---------------
    public enum ActionStates : int
    {
        ActionState_Unknown = 0,
        ActionState_Added,
        ActionState_Modified,
        ActionState_Deleted,
    }
    public enum ReservationStates : int
    {
        RS_Unknown = 0,
        RS_NotSet,				// reservation state not set (parameter not correctly set by Evviren Schedule)
        RS_Active,				// reservation is active
        RS_Expierd,				// reservation is expired (valid time has passed)
        RS_Dropped,				// someone dropped the reservation
        RS_Altered,				// the reservation has been altered
        RS_Deleted,				// the reservation has been deleted
    }
    /// <summary>
    /// Master object for reservations
    /// </summary>
    public interface IEvvirenReservation
    {
        // properties
        DateTime From { get; set; }
        string Identifier { get; set; }      // identifier (normally the reservation primary key must be unique) 
        string Object1 { get; set; }         // max 64 characters
        string Object2 { get; set; }         // max 64 characters
        string Object3 { get; set; }         // max 64 characters
        int OverrideID { get; }
        int ReservationID { get; set; }
        DateTime To { get; set; }
        int ObjectId { get; set; }           // Reservation object id
        int UnitId { get; set; }             // unit 
        int AccessGroupId { get; set; }
        ReservationStates ReservationState { get; set; }
        string UnitText { get; set; }        // Unit text
        string AccessGroupText { get; set; } // Accessgroup name

        new string ToString();
    }

    /// <summary>
    /// Reservation object
    /// </summary>
    public interface IEvvirenReservationObject
    {
        // properties
        int AccessGroup { get; set; }	        // IN	accessgroup ID
        string Object1 { get; set; }	        // IN	reserved object 1
        string Object2 { get; set; }        	// IN	reserved object 2
        string Object3 { get; set; }	        // IN	reserved object 3
        int Unit { get; set; }	                // IN unit number (this parameter is ignored in this design)
        int ObjectId { get; set; }              // IN ReservationObject ID
        string UnitText { get; set; }	        // IN unit name text (output only)
        string AccessGroupText { get; set; }	// IN accessgroup name text (output only)
        ActionStates ActionState { get; }         // State
    }
    #endregion

    #region ---------------  Reservations   ---------------

    /// <summary>
    /// delegates
    /// </summary>
    public delegate void SubsOnReservationObjectEvent(object sender, IEvvirenReservationObject reservation);
    public delegate void SubsOnReservationEvent(object sender, IEvvirenReservation reservationStatus);

    /// <summary>
    /// Main object for administrating reservations
    /// </summary>
    public interface IEvvirenReservations
    {

        // Reservations
        IList<IEvvirenReservation> GetAllReservations();
        IList<IEvvirenReservationObject> GetAllReservationObjects();
        void AddUpdateReservation(IEvvirenReservation reservation);
        void AddUpdateReservationUsingObject(IEvvirenReservation reservation);
        void AddUpdateReservationUsingObjectId(IEvvirenReservation reservation);
        void AddUpdateReservationUsingAccessGroup(IEvvirenReservation reservation);
        void DeleteReservation(string identifier, int reservationId = 0);
        void DeleteAllReservations();

        // Accessgroups and reservation objects
        IList<IEvvirenAccessGroup> GetAllAccessGroups();
        void AddReservationObject(IEvvirenReservationObject reservationObject);
        void UpdateReservationObject(IEvvirenReservationObject reservationObject);
        void DeleteReservationObject(int objectId);
    }
    #endregion

    #region ---------------  Subscriptions   ---------------
    public delegate void SubsOnCardEvent(object sender, ICardEvent cardEvent);

    /// <summary>
    /// Main object to subscribe to listS
    /// </summary>
    public interface IEvvirenSubscriptions
    {
        #region --------------- General event support ---------------
        void StartGeneralEventsSubscription();
        void StopGeneralEventsSubscription();
        bool IsSubscribingToGeneralEvents { get; }
        #endregion

        #region --------------- Card event support  ---------------
        void StartCardEventsSubscription();
        void GetCardEventsDates(DateTime dtFrom, DateTime dtTo);
        void GetCardEventsSequence(Int32 from, Int32 to);
        void StopCardEventsSubscription();
        bool IsSubscribingToCardEvents { get; }
        #endregion

        #region --------------- Reservations  ---------------
        void StartReservationObjectSubscription();
        void StopReservationObjectSubscription();
        bool IsSubscribingToReservationObject { get; }

        void StartReservationsSubscription();
        void StopReservationsSubscription();
        bool IsSubscribingToReservations { get; }
        #endregion

        // Events called when changes happens
        event SubsOnGeneralEvent OnGeneralEvent;
        event SubsOnCardEvent OnCardEvent;
        event SubsOnReservationObjectEvent OnReservationObjectEvent;
        event SubsOnReservationEvent OnReservationEvent;
    }
    #endregion

    #region ---------------  Unit and Accessgrups  ---------------
    public interface IEvvirenUnit
    {
        string Name { get; }
        int UnitID { get; }
        new string ToString();
        IList<IEvvirenAccessGroup> GetAccessGroups();
        IList<IEvvirenObject> GetControlChannels();
    }

    /// <summary>
    /// An access group on a unit
    /// </summary>
    public interface IEvvirenAccessGroup
    {
        int UnitId { get; set; }
        string UnitText { get; set; }
        int AccessGroupId { get; set; }
        string AccessGroupText { get; set; }
        new string ToString();
    }

    // standard object event
    public delegate void UnitObjectHandler(object sender, IEvvirenUnit Unit);


    public interface IEvvirenUnitControl
    {
        /// <summary>
        /// Event to recieve info updates 
        /// </summary>
        event UnitObjectHandler OnUnit;
        /// <summary>
        /// Get all dUnits
        /// </summary>
        /// <returns>List with all units</returns>
        IList<IEvvirenUnit> GetAllUnits();

        /// <summary>
        /// Get all access groups for all units
        /// This will list all unit and access groups/objects we have permission to list
        /// </summary>
        /// <returns>List with all access groups</returns>
        IList<IEvvirenAccessGroup> GetAllAccessGroups();

        /// <summary>
        /// Get all access groups for a unit
        /// This will list all units and access groups/objects and control channels we have permission to list
        /// </summary>
        /// <param name="unitId">Unit</param>
        /// <returns>List with access groups</returns>
        IList<IEvvirenAccessGroup> GetAllAccessGroups(int unitId);

        /// <summary>
        /// Get all control channels for a unit
        /// This will list all control channels we have permission to list
        /// </summary>
        /// <param name="unitId">Unit</param>
        /// <returns>List with control channels</returns>
        IList<IEvvirenObject> GetAllControlChannels(int unitId);

        /// <summary>
        /// Get all units including all access groups and control channels
        /// Will list all units and access groups/objects and control channels we have permission to list
        /// Will work without ser being connected
        /// </summary>
        /// <returns>List with units</returns>
        IList<IEvvirenUnitItem> GetAllUnitItems();

        /// <summary>
        /// Access groups for a unit
        /// Will list all units and access groups/objects and control channels we have permission to list
        /// Will work without user being connected
        /// </summary>
        /// <param name="unitId">Unit id</param>
        /// <returns>List with access groups</returns>
        IList<IEvvirenAccessGroupItem> GetAllAccessGroupItems(int unitId);

        /// <summary>
        /// Get all control channels for a unit
        /// Will list all control channels we have permission to list
        /// </summary>
        /// <param name="unitId">Unit id</param>
        /// <returns>List with control channels</returns>
        IList<IEvvirenCtlChannelItem> GetAllControlChannelItems(int unitId);
        /// <summary>
        /// Get control channel for a unit and if only intrested in control channels visible from
        /// log in (UnitTab)
        /// </summary>
        /// <param name="unitId">Unit id</param>
        /// <param name="visible">Filter settings</param>
        /// <returns>List with control channels</returns>
        IList<IEvvirenCtlChannelItem> GetControlChannelItems(int unitId, VisibleTo visible);
    }

    #region ---------------  Controll channels and Access groups (with ctrl chans)  ---------------

    public enum VisibleTo : int
    {
        VisibleTo_Unknown = 0,
        VisibleTo_PCview,
        VisibleTo_PCctrl,
        VisibleTo_AccessAuth,
        VisibleTo_AccessGroup,
        VisibleTo_SubUnit,
        VisibleTo_Output,
        VisibleTo_AlarmGroup,
        VisibleTo_ReportGroup,
        VisibleTo_ControlChannel,
        VisibleTo_DisplayText
    }

    public interface IEvvirenCtlChannelItem
    {

        string Name { get; }
        int UnitID { get; }
        int CtlChannelId { get; }
        bool IsVisibleTo(VisibleTo visible);
    }

    public interface IEvvirenUnitItem
    {
        int UnitID { get; }
        string Name { get; }
        IList<IEvvirenAccessGroupItem> GetAllAccessGroupItems();
        IList<IEvvirenCtlChannelItem> GetAllControlChannelItems();
        IList<IEvvirenCtlChannelItem> GetControlChannelItems(VisibleTo visible);
    }

    public interface IEvvirenAccessGroupItem
    {
        new string ToString();

        int AccessGroupId { get; }
        int UnitID { get; }
        string Name { get; }
    }
    #endregion
    #endregion

    #region ---------------  Virtual system   ---------------

    public delegate void vsOnActionRequest(object sender, IVirtualSystemActionRequest ActionRequest);

    public interface IVirtualSystem
    {
        // obejct oriented items
        IVirtualSystemInput GetInput(int Idx);
        IList<IVirtualSystemInput> GetAllInputs();
        void AddOrUpdateInput(int Idx, string Name, bool isPassive = false, bool canSetPassiveFromOPPGM = true);
        void SetInputStatusText(int Idx, string Status, string Info);
        void DeleteInput(int Idx);
        void SetInputActive(int Idx, bool Active, int PersonId = 0);
        void InputRestored(int Idx, string Text = "", int PersonId = 0);
        // events
        IVirtualSystemEvent GetEvent(int Idx);
        IList<IVirtualSystemEvent> GetAllEvents();
        void SendEvent(int InputIdx, int EventIdx, bool Revert = false, VirtualSystemEventReset ResetAllowed = VirtualSystemEventReset.EventReset_UseEvvirenSettings);
        void AddOrUpdateEvent(int Idx, string Name);
        void DeleteEvent(int Idx);
        // events from Evviren
        event vsOnActionRequest OnActionRequest;
    }

    public enum VirtualSystemActions : int
    {
        VirtualAction_unknown = 0,
        VirtualAction_SetPassive,				//Evviren wants you to perform the passivation of the virtual input !
        VirtualAction_SetActive,					//Evviren wants you to perform the activation of the virtual input !
        VirtualAction_Restored,					// Evviren wants you to confirm the restoring (ReturnToNormal) of an input
        VirtualAction_ResetRequest					// Event Reset request from Evviren for a Virtual Event.
    }

    public enum VirtualSystemEventReset : int
    {
        EventReset_UseEvvirenSettings = 0,
        EventReset_Allowed = 1,
        EventReset_NotAllowed = 2
    }
    public interface IVirtualSystemActionRequest
    {
        int Input { get; }
        string Text { get; }
        VirtualSystemActions Action { get; }
        void Reset(string text = null);
        void SetActive(bool bActive);
    }
    public interface IVirtualSystemEvent
    {
        int Id { get; set; }
        string Name { get; set; }
        void SignalEvent(int Input, VirtualSystemEventReset ResetAllowed = VirtualSystemEventReset.EventReset_UseEvvirenSettings);
        void RevertEvent(int Input);
    }
    public interface IVirtualSystemInput
    {

        int Id { get; }
        string Name { get; }
        bool CanSetPassive { get; }
        string Info { get; }
        string Status { get; }
        bool IsActive { get; }
        void SetStatusAndInfoText(string StatusText, string InfoText);
        void SetActive(bool Active);
        void SetCanSetPassiveFromEvviren(bool PassivationAllowed);
        void Reset(string Text = "");
    }
    #endregion
}
// ---------------------------- END OF DEFS -------------------------
