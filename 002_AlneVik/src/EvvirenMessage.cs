using System;
using System.IO;

/// <summary>
/// A message of the person registry (record type 7): a response, a registry record or an event.
/// </summary>
internal class EvvirenMessage : RecordFile {
  private IntValue idField = new IntValue();
  private IntValue requestIdField = new IntValue();

  public EvvirenMessage(MessageType id) : base(RecordType.Message) {
    FieldList fields = this.CreateSection();
    this_id = id;
    fields.Add(ref idField);
    fields.Add(ref requestIdField);
  }

  public MessageType this_id {
    get { return (MessageType)idField.Number; }
    set { idField.Number = (int)value; }
  }

  public int RequestId {
    get { return requestIdField.Number; }
    set { requestIdField.Number = value; }
  }

  public int MessageId { get { return RequestId; } set { RequestId = value; } }

  public static EvvirenMessage Deserialize(ref byte[] data, int offset) {
    BinaryReader reader = new BinaryReader(new MemoryStream(data));
    reader.BaseStream.Position = offset;
    int headerSize = IntValue.SwapEndian(reader.ReadInt32());
    MessageType id = (MessageType)IntValue.SwapEndian(reader.ReadInt32());
    EvvirenMessage result = null;
    if (id == MessageType.Response) {
      result = new EvvirenResponse(EvvirenResponse.ResponseStatus.Nak);
    } else if (data.Length >= offset + headerSize + 8) {
      reader.BaseStream.Position = offset + headerSize + 4;
      int kind = IntValue.SwapEndian(reader.ReadInt32());
      if (id == MessageType.OTPDG_PERS_PERSON_ID) result = EvvirenRecord.Create((EvvirenRecord.RecordKind)kind);
      if (id == MessageType.OTPDG_PERS_EVENT_ID) result = MessageRecord.Create((MessageRecord.MessageType)kind);
    }
    reader.Close();
    return result;
  }

  public enum MessageType {
    Response = 1,
    OTPDG_PERS_PERSON_ID = 2,
    OTPDG_PERS_EVENT_ID = 3
  }
}

/// <summary>
/// The final answer to a registry request; its status lines up with the session's error codes.
/// </summary>
internal class EvvirenResponse : EvvirenMessage {
  private IntValue statusField = new IntValue();

  public EvvirenResponse(ResponseStatus status) : base(MessageType.Response) {
    this.CreateSection().Add(ref statusField);
    Status = status;
  }

  public ResponseStatus Status {
    get { return (ResponseStatus)statusField.Number; }
    set { statusField.Number = (int)value; }
  }

  public enum ResponseStatus {
    Nak = 0,
    Ok = 1,
    NotAllowed = 2,
    Done = 3
  }
}

/// <summary>
/// The records held in a record (cards of a person, objects of a batch, ...), kept as a <see cref="ValueTable"/> of objects.
/// </summary>
internal class RecordList {
  private BytesValue bytes = new BytesValue();
  private ValueTable table = new ValueTable();

  public void AddTo(FieldList fields) {
    fields.Add(ref bytes);
  }

  public void Add(RecordFile record) {
    Unpack();
    table.SetObject(record);
  }

  /// <summary>
  /// Returns the next record of type <typeparamref name="T"/> from <paramref name="index"/> on, or null.
  /// </summary>
  public T Read<T>(ref int index) where T : RecordFile {
    Unpack();
    T result = null;
    while (result == null && index < table.Count()) {
      if (table.GetKind(index) == ValueTable.ValueKind.Object) result = table.GetObject(index) as T;
      index++;
    }
    return result;
  }

  public void Pack() {
    Unpack();
    byte[] data = new byte[table.ComputeSize()];
    MemoryStream stream = new MemoryStream(data);
    BinaryWriter writer = new BinaryWriter(stream);
    table.Write(ref writer);
    writer.Close();
    bytes.Bytes = data;
  }

  private void Unpack() {
    if (table.Count() > 1 || bytes.Bytes == null) return;
    BinaryReader reader = new BinaryReader(new MemoryStream(bytes.Bytes));
    table.Read(ref reader);
    reader.Close();
  }
}

/// <summary>
/// A record of the registry: a person, card, personal field, organization, department, ...
/// </summary>
internal class EvvirenRecord : EvvirenMessage {
  private IntValue typeField = new IntValue();
  private IntValue operationField = new IntValue();
  private IntValue idField = new IntValue();
  private StringValue nameField = new StringValue();
  private IntValue organizationField = new IntValue();
  private IntValue departmentField = new IntValue();

  public EvvirenRecord(RecordKind type) : base(MessageType.OTPDG_PERS_PERSON_ID) {
    FieldList fields = this.CreateSection();
    this_type = type;
    fields.Add(ref typeField);
    fields.Add(ref operationField);
    fields.Add(ref idField);
    fields.Add(ref nameField);
    fields.Add(ref organizationField);
    fields.Add(ref departmentField);
  }

  public RecordKind this_type {
    get { return (RecordKind)typeField.Number; }
    set { typeField.Number = (int)value; }
  }

  public RecordOperation otpdg_data_type {
    get { return (RecordOperation)operationField.Number; }
    set { operationField.Number = (int)value; }
  }

  public int Id {
    get { return idField.Number; }
    set { idField.Number = value; }
  }

  public string Name {
    get { return nameField.Text; }
    set { nameField.Text = value; }
  }

  public int otpdg_organization {
    get { return organizationField.Number; }
    set { organizationField.Number = value; }
  }

  public int otpdg_department {
    get { return departmentField.Number; }
    set { departmentField.Number = value; }
  }

  internal static EvvirenRecord Create(RecordKind type) {
    switch (type) {
      case RecordKind.OTPDG_UTYPE_DATABASE: return new PersonRecord(null, null, null, -1, -1, -1);
      case RecordKind.OTPDG_UTYPE_ORGANIZATION: return new OrganizationRecord(-1, null, null);
      case RecordKind.OTPDG_UTYPE_DEPARTMENT: return new DepartmentRecord(-1, -1, -1, null, null);
      case RecordKind.OTPDG_UTYPE_PERSONT: return new PersonTypeRecord(-1, -1, null, null);
      case RecordKind.OTPDG_UTYPE_CARD: return new CardCodeRecord(null, 0, -1, null);
      case RecordKind.OTPDG_UTYPE_FIELD: return new PersonalFieldRecord(-1, null, 0, null, 0, 0, 0);
      case RecordKind.OTPDG_UTYPE_SHARE: return new PersonShareRecord(-1, -1, -1, -1);
      case RecordKind.OTPDG_UTYPE_FIELDQUERY: return new PersonalFieldQueryRecord(null, -1);
      case RecordKind.OTPDG_UTYPE_SEARCH: return new PersonSearchRecord(null, null, null);
      case RecordKind.OTPDG_UTYPE_BATCH: return new RequestBatch(0);
      default: return null;
    }
  }

  public enum RecordKind {
    OTPDG_UTYPE_DATABASE = 1,
    OTPDG_UTYPE_ORGANIZATION = 2,
    OTPDG_UTYPE_DEPARTMENT = 3,
    OTPDG_UTYPE_PERSONT = 4,
    OTPDG_UTYPE_CARD = 5,
    OTPDG_UTYPE_FIELD = 6,
    OTPDG_UTYPE_SHARE = 7,
    OTPDG_UTYPE_FIELDQUERY = 8,
    OTPDG_UTYPE_SEARCH = 9,
    OTPDG_UTYPE_BATCH = 10
  }

  public enum RecordOperation {
    behaveAsInput = 0,
    OTPDG_DATATYPE_RETRIEVE = 1,
    OTPDG_DATATYPE_UPDATE = 2,
    OTPDG_DATATYPE_DELETE = 3,
    OTPDG_DATATYPE_REMOVE = 4,
    OTPDG_DATATYPE_MODIFY = 5,
    behaveAsQuery = 6
  }

  /// <summary>
  /// How a value is compared in a query; the values of <see cref="AlneVik.QueryOption"/>.
  /// </summary>
  public enum DateQueryMode {
  }
}
