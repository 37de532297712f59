using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Threading;

namespace AlneVik {
  /// <summary>
  /// Represents the EVVIREN PrAdmin service over COM.
  /// </summary>
  /// <seealso cref="AlneVik.IEvvirenPersonRegistry" />
  public class EvvirenPersonRegistry : IEvvirenPersonRegistry {
    /// <summary>
    /// Error codes are returend by many functions
    /// Make sure you check them!!!!!
    /// </summary>
    public enum ErrorCodes {
      // Error:      -3 Specified HRESULT - use COMException.ErrorCode property to get actual error type.
      NotSpecified = -3,

      // Error:      -2 Communications error.
      CommunicationsError = -2,

      // Error:      -1 Time Out.
      TimeOut = -1,

      // ACK:         0 Nak.
      NAK = 0,

      // ACK:         1 Ackowledge.
      ACK = 1,

      // ACK:         2 Not allowed.
      NotAllowed = 2,

      // WQL:         3 Query complete.
      QueryComplete = 3,

      // WQL:         4 Query to few parameters.
      QueryToFewParameters = 4,

      // WQL:         5 Query parameter out of range.
      QueryParameterOutOfRange = 5,

      // WQL:         6 Parameter out of range.
      ParameterOutOfRange = 6
    }

    /// <summary>
    /// Delegate function to receive a person from the Evviren Registry
    /// </summary>
    /// <param name="sender">Will be DBNull.Value or object sending the event</param>
    /// <param name="Person">The person including all properties</param>
    public delegate void PersonsHandler(object sender, EvvirenPerson Person);

    /// <summary>
    /// Delegate function to receive an organization with all properties
    /// </summary>
    /// <param name="sender">Will be DBNull.Value or object sending the event</param>
    /// <param name="Organization">The organization</param>
    public delegate void OrganizationHandler(object sender, EvvirenOrganization Organization);

    /// <summary>
    /// Delegate function to receive a department with all properties
    /// </summary>
    /// <param name="sender">Will be DBNull.Value or object sending the event</param>
    /// <param name="Department">The department</param>
    public delegate void DepartmentHandler(object sender, EvvirenDepartment Department);

    /// <summary>
    /// Delegate function to receive a person type with all properties
    /// </summary>
    /// <param name="sender">Will be DBNull.Value or object sending the event</param>
    /// <param name="PersonType">The person type</param>
    public delegate void PersonTypeHandler(object sender, EvvirenPersonType PersonType);

    /// <summary>
    /// Delegate function to receive when a person has changed inside the Evviren registry
    /// </summary>
    /// <param name="sender">Will be DBNull.Value or object sending the event</param>
    /// <param name="PersonEvent">Basic information about the changed person</param>
    public delegate void PersonChangedEventHandler(object sender, EvvirenPersonChanged PersonEvent);

    internal delegate void PrPersonHandler(object sender, ref PersonRecord prPerson);
    internal delegate void PrOrganizationHandler(object sender, ref OrganizationRecord prOrg);
    internal delegate void PrDepartmentHandler(object sender, ref DepartmentRecord prDept);
    internal delegate void PrPersonTypeHandler(object sender, ref PersonTypeRecord prType);
    internal delegate void PrPersonAccessHandler(object sender, ref PersonAccessRequest prPersonAccess);

    /// <summary>
    /// Event to receive incomming persons
    /// </summary>
    public event PersonsHandler OnPerson;

    /// <summary>
    /// Event to receive incomming organizations
    /// </summary>
    public event OrganizationHandler OnOrganization;

    /// <summary>
    /// Event to receive incomming departments
    /// </summary>
    public event DepartmentHandler OnDepartment;

    /// <summary>
    /// Event to receive incomming person types
    /// </summary>
    public event PersonTypeHandler OnPersonType;

    /// <summary>
    /// Event to receive incoming changes of person in the registry
    /// </summary>
    public event PersonChangedEventHandler OnPersonEvent;

    /// <summary>
    /// Event to receive incoming persons
    /// </summary>
    internal event PrPersonHandler PersonReceived;

    /// <summary>
    /// Event to receive incomming organizations
    /// </summary>
    internal event PrOrganizationHandler OrganizationReceived;

    /// <summary>
    /// Event to receive incomming departments
    /// </summary>
    internal event PrDepartmentHandler DepartmentReceived;

    /// <summary>
    /// Event to receive incomming person types
    /// </summary>
    internal event PrPersonTypeHandler PersonTypeReceived;

    /// <summary>
    /// Event to receive incomming person access information.
    /// </summary>
    internal event PrPersonAccessHandler PersonAccessReceived;

    private readonly EvvirenSession _session;
    private ErrorCodes _lastError;

    /// <summary>
    /// Retrieves the <see cref="ErrorCodes"/> of the latest operation.
    /// </summary>
    public ErrorCodes LastError { get { return _lastError; } }

    internal ErrorCodes LastErrorCode {
      get { return _lastError; }
      set { if (value != ErrorCodes.ACK && value != ErrorCodes.QueryComplete) _lastError = value; }
    }

    private readonly Dispatcher _dispatcher = Dispatcher.CurrentDispatcher;

    /// <summary>
    /// Creates new EvvirenPersonRegistry connector and connects to the Evviren Registry
    /// </summary>
    /// <param name="session">EvvirenSession which manages the connection</param>
    public EvvirenPersonRegistry(EvvirenSession session) {
      _session = session;
      session.PersonalRegistryEvent += new EvvirenSession.PersonalRegistryHandler(_OnPersonEvent);
    }

    /// <summary>
    /// Handling PersonalRegistry event
    /// </summary>
    /// <param name="s">Class</param>
    /// <param name="data"><see cref="EvvirenMessage"/> structure of the event</param>
    private void _OnPersonEvent(object s, EvvirenMessage data) {
      if (data.this_id != EvvirenMessage.MessageType.OTPDG_PERS_EVENT_ID) return;
      switch (((MessageRecord)data).otpdg_message_type) {
        case MessageRecord.MessageType.OTPDG_DATATYPE_PRPERSONCHANGED: // Person changed
          _OnPrPerson((SubscriptionRequest)data);
          break;
        case MessageRecord.MessageType.OTPDG_DATATYPE_PERSACCESS: // Access information of person 
          _OnPrPersonAccess((PersonAccessRequest)data);
          break;
      }
    }

    /// <summary>
    /// Handling person with detailed information (access information)
    /// </summary>
    /// <param name="Person"><see cref="PersonAccessRequest"/> structure of the event</param>
    private void _OnPrPersonAccess(PersonAccessRequest Person) {
      if (PersonAccessReceived != null) PersonAccessReceived(this, ref Person);
    }

    /// <summary>
    /// Handling a person change reported by the subscription
    /// </summary>
    /// <param name="Person"><see cref="SubscriptionRequest"/> structure of the event</param>
    private void _OnPrPerson(SubscriptionRequest Person) {
      _OnPerson(new EvvirenPersonChanged(Person));
    }


    /// <summary>
    /// Fires the person changed event
    /// </summary>
    /// <param name="PersonEvent">Person</param>
    private void _OnPerson(EvvirenPersonChanged PersonEvent) {
      if (OnPersonEvent == null) return;
      if (_dispatcher.Thread == Thread.CurrentThread)
        OnPersonEvent(this, PersonEvent);
      else {
        _dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() => { _OnPerson(PersonEvent); }));
        return;
      }
    }

    /// <summary>
    /// Calls clean up routine by Garbage Collector
    /// </summary>
    ~EvvirenPersonRegistry() {
      _Dispose(true);
    }

    bool _isDisposed;
    /// <summary>
    /// Dispose routine which unsubscribes.
    /// </summary>
    /// <param name="CalledByGC">True if called by Garbage Collector</param>
    private void _Dispose(bool CalledByGC) {
      lock (this) {
        if (_isDisposed) return;
        _isDisposed = true;
      }
      if (CalledByGC) return;
      _Dispose();
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Actually unsubscribes from events
    /// </summary>
    private void _Dispose() {
      _session.PersonalRegistryEvent -= new EvvirenSession.PersonalRegistryHandler(_OnPersonEvent);
    }

    /// <summary>
    /// Calls Dispose to unsubscribe and cleanUp resources
    /// </summary>
    public void Dispose() {
      _Dispose(false);
    }

    /// <summary>
    /// Retrieves a person from the registry
    /// </summary>
    /// <param name="ExternalId">ExternalID of the person or null / "" / empty to retrieve from Internal Id</param>
    /// <param name="IncludeObjects">Objects that needs to be included. 
    /// On default Person object, Access groups, Person status (including override), Account</param>
    /// <returns>Person with assigned objects</returns>
    public IEvvirenPerson GetPerson(string ExternalId = "", EvvirenPerson.PersonObjects IncludeObjects = EvvirenPerson.PersonObjects.PersonObj_Unknown) {
      PersonRecord _tmp = new PersonRecord(null, null, null, -1, -1, 0);
      if (!string.IsNullOrEmpty(ExternalId)) _tmp.otpdg_EXT_ID = ExternalId;

      _tmp.otpdg_data_type = EvvirenRecord.RecordOperation.OTPDG_DATATYPE_RETRIEVE;
      _tmp.otpdg_object_mask = (int)IncludeObjects;

      EvvirenMessage _base = _tmp;
      _base.RequestId = RequestIdSequence.NextId;
      EvvirenPersons _persons = new EvvirenPersons(_base.RequestId);
      PersonReceived += _persons.AddPersonIfMatch;
      try {
        if (_Send(_base) == false) throw new EvvirenComException(LastError);
        if (_persons.Count > 0) return _persons[0];
        return null;
      } finally {
        PersonReceived -= _persons.AddPersonIfMatch;
      }


    }

    /// <summary>
    /// Gets access information for a person by <paramref name="externalId"/> at a specific <paramref name="unitId" />
    /// </summary>
    /// <param name="externalId">External ID of person</param>
    /// <param name="unitId">UnitId of organization/department</param>
    /// <returns><see cref="IEvvirenPersonAccess"/> object with with all information about the access</returns>
    public IEvvirenPersonAccess GetPersonAccess(string externalId, int unitId) {
      PersonAccessRequest _tmp = new PersonAccessRequest(externalId);
      _tmp.unitID = unitId;
      _tmp.otpdg_data_type = PersonAccessRequest.AccessOperation.OTPDG_DATATYPE_RETRIEVE;

      EvvirenMessage _base = _tmp;
      _base.RequestId = RequestIdSequence.NextId;
      EvvirenPersonAccess _pa = new EvvirenPersonAccess(_base.RequestId, externalId, unitId);

      PersonAccessReceived += _pa.OnPersonAccessEvent;
      try {
        if (_Query(_base) == false) throw new EvvirenComException(LastError);
        return _pa;
      } finally {
        PersonAccessReceived -= _pa.OnPersonAccessEvent;
      }
    }

    /// <summary>
    /// Updates access information of a person.
    /// </summary>
    /// <param name="personAccess">The access information to store</param>
    public void UpdatePersonAccess(IEvvirenPersonAccess personAccess) {
      PersonAccessRequest _tmp = _MapPrPersonAccessGroup(personAccess);
      EvvirenMessage _base = _tmp;
      _base.RequestId = RequestIdSequence.NextId;
      EvvirenPersonAccess _pa = new EvvirenPersonAccess(_base.RequestId, personAccess.ExternalId, personAccess.UnitId);
      if (_Update(_base)) return;

      throw new EvvirenComException(LastError);
    }

    /// <summary>
    /// Private implementation fires events
    /// </summary>
    /// <param name="s">Class</param>
    /// <param name="data"><see cref="EvvirenMessage"/> structure of the event</param>
    private void _OnPrPerson(object s, EvvirenMessage data) {
      if (data.Type != RecordFile.RecordType.OTPDG_FILE_PERSONAL) return;
      switch (data.this_id) {
        case EvvirenMessage.MessageType.OTPDG_PERS_PERSON_ID:
          RouteChange((EvvirenRecord)data);
          break;
      }
    }

    internal void RouteChange(EvvirenRecord Item) {
      switch (Item.this_type) {
        case EvvirenRecord.RecordKind.OTPDG_UTYPE_DATABASE: // This is mostly a person
          var person = (PersonRecord)Item;
          if (PersonReceived != null) PersonReceived(this, ref person);
          if (OnPerson != null) OnPerson(this, new EvvirenPerson((PersonRecord)Item));
          break;
        case EvvirenRecord.RecordKind.OTPDG_UTYPE_ORGANIZATION:
          OrganizationRecord _org;
          if (OrganizationReceived != null) {
            _org = (OrganizationRecord)Item;
            OrganizationReceived(this, ref _org);
          }
          if (OnOrganization != null) {
            var org = new EvvirenOrganization((OrganizationRecord)Item);
            OnOrganization(this, org);
          }
          break;
        case EvvirenRecord.RecordKind.OTPDG_UTYPE_DEPARTMENT:
          DepartmentRecord _dept;
          if (DepartmentReceived != null) {
            _dept = (DepartmentRecord)Item;
            DepartmentReceived(this, ref _dept);
          }
          if (OnDepartment != null) {
            var dept = new EvvirenDepartment((DepartmentRecord)Item);
            OnDepartment(this, dept);
          }
          break;
        case EvvirenRecord.RecordKind.OTPDG_UTYPE_PERSONT:
          if (PersonTypeReceived != null) {
            var type = (PersonTypeRecord)Item;
            PersonTypeReceived(this, ref type);
          }
          if (OnPersonType != null) {
            var type = new EvvirenPersonType((PersonTypeRecord)Item);
            OnPersonType(this, type);
          }
          break;
      }
    }

    /// <summary>
    /// Gets all organizations of the current registry
    /// </summary>
    /// <returns>List of organizations</returns>
    public IList<IEvvirenOrganization> GetAllOrganizations() {
      var org = new OrganizationRecord(-1, null, null);
      var query = new RequestBatch(0);
      query.add_info_object(org);

      EvvirenMessage _base = query;
      _base.RequestId = RequestIdSequence.NextId;
      EvvirenOrganizations orgs = new EvvirenOrganizations(_base.RequestId);
      OrganizationReceived += orgs.AddMatchingOrganization;
      try {
        if (_Query(_base) == false) throw new EvvirenComException(LastError);
        return orgs;
      }
      finally {
        OrganizationReceived -= orgs.AddMatchingOrganization;
      }
    }

    /// <summary>
    /// Retrives all departments by a the OrganizationId
    /// </summary>
    /// <param name="Organization">The OrganizationId for which the departments needs to be retrieved</param>
    /// <returns>List of <see cref="IEvvirenDepartment"/></returns>
    public IList<IEvvirenDepartment> GetDepartments(int Organization) {
      var d = new DepartmentRecord(Organization, -1, -1, null, null);
      var query = new RequestBatch(0);
      query.add_info_object(d);

      EvvirenMessage _base = query;
      _base.RequestId = RequestIdSequence.NextId;
      EvvirenDepartments _depts = new EvvirenDepartments(_base.RequestId);
      DepartmentReceived += _depts.AddMatchingDepartment;
      try {
        if (_Query(_base) == false) throw new EvvirenComException(LastError);
        return _depts;
      }
      finally {
        DepartmentReceived -= _depts.AddMatchingDepartment;
      }
    }

    /// <summary>
    /// Gets the person types of the organization.
    /// </summary>
    /// <param name="OrganizationId">The organization id.</param>
    /// <returns>List of person types</returns>
    public IList<IEvvirenPersonType> GetPersonTypes(int OrganizationId) {
      var pt = new PersonTypeRecord(-1, OrganizationId, null, null);
      var query = new RequestBatch(0);
      query.add_info_object(pt);

      EvvirenMessage _base = query;
      _base.RequestId = RequestIdSequence.NextId;
      EvvirenPersonTypes org = new EvvirenPersonTypes(_base.RequestId);
      PersonTypeReceived += org.AddPersonTypeIfMatch;
      try {
        if (_Query(_base) == false) throw new EvvirenComException(LastError);
        return org;
      }
      finally {
        PersonTypeReceived -= org.AddPersonTypeIfMatch;
      }
    }

    internal CardCodeRecord MapCardCode(IEvvirenCardCode card) {
      return new CardCodeRecord(card.CardCode, card.State, card.AssignedPersonId, card.Desc);
    }

    internal PersonRecord MapPerson(IEvvirenPerson person) {
      var data = new PersonRecord(person.Name, person.LastName, null, person.PersonType, 100, person.InternalId);
      data.otpdg_organization = person.Organization;
      data.otpdg_department = person.Department;
      data.otpdg_data_type = EvvirenRecord.RecordOperation.OTPDG_DATATYPE_UPDATE;

      data.otpdg_EXT_ID = person.ExternalID;
      data.otpdg_start_date = person.ValidFrom;
      data.otpdg_stop_date = person.ValidTo;
      data.otpdg_address = person.Address;
      data.otpdg_email = person.Email;
      data.otpdg_vip = person.VIP;
      data.otpdg_phoneHome = person.PhoneHome;
      data.otpdg_phoneMobile = person.PhoneMobile;
      data.otpdg_phoneOffice = person.PhoneOffice;
      data.otpdg_PIN = person.PIN;
      data.otpdg_remarks = person.Remark;
      data.otpdg_status = person.State;
      data.otpdg_override_status = person.State;

      data.otpdg_start_date = person.ValidFrom;
      data.otpdg_stop_date = person.ValidTo;


      foreach (EvvirenCardCode zCard in person.Cards) {
        var card = zCard.ToRecord();
        data.addObjToList(card);
      }

      foreach (EvvirenPersonalField zField in person.PersonalFields) {
        var field = zField.ToRecord();
        data.addObjToList(field);
      }

      foreach (EvvirenPersonShare zShare in person.PersonShares) {
        var share = zShare.ToRecord();
        data.addObjToList(share);
      }

      if (person.Image != null && person.ImageUpdated == true) {
        MemoryStream s = new MemoryStream();

        using (Bitmap _tmp = new Bitmap(person.Image))
          _tmp.Save(s, ImageFormat.Jpeg);

        data.otpdg_photo = s.ToArray();
        data.addObjToList(PersonRecord.PersonField.OTPDG_INCLUDEOBJECT_IMAGE);
      }

      return data;
    }

    /// <summary>
    /// Adds a new person or updates an existing one in the registry
    /// </summary>
    /// <param name="Person">The person as writable Evviren person</param>
    public void AddOrUpdatePerson(IEvvirenPerson Person) {
      PersonRecord _tmp = MapPerson(Person);

      switch (_tmp.otpdg_status) {
        case (int)PersonState.Wasted: _tmp.otpdg_data_type = EvvirenRecord.RecordOperation.OTPDG_DATATYPE_DELETE; break;
        case (int)PersonState.Deleted: _tmp.otpdg_data_type = EvvirenRecord.RecordOperation.OTPDG_DATATYPE_REMOVE; break;
        default: _tmp.otpdg_data_type = EvvirenRecord.RecordOperation.OTPDG_DATATYPE_UPDATE; break;
      }

      if (_Update(_tmp)) return;

      throw new EvvirenComException(LastError);
    }

    /// <summary>
    /// Removes a person in the registry
    /// </summary>
    /// <param name="Person">The person as writable Evviren person</param>
    public void DeletePerson(IEvvirenPerson Person) {
      PersonRecord person = new PersonRecord(null, null, null, -1, -1, -1)
      {
        otpdg_EXT_ID = Person.ExternalID
      };

      person.otpdg_data_type = EvvirenRecord.RecordOperation.OTPDG_DATATYPE_DELETE;
      if (_Update(person)) return;

      throw new EvvirenComException(LastError);
    }

    /// <summary>
    /// Removes a person identified by ExternalId
    /// </summary>
    /// <param name="ExternalId">The ExternalId of the person</param>
    public void DeletePerson(string ExternalId) {
      PersonRecord person = new PersonRecord(null, null, null, -1, -1, -1)
      {
        otpdg_EXT_ID = ExternalId
      };

      person.otpdg_data_type = EvvirenRecord.RecordOperation.OTPDG_DATATYPE_DELETE;
      if (_Update(person)) return;

      throw new EvvirenComException(LastError);
    }

    /// <summary>
    /// Adds a card to an existing person
    /// </summary>
    /// <param name="ExternalId">The external id of the person</param>
    /// <param name="Card">Details of the card</param>
    public void AddCard(string ExternalId, IEvvirenCardCode Card) {
      CardCodeRecord _card = new CardCodeRecord(Card.CardCode, Card.State, -1, Card.Desc)
      {
        ExternalId = ExternalId,
      };

      _card.otpdg_data_type = EvvirenRecord.RecordOperation.OTPDG_DATATYPE_UPDATE;
      if (_Update(_card)) return;

      throw new EvvirenComException(LastError);
    }

    /// <summary>
    /// Updates an existing card of a person.
    /// </summary>
    /// <param name="Card">The card with its new values</param>
    public void UpdateCard(IEvvirenCardCode Card) {
      CardCodeRecord _card = MapCardCode(Card);

      switch (Card.State) {
        case 255: _card.otpdg_data_type = EvvirenRecord.RecordOperation.OTPDG_DATATYPE_DELETE; break;
        case 256: _card.otpdg_data_type = EvvirenRecord.RecordOperation.OTPDG_DATATYPE_REMOVE; break;
        default: _card.otpdg_data_type = EvvirenRecord.RecordOperation.OTPDG_DATATYPE_MODIFY; break;
      }

      if (_Update(_card)) return;

      throw new EvvirenComException(LastError);
    }

    /// <summary>
    /// Shares a person with another organization
    /// </summary>
    /// <param name="ExternalId">ExternalId of the person</param>
    /// <param name="OrganizationId">OrganizationId to share the person</param>
    /// <param name="DepartmentId">DepartmentId of the organization</param>
    /// <param name="PersonType">Person type inside the organization</param>
    public void SharePerson(string ExternalId, int OrganizationId, int DepartmentId, int PersonType) {
      PersonShareRecord share = new PersonShareRecord(-1, OrganizationId, DepartmentId, PersonType);
      share.ExternalId = ExternalId;

      share.otpdg_data_type = EvvirenRecord.RecordOperation.OTPDG_DATATYPE_UPDATE;
      if (_Update(share)) return;

      throw new EvvirenComException(LastError);
    }

    /// <summary>
    /// Removes a person from another organization
    /// </summary>
    /// <param name="ExternalId">ExternalId of the person</param>
    /// <param name="OrganizationId">OrganizationId to remove the person (share)</param>
    public void RemoveShare(string ExternalId, int OrganizationId) {
      PersonShareRecord share = new PersonShareRecord(-1, OrganizationId, -1, -1);
      share.ExternalId = ExternalId;

      share.otpdg_data_type = EvvirenRecord.RecordOperation.OTPDG_DATATYPE_REMOVE;
      if (_Update(share)) return;

      throw new EvvirenComException(LastError);
    }

    /// <summary>
    /// Queries data from PrAdmin by IPC and waits for the response
    /// </summary>
    /// <param name="data">The command to query people, departments, organizations</param>
    /// <returns>true if successful, false if failed</returns>
    private bool _Query(EvvirenMessage data) {
      using (EvvirenSessionClient update = new EvvirenSessionClient(_session)) {
        update.MessageReceived += _OnPrPerson;
        if (update.SendRequest(data) && update.WaitForResponse()) return true;
        LastErrorCode = (ErrorCodes)update.ConnectionState;
      }
      return false;
    }

    /// <summary>
    /// Updates data to PrAdmin by IPC
    /// </summary>
    /// <param name="data">The command to update people, departments, organizations</param>
    /// <returns>true if successful, false if failed</returns>
    private bool _Update(EvvirenMessage data) {
      using (EvvirenSessionClient worker = new EvvirenSessionClient(_session)) {
        worker.MessageReceived += _OnPrPerson;
        if (worker.SendRequest(data)) return true;
        LastErrorCode = (ErrorCodes)worker.ConnectionState;
      }
      return false;
    }

    /// <summary>
    /// Sends a message to PrAdmin by IPC
    /// </summary>
    /// <param name="data">The command to send</param>
    /// <returns>true if successful, false if failed</returns>
    private bool _Send(EvvirenMessage data) {
      using (EvvirenSessionClient worker = new EvvirenSessionClient(_session)) {
        worker.MessageReceived += _OnPrPerson;
        if (worker.SendMessage(data)) return true;
        LastErrorCode = (ErrorCodes)worker.ConnectionState;
      }
      return false;
    }

    /// <summary>
    /// Queries for persons
    /// </summary>
    /// <param name="Query">The person query</param>
    /// <returns>List of persons</returns>
    public IList<IEvvirenPerson> QueryPersons(EvvirenPersonalFieldQuery Query) {
      var _tmp = Query.BuildRecord();
      EvvirenMessage _data = _tmp;
      _data.RequestId = RequestIdSequence.NextId;

      EvvirenPersons _ret = new EvvirenPersons(_data.RequestId);
      PersonReceived += _ret.AddPersonIfMatch;
      try {
        if (_Query(_data) == false) throw new EvvirenComException(LastError);
        return _ret;
      }
      finally {
        PersonReceived -= _ret.AddPersonIfMatch;
      }
    }

    /// <summary>
    /// Updates or adds a personal field to an existing person
    /// </summary>
    /// <param name="ExternalId">Person's ExtId</param>
    /// <param name="FieldId">The id of the field</param>
    /// <param name="Text">The text</param>
    public void UpdateExtraPersonalField(string ExternalId, int FieldId, string Text) {
      var _query = new PersonalFieldQueryRecord(ExternalId, -1);
      _query.otpdg_data_type = EvvirenRecord.RecordOperation.OTPDG_DATATYPE_MODIFY;

      PersonalFieldRecord _pf = new PersonalFieldRecord(FieldId, FieldId.ToString(), 0, "", 0, 0, 0)
      {
        otpdg_charvalue = Text
      };
      _query._otpdg_pfeAdd(_pf);

      _query.RequestId = RequestIdSequence.NextId;
      if (_Update(_query)) return;

      throw new EvvirenComException(LastError);
    }

    /// <summary>
    /// Retrieves persons matching firstname or lastname
    /// % for multiple characters in query
    /// * is also supported
    /// </summary>
    /// <param name="ExternalId">External Id of the person</param>
    /// <param name="FirstName">The firstname of the person like Ipsel*</param>
    /// <param name="LastName">The lastname of the person</param>
    /// <param name="OrganisationId">Restriction to organization</param>
    /// <param name="DepartmentId">Restriction to a specific department</param>
    /// <returns>List of persons matching the query</returns>
    public IList<IEvvirenPerson> GetPersons(string ExternalId = "", string FirstName = "", string LastName = "", 
                                  int OrganisationId = -1, int DepartmentId = -1) {
      var query = new PersonRecord(FirstName?.Replace('*', '%'), LastName?.Replace('*', '%'),null,-1,-1,-1);
      query.selectObject(PersonRecord.PersonField.OTPDG_INCLUDEOBJECT_PERSON);
      query.otpdg_EXT_ID = ExternalId;

      query.otpdg_organization = OrganisationId;
      query.otpdg_department = DepartmentId;

      RequestBatch itm = new RequestBatch(0);
      itm.add_info_object(query);

      EvvirenMessage _data = itm;
      _data.RequestId = RequestIdSequence.NextId;

      EvvirenPersons ret = new EvvirenPersons(_data.RequestId);
      PersonReceived += ret.AddPersonIfMatch;
      try {
        if (_Query(_data) == false) throw new EvvirenComException(LastError);
        return ret;
      }
      finally {
        PersonReceived -= ret.AddPersonIfMatch;
      }
    }

    /// <summary>
    /// Queries Evviren registry for persons restricted by the values in the <see cref="EvvirenPersonQuery"/>
    /// </summary>
    /// <param name="Query">The <see cref="EvvirenPersonQuery"/> with restrictions</param>
    /// <returns>List of persons matching the restrictions</returns>
    public IList<IEvvirenPerson> GetPersons(EvvirenPersonQuery Query) {
      PersonSearchRecord qry = new PersonSearchRecord(Query.ExternalId, Query.FirstName, Query.LastName);
      qry.otpdg_organization = Query.Organization;
      qry.otpdg_department = Query.Department;
      qry.setStartDate((EvvirenRecord.DateQueryMode)Query.QFrom, Query.From);
      qry.setEndDate((EvvirenRecord.DateQueryMode)Query.QTo, Query.To);
      qry.identity = Query.Identifier;

      var query = new RequestBatch(0);
      query.add_info_object(qry);

      EvvirenMessage _data = query;
      _data.RequestId = RequestIdSequence.NextId;

      EvvirenPersons ret = new EvvirenPersons(_data.RequestId);
      PersonReceived += ret.AddPersonIfMatch;
      try {
        if (_Query(_data) == false) throw new EvvirenComException(LastError);
        return ret;
      }
      finally {
        PersonReceived -= ret.AddPersonIfMatch;
      }
    }


    /// <summary>
    /// Requests a subscription from the Evviren Registry
    /// All previous events are also transfered
    /// Events are limited for persons of the own organization!
    /// </summary>
    /// <param name="subscribeFrom">Subscribe from a specific date which is updated</param>
    public void SubscribeToChangesFrom(DateTime subscribeFrom) {
      // Registers our event subscription on EVVIREN PrAdmin
      SubscriptionRequest _tmp = new SubscriptionRequest(null, 0);
      _tmp.oid_InfoObj = SubscriptionRequest.SubscriptionMode.AcceptPersonEventFrom;
      _tmp.otpdg_fromDate = subscribeFrom;

      if (_Update(_tmp)) return;
      throw new EvvirenComException(LastError);
    }

    /// <summary>
    /// Requests a subscription from the Evviren Registry
    /// Limited for person updates and no old refreshes
    /// </summary>
    public void SubscribeToChanges() {
      // Registers our event subscription on EVVIREN PrAdmin
      SubscriptionRequest _tmp = new SubscriptionRequest(null, 0);
      _tmp.oid_InfoObj = SubscriptionRequest.SubscriptionMode.AcceptPersonEvents;

      if (_Update(_tmp)) return;
      throw new EvvirenComException(LastError);
    }

    /// <summary>
    /// Completely stops all events.
    /// </summary>
    /// <remarks>
    /// Evviren / .NET proxy will also stop events until SubscribeToChanges will be re called!
    /// </remarks>
    public void StopSubscribtion() {
      SubscriptionRequest _tmp = new SubscriptionRequest(null, 0);
      _tmp.oid_InfoObj = SubscriptionRequest.SubscriptionMode.StopAccept;

      if (_Update(_tmp)) return;
      throw new EvvirenComException(LastError);
    }

    private PersonAccessRequest _MapPrPersonAccessGroup(IEvvirenPersonAccess personAccess) {
      PersonAccessRequest info = new PersonAccessRequest(personAccess.ExternalId);
      info.unitID = personAccess.UnitId;
      info.otpdg_data_type = PersonAccessRequest.AccessOperation.OTPDG_DATATYPE_UPDATE;

      foreach (IEvvirenPersonAccessGroup _tmp in personAccess.AccessGroups) {
        StateRecord _accessGroup = _MapPrPersonAccessGroup(_tmp);
        if (_accessGroup.State == 0) continue;
        info._otpdg_pfeAdd(_accessGroup);
      }
      return info;
    }

    private StateRecord _MapPrPersonAccessGroup(IEvvirenPersonAccessGroup accessGroup) {
      StateRecord ret = new StateRecord();
      ret.State = (StateRecord.RecordState)accessGroup.State;
      ret.Flags = accessGroup.Index;
      ret.Count = accessGroup.CtlChannelId;
      ret.Id = accessGroup.AccessGroupId;
      ret.Mode = (StateRecord.RecordMode)accessGroup.Type;
      ret.Start = accessGroup.ValidFrom;
      ret.End = accessGroup.ValidTo;
      return ret;
    }
  }
}
