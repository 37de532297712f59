using System;

/// <summary>
/// A person of the registry with its cards, personal fields and shares.
/// </summary>
internal class PersonRecord : EvvirenRecord {
  private StringValue lastNameField = new StringValue();
  private StringValue externalIdField = new StringValue();
  private StringValue addressField = new StringValue();
  private StringValue emailField = new StringValue();
  private IntValue categoryField = new IntValue();
  private IntValue vipField = new IntValue();
  private IntValue lastSubunitField = new IntValue();
  private IntValue lastUnitField = new IntValue();
  private LongValue lastWhenField = new LongValue();
  private IntValue personTypeField = new IntValue();
  private StringValue phoneHomeField = new StringValue();
  private StringValue phoneMobileField = new StringValue();
  private StringValue phoneOfficeField = new StringValue();
  private StringValue pinField = new StringValue();
  private StringValue remarksField = new StringValue();
  private IntValue statusField = new IntValue();
  private IntValue overrideStatusField = new IntValue();
  private IntValue accessLevelField = new IntValue();
  private LongValue startDateField = new LongValue();
  private LongValue stopDateField = new LongValue();
  private IntValue objectMaskField = new IntValue();
  private BytesValue photoField = new BytesValue();
  private BytesValue thumbField = new BytesValue();
  private RecordList objects = new RecordList();

  public PersonRecord(string name, string lastName, string address, int personType, int accessLevel, int id)
    : base(RecordKind.OTPDG_UTYPE_DATABASE) {
    FieldList fields = this.CreateSection();
    fields.Add(ref lastNameField);
    fields.Add(ref externalIdField);
    fields.Add(ref addressField);
    fields.Add(ref emailField);
    fields.Add(ref categoryField);
    fields.Add(ref vipField);
    fields.Add(ref lastSubunitField);
    fields.Add(ref lastUnitField);
    fields.Add(ref lastWhenField);
    fields.Add(ref personTypeField);
    fields.Add(ref phoneHomeField);
    fields.Add(ref phoneMobileField);
    fields.Add(ref phoneOfficeField);
    fields.Add(ref pinField);
    fields.Add(ref remarksField);
    fields.Add(ref statusField);
    fields.Add(ref overrideStatusField);
    fields.Add(ref accessLevelField);
    fields.Add(ref startDateField);
    fields.Add(ref stopDateField);
    fields.Add(ref objectMaskField);
    fields.Add(ref photoField);
    fields.Add(ref thumbField);
    objects.AddTo(fields);
    Name = name;
    LastName = lastName;
    otpdg_address = address;
    PersonType = personType;
    AccessLevel = accessLevel;
    Id = id;
  }

  public string LastName { get { return lastNameField.Text; } set { lastNameField.Text = value; } }

  public string otpdg_EXT_ID { get { return externalIdField.Text; } set { externalIdField.Text = value; } }

  public string otpdg_address { get { return addressField.Text; } set { addressField.Text = value; } }

  public string otpdg_email { get { return emailField.Text; } set { emailField.Text = value; } }

  public int Category { get { return categoryField.Number; } set { categoryField.Number = value; } }

  public int otpdg_vip { get { return vipField.Number; } set { vipField.Number = value; } }

  public int LastLoggedSubunit { get { return lastSubunitField.Number; } set { lastSubunitField.Number = value; } }

  public int LastLoggedUnit { get { return lastUnitField.Number; } set { lastUnitField.Number = value; } }

  public DateTime LastLoggedWhen { get { return new DateTime(lastWhenField.Integer); } set { lastWhenField.Integer = value.Ticks; } }

  public int PersonType { get { return personTypeField.Number; } set { personTypeField.Number = value; } }

  public string otpdg_phoneHome { get { return phoneHomeField.Text; } set { phoneHomeField.Text = value; } }

  public string otpdg_phoneMobile { get { return phoneMobileField.Text; } set { phoneMobileField.Text = value; } }

  public string otpdg_phoneOffice { get { return phoneOfficeField.Text; } set { phoneOfficeField.Text = value; } }

  public string otpdg_PIN { get { return pinField.Text; } set { pinField.Text = value; } }

  public string otpdg_remarks { get { return remarksField.Text; } set { remarksField.Text = value; } }

  public int otpdg_status { get { return statusField.Number; } set { statusField.Number = value; } }

  public int otpdg_override_status { get { return overrideStatusField.Number; } set { overrideStatusField.Number = value; } }

  public int AccessLevel { get { return accessLevelField.Number; } set { accessLevelField.Number = value; } }

  public DateTime otpdg_start_date { get { return new DateTime(startDateField.Integer); } set { startDateField.Integer = value.Ticks; } }

  public DateTime otpdg_stop_date { get { return new DateTime(stopDateField.Integer); } set { stopDateField.Integer = value.Ticks; } }

  public int otpdg_object_mask { get { return objectMaskField.Number; } set { objectMaskField.Number = value; } }

  public byte[] otpdg_photo { get { return photoField.Bytes; } set { photoField.Bytes = value; } }

  public byte[] Thumbnail { get { return thumbField.Bytes; } set { thumbField.Bytes = value; } }

  /// <summary>
  /// Marks <paramref name="field"/> as included.
  /// </summary>
  public void selectObject(PersonField field) {
    otpdg_object_mask |= 1 << (int)field;
  }

  public void addObjToList(PersonField field) {
    selectObject(field);
  }

  public bool HasObject(PersonField field) {
    return (otpdg_object_mask & (1 << (int)field)) != 0;
  }

  public void addObjToList(CardCodeRecord card) {
    objects.Add(card);
    selectObject(PersonField.OTPDG_INCLUDEOBJECT_IDENTIFIER);
  }

  public void addObjToList(PersonalFieldRecord field) {
    objects.Add(field);
    selectObject(PersonField.OTPDG_INCLUDEOBJECT_FIELD);
  }

  public void addObjToList(PersonShareRecord share) {
    objects.Add(share);
    selectObject(PersonField.OTPDG_INCLUDEOBJECT_SHARE);
  }

  /// <summary>
  /// The next card from <paramref name="index"/> on, or null.
  /// </summary>
  public CardCodeRecord ReadCard(ref int index) { return objects.Read<CardCodeRecord>(ref index); }

  public PersonalFieldRecord ReadPersonalField(ref int index) { return objects.Read<PersonalFieldRecord>(ref index); }

  public PersonShareRecord ReadShare(ref int index) { return objects.Read<PersonShareRecord>(ref index); }

  public override byte[] Serialize() {
    objects.Pack();
    return base.Serialize();
  }

  /// <summary>
  /// Bit positions of <see cref="otpdg_object_mask"/>, the same as the flags of <see cref="AlneVik.EvvirenPerson.PersonObjects"/>.
  /// </summary>
  public enum PersonField {
    OTPDG_INCLUDEOBJECT_PERSON = 0,
    OTPDG_INCLUDEOBJECT_IDENTIFIER = 1,
    OTPDG_INCLUDEOBJECT_FIELD = 2,
    OTPDG_INCLUDEOBJECT_SHARE = 3,
    OTPDG_INCLUDEOBJECT_IMAGE = 4
  }
}

internal class CardCodeRecord : EvvirenRecord {
  private StringValue cardCodeField = new StringValue();
  private IntValue stateField = new IntValue();
  private IntValue assignedPersonIdField = new IntValue();
  private StringValue descriptionField = new StringValue();
  private StringValue externalIdField = new StringValue();

  public CardCodeRecord(string cardCode, int state, int assignedPersonId, string description)
    : base(RecordKind.OTPDG_UTYPE_CARD) {
    FieldList fields = this.CreateSection();
    fields.Add(ref cardCodeField);
    fields.Add(ref stateField);
    fields.Add(ref assignedPersonIdField);
    fields.Add(ref descriptionField);
    fields.Add(ref externalIdField);
    CardCode = cardCode;
    State = state;
    AssignedPersonId = assignedPersonId;
    Description = description;
  }

  public string CardCode { get { return cardCodeField.Text; } set { cardCodeField.Text = value; } }

  public int State { get { return stateField.Number; } set { stateField.Number = value; } }

  public int AssignedPersonId { get { return assignedPersonIdField.Number; } set { assignedPersonIdField.Number = value; } }

  public string Description { get { return descriptionField.Text; } set { descriptionField.Text = value; } }

  public string ExternalId { get { return externalIdField.Text; } set { externalIdField.Text = value; } }
}

internal class PersonShareRecord : EvvirenRecord {
  private IntValue personTypeField = new IntValue();
  private StringValue externalIdField = new StringValue();

  public PersonShareRecord(int id, int organizationId, int departmentId, int personType)
    : base(RecordKind.OTPDG_UTYPE_SHARE) {
    FieldList fields = this.CreateSection();
    fields.Add(ref personTypeField);
    fields.Add(ref externalIdField);
    Id = id;
    otpdg_organization = organizationId;
    otpdg_department = departmentId;
    PersonType = personType;
  }

  public int OrganizationId { get { return otpdg_organization; } set { otpdg_organization = value; } }

  public int DepartmentId { get { return otpdg_department; } set { otpdg_department = value; } }

  public int PersonType { get { return personTypeField.Number; } set { personTypeField.Number = value; } }

  public string ExternalId { get { return externalIdField.Text; } set { externalIdField.Text = value; } }
}

internal class PersonalFieldRecord : EvvirenRecord {
  private IntValue fieldKindField = new IntValue();
  private StringValue fieldFormatField = new StringValue();
  private IntValue fieldOrderField = new IntValue();
  private StringValue charValueField = new StringValue();
  private IntValue queryModeField = new IntValue();

  public PersonalFieldRecord(int id, string name, int fieldKind, string fieldFormat, int organizationId, int departmentId, int fieldOrder)
    : base(RecordKind.OTPDG_UTYPE_FIELD) {
    FieldList fields = this.CreateSection();
    fields.Add(ref fieldKindField);
    fields.Add(ref fieldFormatField);
    fields.Add(ref fieldOrderField);
    fields.Add(ref charValueField);
    fields.Add(ref queryModeField);
    Id = id;
    Name = name;
    FieldKind = fieldKind;
    FieldFormat = fieldFormat;
    otpdg_organization = organizationId;
    otpdg_department = departmentId;
    FieldOrder = fieldOrder;
  }

  public int OrganizationId { get { return otpdg_organization; } set { otpdg_organization = value; } }

  public int DepartmentId { get { return otpdg_department; } set { otpdg_department = value; } }

  public int FieldKind { get { return fieldKindField.Number; } set { fieldKindField.Number = value; } }

  public string FieldFormat { get { return fieldFormatField.Text; } set { fieldFormatField.Text = value; } }

  public int FieldOrder { get { return fieldOrderField.Number; } set { fieldOrderField.Number = value; } }

  public string otpdg_charvalue { get { return charValueField.Text; } set { charValueField.Text = value; } }
  public string Text { get { return otpdg_charvalue; } set { otpdg_charvalue = value; } }

  public DateQueryMode QueryMode { get { return (DateQueryMode)queryModeField.Number; } set { queryModeField.Number = (int)value; } }
}

/// <summary>
/// Personal field values of a person: a query (fields compared with their query mode) or an update.
/// </summary>
internal class PersonalFieldQueryRecord : EvvirenRecord {
  private StringValue externalIdField = new StringValue();
  private IntValue operationTypeField = new IntValue();
  private RecordList fieldList = new RecordList();

  public PersonalFieldQueryRecord(string externalId, int id)
    : base(RecordKind.OTPDG_UTYPE_FIELDQUERY) {
    FieldList fields = this.CreateSection();
    fields.Add(ref externalIdField);
    fields.Add(ref operationTypeField);
    fieldList.AddTo(fields);
    ExternalId = externalId;
    Id = id;
  }

  public string ExternalId { get { return externalIdField.Text; } set { externalIdField.Text = value; } }

  public int OperationType { get { return operationTypeField.Number; } set { operationTypeField.Number = value; } }

  public void _otpdg_pfeAdd(PersonalFieldRecord field) {
    fieldList.Add(field);
  }

  public PersonalFieldRecord ReadField(ref int index) { return fieldList.Read<PersonalFieldRecord>(ref index); }

  public override byte[] Serialize() {
    fieldList.Pack();
    return base.Serialize();
  }
}

internal class PersonTypeRecord : EvvirenRecord {
  private StringValue descriptionField = new StringValue();

  public PersonTypeRecord(int id, int organizationId, string name, string description)
    : base(RecordKind.OTPDG_UTYPE_PERSONT) {
    this.CreateSection().Add(ref descriptionField);
    Id = id;
    otpdg_organization = organizationId;
    Name = name;
    descriptionField.Text = description;
  }
}

internal class DepartmentRecord : EvvirenRecord {
  private IntValue parentDepartmentIdField = new IntValue();
  private StringValue descriptionField = new StringValue();

  public DepartmentRecord(int organizationId, int departmentId, int parentDepartmentId, string name, string description)
    : base(RecordKind.OTPDG_UTYPE_DEPARTMENT) {
    FieldList fields = this.CreateSection();
    fields.Add(ref parentDepartmentIdField);
    fields.Add(ref descriptionField);
    otpdg_organization = organizationId;
    Id = departmentId;
    ParentDepartmentId = parentDepartmentId;
    Name = name;
    descriptionField.Text = description;
  }

  public int OrganizationId { get { return otpdg_organization; } set { otpdg_organization = value; } }

  public int DepartmentId { get { return Id; } set { Id = value; } }

  public int ParentDepartmentId { get { return parentDepartmentIdField.Number; } set { parentDepartmentIdField.Number = value; } }
}

internal class OrganizationRecord : EvvirenRecord {
  private StringValue descriptionField = new StringValue();

  public OrganizationRecord(int organizationId, string name, string description)
    : base(RecordKind.OTPDG_UTYPE_ORGANIZATION) {
    this.CreateSection().Add(ref descriptionField);
    Id = organizationId;
    Name = name;
    descriptionField.Text = description;
  }

  public int OrganizationId { get { return Id; } set { Id = value; } }
}

/// <summary>
/// A person search: names (% as wildcard), external id, organization, department, validity dates and identity (card).
/// </summary>
internal class PersonSearchRecord : EvvirenRecord {
  private StringValue externalIdField = new StringValue();
  private StringValue lastNameField = new StringValue();
  private IntValue startModeField = new IntValue();
  private LongValue startDateField = new LongValue();
  private IntValue endModeField = new IntValue();
  private LongValue endDateField = new LongValue();
  private StringValue identityField = new StringValue();

  public PersonSearchRecord(string externalId, string firstName, string lastName)
    : base(RecordKind.OTPDG_UTYPE_SEARCH) {
    FieldList fields = this.CreateSection();
    fields.Add(ref externalIdField);
    fields.Add(ref lastNameField);
    fields.Add(ref startModeField);
    fields.Add(ref startDateField);
    fields.Add(ref endModeField);
    fields.Add(ref endDateField);
    fields.Add(ref identityField);
    ExternalId = externalId;
    Name = firstName;
    LastName = lastName;
  }

  public string ExternalId { get { return externalIdField.Text; } set { externalIdField.Text = value; } }

  public string LastName { get { return lastNameField.Text; } set { lastNameField.Text = value; } }

  public string identity { get { return identityField.Text; } set { identityField.Text = value; } }

  public DateQueryMode StartMode { get { return (DateQueryMode)startModeField.Number; } }

  public DateTime StartDate { get { return new DateTime(startDateField.Integer); } }

  public DateQueryMode EndMode { get { return (DateQueryMode)endModeField.Number; } }

  public DateTime EndDate { get { return new DateTime(endDateField.Integer); } }

  public void setStartDate(DateQueryMode mode, DateTime date) {
    startModeField.Number = (int)mode;
    startDateField.Integer = date.Ticks;
  }

  public void setEndDate(DateQueryMode mode, DateTime date) {
    endModeField.Number = (int)mode;
    endDateField.Integer = date.Ticks;
  }
}

/// <summary>
/// A query for all records like the ones it holds.
/// </summary>
internal class RequestBatch : EvvirenRecord {
  private RecordList infoObjects = new RecordList();

  public RequestBatch(int id)
    : base(RecordKind.OTPDG_UTYPE_BATCH) {
    infoObjects.AddTo(this.CreateSection());
    Id = id;
  }

  public void add_info_object(EvvirenRecord record) {
    infoObjects.Add(record);
  }

  public EvvirenRecord ReadInfoObject(ref int index) { return infoObjects.Read<EvvirenRecord>(ref index); }

  public override byte[] Serialize() {
    infoObjects.Pack();
    return base.Serialize();
  }
}

/// <summary>
/// A registry message that is no record: person changes and person access.
/// </summary>
internal class MessageRecord : EvvirenMessage {
  private IntValue messageTypeField = new IntValue();

  public MessageRecord(MessageType messageType) : base(EvvirenMessage.MessageType.OTPDG_PERS_EVENT_ID) {
    this.CreateSection().Add(ref messageTypeField);
    otpdg_message_type = messageType;
  }

  public MessageType otpdg_message_type {
    get { return (MessageType)messageTypeField.Number; }
    set { messageTypeField.Number = (int)value; }
  }

  internal static MessageRecord Create(MessageType messageType) {
    switch (messageType) {
      case MessageType.OTPDG_DATATYPE_PRPERSONCHANGED: return new SubscriptionRequest(null, 0);
      case MessageType.OTPDG_DATATYPE_PERSACCESS: return new PersonAccessRequest(null);
      default: return null;
    }
  }

  public new enum MessageType {
    OTPDG_DATATYPE_PRPERSONCHANGED = 1,
    OTPDG_DATATYPE_PERSACCESS = 2
  }
}

/// <summary>
/// Starts or stops the person change subscription; the server answers with the same message for each changed person.
/// </summary>
internal class SubscriptionRequest : MessageRecord {
  private IntValue modeField = new IntValue();
  private StringValue externalIdField = new StringValue();
  private LongValue dateField = new LongValue();

  public SubscriptionRequest(string externalId, int requestId) : base(MessageType.OTPDG_DATATYPE_PRPERSONCHANGED) {
    FieldList fields = this.CreateSection();
    fields.Add(ref modeField);
    fields.Add(ref externalIdField);
    fields.Add(ref dateField);
    ExternalId = externalId;
    RequestId = requestId;
  }

  public SubscriptionMode oid_InfoObj {
    get { return (SubscriptionMode)modeField.Number; }
    set { modeField.Number = (int)value; }
  }

  public string ExternalId { get { return externalIdField.Text; } set { externalIdField.Text = value; } }

  public DateTime otpdg_fromDate { get { return new DateTime(dateField.Integer); } set { dateField.Integer = value.Ticks; } }
  public DateTime DateModified { get { return otpdg_fromDate; } set { otpdg_fromDate = value; } }

  public enum SubscriptionMode {
    PersonChanged = 0,
    AcceptPersonEvents = 1,
    AcceptPersonEventFrom = 2,
    StopAccept = 3
  }
}

/// <summary>
/// The access groups of a person at a unit, read or updated.
/// </summary>
internal class PersonAccessRequest : MessageRecord {
  private IntValue operationField = new IntValue();
  private IntValue unitIdField = new IntValue();
  private StringValue externalIdField = new StringValue();
  private RecordList accessGroups = new RecordList();

  public PersonAccessRequest(string externalId) : base(MessageType.OTPDG_DATATYPE_PERSACCESS) {
    FieldList fields = this.CreateSection();
    fields.Add(ref operationField);
    fields.Add(ref unitIdField);
    fields.Add(ref externalIdField);
    accessGroups.AddTo(fields);
    ExternalId = externalId;
  }

  public AccessOperation otpdg_data_type {
    get { return (AccessOperation)operationField.Number; }
    set { operationField.Number = (int)value; }
  }
  public AccessOperation Operation { get { return otpdg_data_type; } set { otpdg_data_type = value; } }

  public int unitID { get { return unitIdField.Number; } set { unitIdField.Number = value; } }
  public int UnitId { get { return unitID; } set { unitID = value; } }

  public string ExternalId { get { return externalIdField.Text; } set { externalIdField.Text = value; } }

  public void _otpdg_pfeAdd(StateRecord accessGroup) {
    accessGroups.Add(accessGroup);
  }

  public StateRecord ReadAccessGroup(ref int index) { return accessGroups.Read<StateRecord>(ref index); }

  public override byte[] Serialize() {
    accessGroups.Pack();
    return base.Serialize();
  }

  public enum AccessOperation {
    OTPDG_DATATYPE_RETRIEVE = 1,
    OTPDG_DATATYPE_UPDATE = 2
  }
}
