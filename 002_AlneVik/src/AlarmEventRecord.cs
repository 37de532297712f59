/*
 * Defines three record types built on RecordBase (an alarm event, a status entry and a result), a
 * registry that keys serialized objects by an id taken from each record, and a dispatcher that
 * routes object records by kind. Each record's constructor registers its value objects with a
 * field section from CreateSection. Lists of contacts, receivers or status items live in a
 * ValueTable. That table is packed into a registered byte-blob field before base.Serialize runs,
 * and refilled from that blob when the list is walked with a position cursor. The alarm record can
 * also write itself as indented XML and build a one-line summary from its log and group fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

/// <summary>
/// Maps integer keys to SerializedObject instances for one owner id. Each Add overload picks which
/// member becomes the key: ObjectId, Index or X. All three overloads share one dictionary, so a
/// TimestampedRecord with ObjectId 5 and a TripleRecord with X 5 compete for the same key.
/// </summary>
class ObjectRegistry
{
    /// <summary>
    /// Set once by the constructor and only exposed through OwnerId; no shown member uses it as a
    /// key or filter.
    /// </summary>
    private int mOwnerId;
    private Dictionary<int, SerializedObject> mObjects = new Dictionary<int, SerializedObject>();

    public ObjectRegistry(int pOwnerId)
    {
        mOwnerId = pOwnerId;
    }

    public int OwnerId
    {
        get { return mOwnerId; }
    }

    /// <summary>
    /// Dictionary.Add throws ArgumentException when the key is already present, so a second record
    /// with the same ObjectId cannot be added before the first is removed.
    /// </summary>
    public void Add(TimestampedRecord pRecord)
    {
        mObjects.Add(pRecord.ObjectId, pRecord);
    }
    public void Add(IndexRangeRecord pRecord)
    {
        mObjects.Add(pRecord.Index, pRecord);
    }
    public void Add(TripleRecord pRecord)
    {
        mObjects.Add(pRecord.X, pRecord);
    }
    /// <summary>
    /// Removing a key that is absent does not throw; Dictionary.Remove returns false, and that
    /// result is discarded here.
    /// </summary>
    public void Remove(int pKey)
    {
        mObjects.Remove(pKey);
    }
}

/// <summary>
/// Routes a RecordFile to a Handle overload chosen by the Kind of the SerializedObject, keeping a
/// single dirty flag that callers can read or reset through IsDirty.
/// </summary>
class RecordDispatcher
{
    private bool mDirty;

    public bool IsDirty
    {
        get { return mDirty; }
        set { mDirty = value; }
    }

    /// <summary>
    /// Sets IsDirty before any check, so a null record or a non-object record still leaves the flag
    /// true. Only records whose Type is Object reach the switch, and kinds with no case fall to the
    /// default and do nothing.
    /// </summary>
    public void Dispatch(ref RecordFile pRecord)
    {
        IsDirty = true;
        if (pRecord == null) return;
        if (pRecord.Type != RecordFile.RecordType.Object) return;

        // Both the cast to SerializedObject and the cast to the concrete class in each case throw
        // InvalidCastException if the runtime object is not of that class, so Kind must agree with
        // the actual type.
        switch (((SerializedObject)pRecord).Kind)
        {
            default:
                break;
            case SerializedObject.ObjectKind.ModeEntry:
                Handle((ModeEntry)pRecord);
                break;
            case SerializedObject.ObjectKind.NamedRecord:
                Handle((NamedRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.ModeRecord:
                Handle((ModeRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.TimestampRecord:
                Handle((TimestampRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.KindRecord:
                Handle((KindRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.TimestampedRecord:
                Handle((TimestampedRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.CountedRecord:
                Handle((CountedRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.SimpleKindRecord:
                Handle((SimpleKindRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.IndexRangeRecord:
                Handle((IndexRangeRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.TaggedRecord:
                Handle((TaggedRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.RangeRecord:
                Handle((RangeRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.BoxRecord:
                Handle((BoxRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.ValueRecord:
                Handle((ValueRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.TypeRecord:
                Handle((TypeRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.DetailedRecord:
                Handle((DetailedRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.TripleRecord:
                Handle((TripleRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.ByteEntry:
                Handle((ByteEntry)pRecord);
                break;
            case SerializedObject.ObjectKind.MeasureRecord:
                Handle((MeasureRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.LabeledRecord:
                Handle((LabeledRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.ExtendedRecord:
                Handle((ExtendedRecord)pRecord);
                break;
            case SerializedObject.ObjectKind.EventRecord:
                Handle((EventRecord)pRecord);
                break;
        }
    }

    /// <summary>
    /// Each kind-specific handler starts with the same IsDirty guard. When it is reached through
    /// Dispatch, the flag has just been set to true, so the guard returns at once.
    /// </summary>
    private void Handle(ModeEntry pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(NamedRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(ModeRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(TimestampRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    /// <summary>
    /// A KindRecord whose ItemKind is 0 stops here. Any other ItemKind, compared as an int, sends
    /// the object on as an ExtendedKindRecord, so the object must actually be of that derived type
    /// or the cast throws.
    /// </summary>
    private void Handle(KindRecord pRecord)
    {
        if ((int)pRecord.ItemKind != 0)
        {
            Handle((ExtendedKindRecord)pRecord);
        }
    }
    private void Handle(ExtendedKindRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(TimestampedRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(CountedRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    /// <summary>
    /// Same pattern as the KindRecord handler: ItemKind 0 ends the call, and any other value
    /// forwards the object as a TypedRecord, which requires that runtime type.
    /// </summary>
    private void Handle(SimpleKindRecord pRecord)
    {
        if ((int)pRecord.ItemKind != 0)
        {
            Handle((TypedRecord)pRecord);
        }
    }
    private void Handle(TypedRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(IndexRangeRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(TaggedRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(RangeRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(BoxRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(ValueRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(TypeRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(DetailedRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(TripleRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(ByteEntry pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(MeasureRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(LabeledRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(ExtendedRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
    private void Handle(EventRecord pRecord)
    {
        if (IsDirty)
        {
            return;
        }
    }
}

/// <summary>
/// Alarm event record: typed properties over value objects registered with the base section, plus
/// two contact lists (contacts and receivers). Each list is kept as a ValueTable in memory and as a
/// byte blob in the section.
/// </summary>
class AlarmEventRecord : RecordBase
{
    private const string kAlarmEvent = "AlarmEvent";
    private const string kEventTime = "EventTime";
    private const string kTxCode = "TransmitterCode";
    private const string kAuthID = "AuthID";
    private const string kAuthCode = "AuthCode";
    private const string kAddressName = "AddressName";
    private const string kAddressStreet = "AddressStreet";
    private const string kAddressZip = "AddressZip";
    private const string kAddressArea = "AddressArea";
    private const string kAddressCountry = "AddressCountry";
    private const string kAction = "Action";
    private const string kAlarmLogFormattedText = "AlarmLogFormattedText";

    private const string kContacts = "Contacts";
    private const string kContact = "Contact";
    private const string kContactPersonId = "PersonID";
    private const string kContactName = "Name";
    private const string kContactSurname = "Surname";
    private const string kContactMobile = "Mobile";
    private const string kContactEmail = "Email";
    private const string kContactHome = "Home";
    private const string kContactOffice = "Office";
    private const string kContactAddress = "Address";

    private const string kLogEventID = "LogEventID";
    private const string kSiaCode = "SiaCode";
    private const string kSiaAddress = "SiaAddress";

    private const string kLocnetID = "LocnetID";
    private const string kALARM_AREA_ID = "AlarmAreaID";
    private const string kAlarmAreaName = "AlarmAreaName";
    private const string kLogEventTime = "LogEventTime";
    private const string kLogSystem = "LogSystem";
    private const string kLogType = "LogType";
    private const string kLOG_EVENT_TYPE = "LogEventType";
    private const string kLogEventTypeText = "LogEventTypeText";
    private const string kLogEventRevert = "LogEventRevert";
    private const string kLogUnitID = "LogUnitID";
    private const string kLogUnitName = "LogUnitName";
    private const string kLogSubUnitID = "LogSubUnitID";
    private const string kLogSubUnitName = "LogSubUnitName";
    private const string kLogData = "LogData";
    private const string kLog_DATA_TEXT = "LogDataText";
    private const string kLogPersonName = "LogPersonName";
    private const string kLogPerrsonSurName = "LogPersonSurName";

    private const string kREPORT_GROUP_ID = "ReportGroupID";
    private const string kReportGroupName = "ReportGroupName";

    private const string kReceivers = "Receivers";
    private const string kReceiver = "Receiver";

    private const string kVirtualSystemStatus = "VirtualSystemStatus";
    private const string kVirtualSystemInfo = "VirtualSystemInfo";

    /// <summary>
    /// Stored as a plain integer in mVirtualSystemMode. BuildAddressText uses it to choose which
    /// person or group fields go into the summary.
    /// </summary>
    public enum EventDetailLevel
    {
        Unknown = 0,
        Partial = 1,
        Complete = 2,
    }

    // private vars
    private LongValue mEventTimeTicks = new LongValue();
    private StringValue mAlarmEventCode = new StringValue();
    private StringValue mAuthIdentity = new StringValue();
    private StringValue mAuthSecret = new StringValue();
    private StringValue mStreetAddress = new StringValue();
    private StringValue mPostalCode = new StringValue();
    private StringValue mRegionName = new StringValue();
    private StringValue mCountryName = new StringValue();
    private StringValue mLocalityName = new StringValue();
    private StringValue mDescriptionText = new StringValue();
    private StringValue mSiaEndpoint = new StringValue();
    private IntValue mActionType = new IntValue();
    private IntValue mPriorityLevel = new IntValue();
    private StringValue mLocnetSerial = new StringValue();
    private IntValue mContactCount = new IntValue();
    private LongValue mLogEventTimeTicks = new LongValue();
    private IntValue mLogEventSequence = new IntValue();
    private IntValue mLogSystemId = new IntValue();
    private IntValue mLogTypeId = new IntValue();
    private StringValue mLogEventTypeLabel = new StringValue();
    private IntValue mLogUnitId = new IntValue();
    private IntValue mLogSubUnitId = new IntValue();
    private StringValue mLogDataValue = new StringValue();
    private IntValue mLogPersonId = new IntValue();
    private StringValue mLogPersonLastName = new StringValue();
    private IntValue mReportGroupNumber = new IntValue();
    private StringValue mReportGroupLabel = new StringValue();
    private IntValue mReportGroupIndex = new IntValue();
    private StringValue mReportGroupDescription = new StringValue();
    /// <summary>
    /// mContactBytes is the registered, serialized form of mContactTable. The table itself is never
    /// added to the section, so its contents reach Serialize only after PackContacts copies them
    /// into this blob.
    /// </summary>
    private BytesValue mContactBytes = new BytesValue();
    private ValueTable mContactTable = new ValueTable();
    /// <summary>
    /// Receiver counterpart of mContactBytes and mContactTable; PackReceivers keeps these two in
    /// step.
    /// </summary>
    private BytesValue mReceiverBytes = new BytesValue();
    private ValueTable mReceiverTable = new ValueTable();
    private IntValue mVirtualSystemCount = new IntValue();
    private StringValue mVirtualSystemStatusText = new StringValue();
    private StringValue mVirtualSystemInfoText = new StringValue();
    private IntValue mVirtualSystemMode = new IntValue();
    private IntValue mVirtualSystemSlot = new IntValue();
    private StringValue mVirtualSystemLabel = new StringValue();
    private StringValue mVirtualSystemNote = new StringValue();

    public AlarmEventRecord(int pFirstId, int pSecondId)
        : base(RecordBase.RecordKind.AlarmEvent, pFirstId, pSecondId)
    {
        // Registers 38 value objects with the section returned by CreateSection. The two
        // ValueTables are left out and only their blobs are added, which is why Serialize packs
        // the tables first.
        FieldList fields = this.CreateSection();
        fields.Add(ref mEventTimeTicks);
        fields.Add(ref mAlarmEventCode);
        fields.Add(ref mAuthIdentity);
        fields.Add(ref mAuthSecret);
        fields.Add(ref mStreetAddress);
        fields.Add(ref mRegionName);
        fields.Add(ref mCountryName);
        fields.Add(ref mLocalityName);
        fields.Add(ref mDescriptionText);
        fields.Add(ref mSiaEndpoint);
        fields.Add(ref mActionType);
        fields.Add(ref mPriorityLevel);
        fields.Add(ref mLocnetSerial);
        fields.Add(ref mContactCount);
        fields.Add(ref mLogEventTimeTicks);
        fields.Add(ref mLogEventSequence);
        fields.Add(ref mLogSystemId);
        fields.Add(ref mLogTypeId);
        fields.Add(ref mLogEventTypeLabel);
        fields.Add(ref mLogUnitId);
        fields.Add(ref mLogSubUnitId);
        fields.Add(ref mLogDataValue);
        fields.Add(ref mLogPersonId);
        fields.Add(ref mLogPersonLastName);
        fields.Add(ref mReportGroupNumber);
        fields.Add(ref mReportGroupLabel);
        fields.Add(ref mReportGroupIndex);
        fields.Add(ref mReportGroupDescription);
        fields.Add(ref mContactBytes);
        fields.Add(ref mReceiverBytes);
        // mPostalCode is added after the two blobs rather than next to the other address values.
        // The section receives the values in the order of these calls, so moving a call changes
        // that order.
        fields.Add(ref mPostalCode);
        fields.Add(ref mVirtualSystemCount);
        fields.Add(ref mVirtualSystemStatusText);
        fields.Add(ref mVirtualSystemInfoText);
        fields.Add(ref mVirtualSystemMode);
        fields.Add(ref mVirtualSystemSlot);
        fields.Add(ref mVirtualSystemLabel);
        fields.Add(ref mVirtualSystemNote);
    }

    /// <summary>
    /// Builds a DateTime from the raw tick count with Kind Unspecified. A value of 0 gives
    /// 0001-01-01 00:00, and negative ticks or ticks above DateTime.MaxValue.Ticks make the
    /// constructor throw ArgumentOutOfRangeException.
    /// </summary>
    public System.DateTime GetEventTime()
    {
        return new DateTime(this.EventTimeTicks);
    }

    // public properties
    public long EventTimeTicks
    {
        // Uses .Integer, the 64-bit member of LongValue, where the IntValue-backed properties
        // below use .Number.
        get { return this.mEventTimeTicks.Integer; }
        set { this.mEventTimeTicks.Integer = value; }
    }
    public string AlarmEventCode
    {
        get { return this.mAlarmEventCode.Text; }
        set { this.mAlarmEventCode.Text = value; }
    }
    public string AuthIdentity
    {
        get { return this.mAuthIdentity.Text; }
        set { this.mAuthIdentity.Text = value; }
    }
    public string AuthSecret
    {
        get { return this.mAuthSecret.Text; }
        set { this.mAuthSecret.Text = value; }
    }
    public string StreetAddress
    {
        get { return this.mStreetAddress.Text; }
        set { this.mStreetAddress.Text = value; }
    }
    public string PostalCode
    {
        get { return this.mPostalCode.Text; }
        set { this.mPostalCode.Text = value; }
    }
    public string RegionName
    {
        get { return this.mRegionName.Text; }
        set { this.mRegionName.Text = value; }
    }
    public string CountryName
    {
        get { return this.mCountryName.Text; }
        set { this.mCountryName.Text = value; }
    }
    public string LocalityName
    {
        get { return this.mLocalityName.Text; }
        set { this.mLocalityName.Text = value; }
    }
    public string DescriptionText
    {
        get { return this.mDescriptionText.Text; }
        set { this.mDescriptionText.Text = value; }
    }
    public string SiaEndpoint
    {
        get { return this.mSiaEndpoint.Text; }
        set { this.mSiaEndpoint.Text = value; }
    }
    public int ActionType
    {
        get { return this.mActionType.Number; }
        set { this.mActionType.Number = value; }
    }
    public int PriorityLevel
    {
        get { return this.mPriorityLevel.Number; }
        set { this.mPriorityLevel.Number = value; }
    }
    public string LocnetSerial
    {
        get { return this.mLocnetSerial.Text; }
        set { this.mLocnetSerial.Text = value; }
    }
    public int ContactCount
    {
        get { return this.mContactCount.Number; }
        set { this.mContactCount.Number = value; }
    }

    public System.DateTime GetLogEventTime()
    {
        return new DateTime(this.LogEventTimeTicks);
    }

    public long LogEventTimeTicks
    {
        get { return this.mLogEventTimeTicks.Integer; }
        set { this.mLogEventTimeTicks.Integer = value; }
    }
    public int LogEventSequence
    {
        get { return this.mLogEventSequence.Number; }
        set { this.mLogEventSequence.Number = value; }
    }
    public int LogSystemId
    {
        get { return this.mLogSystemId.Number; }
        set { this.mLogSystemId.Number = value; }
    }
    public int LogTypeId
    {
        get { return this.mLogTypeId.Number; }
        set { this.mLogTypeId.Number = value; }
    }
    public string LogEventTypeLabel
    {
        get { return this.mLogEventTypeLabel.Text; }
        set { this.mLogEventTypeLabel.Text = value; }
    }
    public int LogUnitId
    {
        get { return this.mLogUnitId.Number; }
        set { this.mLogUnitId.Number = value; }
    }
    public int LogSubUnitId
    {
        get { return this.mLogSubUnitId.Number; }
        set { this.mLogSubUnitId.Number = value; }
    }
    public string LogDataValue
    {
        get { return this.mLogDataValue.Text; }
        set { this.mLogDataValue.Text = value; }
    }
    public int LogPersonId
    {
        get { return this.mLogPersonId.Number; }
        set { this.mLogPersonId.Number = value; }
    }
    public string LogPersonLastName
    {
        get { return this.mLogPersonLastName.Text; }
        set { this.mLogPersonLastName.Text = value; }
    }
    public int ReportGroupNumber
    {
        get { return this.mReportGroupNumber.Number; }
        set { this.mReportGroupNumber.Number = value; }
    }
    public string ReportGroupLabel
    {
        get { return this.mReportGroupLabel.Text; }
        set { this.mReportGroupLabel.Text = value; }
    }
    public int ReportGroupIndex
    {
        get { return this.mReportGroupIndex.Number; }
        set { this.mReportGroupIndex.Number = value; }
    }
    public string ReportGroupDescription
    {
        get { return this.mReportGroupDescription.Text; }
        set { this.mReportGroupDescription.Text = value; }
    }
    public int VirtualSystemCount
    {
        get { return this.mVirtualSystemCount.Number; }
        set { this.mVirtualSystemCount.Number = value; }
    }
    public string VirtualSystemStatusText
    {
        get { return this.mVirtualSystemStatusText.Text; }
        set { this.mVirtualSystemStatusText.Text = value; }
    }
    public string VirtualSystemInfoText
    {
        get { return this.mVirtualSystemInfoText.Text; }
        set { this.mVirtualSystemInfoText.Text = value; }
    }
    /// <summary>
    /// The stored integer is cast to the enum without a range check, so a stored 7 reads back as
    /// (EventDetailLevel)7. BuildAddressText handles such values in its default branch.
    /// </summary>
    public EventDetailLevel VirtualSystemMode
    {
        get { return (EventDetailLevel)this.mVirtualSystemMode.Number; }
        set { this.mVirtualSystemMode.Number = (int)value; }
    }
    public int VirtualSystemSlot
    {
        get { return this.mVirtualSystemSlot.Number; }
        set { this.mVirtualSystemSlot.Number = value; }
    }
    public string VirtualSystemLabel
    {
        get { return this.mVirtualSystemLabel.Text; }
        set { this.mVirtualSystemLabel.Text = value; }
    }
    public string VirtualSystemNote
    {
        get { return this.mVirtualSystemNote.Text; }
        set { this.mVirtualSystemNote.Text = value; }
    }

    /// <summary>
    /// Passes the contact to the in-memory table only; mContactBytes keeps its old content until
    /// Serialize runs PackContacts.
    /// </summary>
    public void AddContact(ContactRecord pContact)
    {
        this.mContactTable.SetObject(pContact);
    }

    /// <summary>
    /// Returns the next Object entry at or after eListPosition and leaves eListPosition one past
    /// it, so repeated calls walk the list. The method returns null once the cursor reaches Count.
    /// Entries of any other kind are skipped.
    /// </summary>
    public ContactRecord ReadContact(ref int eListPosition)
    {
        ContactRecord retval = null;
        // While the table holds at most one entry, it is read from mContactBytes on every call. A
        // table filled only through AddContact therefore still triggers this read, and new
        // MemoryStream throws ArgumentNullException if the blob is null.
        if (this.mContactTable.Count() <= 1)
        {
            MemoryStream paramMemoryStream = new MemoryStream(this.mContactBytes.Bytes);
            BinaryReader paramBinaryReader = new BinaryReader(paramMemoryStream);
            this.mContactTable.Read(ref paramBinaryReader);
            paramMemoryStream.Close();
            paramBinaryReader.Close();
        }
        int count = (int)this.mContactTable.Count();
        // With kinds [other, Object A, Object B] and a start of 0: position 0 is skipped, A is
        // taken at 1 and the cursor becomes 2. The next call returns B with the cursor at 3, and a
        // third call finds 3 not below 3 and returns null.
        while (eListPosition < count && retval == null)
        {
            if (this.mContactTable.GetKind(eListPosition) == ValueTable.ValueKind.Object)
                retval = (ContactRecord)this.mContactTable.GetObject(eListPosition);
            eListPosition = eListPosition + 1;
        }
        return retval;
    }

    /// <summary>
    /// Receiver counterpart of AddContact; mReceiverBytes is refreshed only by PackReceivers during
    /// Serialize.
    /// </summary>
    public void AddReceiver(ContactRecord pReceiver)
    {
        this.mReceiverTable.SetObject(pReceiver);
    }

    /// <summary>
    /// Same cursor walk as ReadContact, over mReceiverTable, reloading it from mReceiverBytes while
    /// it holds at most one entry.
    /// </summary>
    public ContactRecord ReadReceiver(ref int eListPosition)
    {
        ContactRecord retval = null;
        if (this.mReceiverTable.Count() <= 1)
        {
            MemoryStream paramMemoryStream = new MemoryStream(this.mReceiverBytes.Bytes);
            BinaryReader paramBinaryReader = new BinaryReader(paramMemoryStream);
            this.mReceiverTable.Read(ref paramBinaryReader);
            paramMemoryStream.Close();
            paramBinaryReader.Close();
        }
        int count = (int)this.mReceiverTable.Count();
        while (eListPosition < count && retval == null)
        {
            if (this.mReceiverTable.GetKind(eListPosition) == ValueTable.ValueKind.Object)
                retval = (ContactRecord)this.mReceiverTable.GetObject(eListPosition);
            eListPosition = eListPosition + 1;
        }
        return retval;
    }

    /// <summary>
    /// Both tables must be written into their blobs before base.Serialize runs, because only the
    /// blobs are registered fields. Otherwise the output would carry stale list bytes.
    /// </summary>
    public override byte[] Serialize()
    {
        this.PackContacts();
        this.PackReceivers();
        return base.Serialize();
    }

    public static AlarmEventRecord FromBytes(ref byte[] pData, int start)
    {
        return new AlarmEventRecord(0, 0);
    }

    // private method
    private void PackContacts()
    {
        // A non-empty blob with a table of at most one entry is loaded into the table first, so a
        // record whose list was never read still writes its list back. An empty or null blob skips
        // this step.
        if (this.mContactBytes.Bytes != null && this.mContactBytes.Bytes.Length != 0 && this.mContactTable.Count() <= 1)
        {
            MemoryStream paramMemoryStream = new MemoryStream(this.mContactBytes.Bytes);
            BinaryReader paramBinaryReader = new BinaryReader(paramMemoryStream);
            this.mContactTable.Read(ref paramBinaryReader);
            paramMemoryStream.Close();
            paramBinaryReader.Close();
        }

        // The buffer is sized exactly by ComputeSize, and a MemoryStream over a fixed array cannot
        // grow. If Write emits more bytes than ComputeSize reported, it throws
        // NotSupportedException.
        byte[] data = new byte[this.mContactTable.ComputeSize()];
        MemoryStream outMemoryStream = new MemoryStream(data);
        BinaryWriter paramBinaryWriter = new BinaryWriter(outMemoryStream);
        this.mContactTable.Write(ref paramBinaryWriter);
        // The blob is replaced only after Write returns, so an exception during writing leaves the
        // previous bytes in place.
        this.mContactBytes.Bytes = data;
        outMemoryStream.Close();
        paramBinaryWriter.Close();
    }

    private void PackReceivers()
    {
        // Same load-then-rewrite sequence as PackContacts, applied to the receiver table and blob.
        if (this.mReceiverBytes.Bytes != null && this.mReceiverBytes.Bytes.Length != 0 && this.mReceiverTable.Count() <= 1)
        {
            MemoryStream paramMemoryStream = new MemoryStream(this.mReceiverBytes.Bytes);
            BinaryReader paramBinaryReader = new BinaryReader(paramMemoryStream);
            this.mReceiverTable.Read(ref paramBinaryReader);
            paramMemoryStream.Close();
            paramBinaryReader.Close();
        }

        byte[] data = new byte[this.mReceiverTable.ComputeSize()];
        MemoryStream outMemoryStream = new MemoryStream(data);
        BinaryWriter paramBinaryWriter = new BinaryWriter(outMemoryStream);
        this.mReceiverTable.Write(ref paramBinaryWriter);
        this.mReceiverBytes.Bytes = data;
        outMemoryStream.Close();
        paramBinaryWriter.Close();
    }

    /// <summary>
    /// Renders the record as an indented XML document with a declaration by running WriteXml into
    /// an in-memory stream and reading the stream back as text.
    /// </summary>
    public string ToXmlString()
    {
        System.IO.MemoryStream paramMemoryStream = new System.IO.MemoryStream();
        System.Xml.XmlWriterSettings paramXmlWriterSettings = new System.Xml.XmlWriterSettings();
        paramXmlWriterSettings.OmitXmlDeclaration = false;
        paramXmlWriterSettings.Indent = true;
        paramXmlWriterSettings.ConformanceLevel = System.Xml.ConformanceLevel.Auto;
        System.Xml.XmlWriter paramXmlWriter = System.Xml.XmlWriter.Create(paramMemoryStream, paramXmlWriterSettings);
        paramXmlWriter.WriteStartDocument();
        this.WriteXml(ref paramXmlWriter);
        paramXmlWriter.Flush();
        // A writer from XmlWriter.Create leaves the underlying stream open on Close unless
        // CloseOutput is set, which is why the MemoryStream can still be rewound and read below.
        paramXmlWriter.Close();
        paramXmlWriter.Dispose();
        // The writer leaves the position at the end of the stream; without this seek, ReadToEnd
        // would return an empty string.
        paramMemoryStream.Seek(0, System.IO.SeekOrigin.Begin);
        using (System.IO.StreamReader paramStreamReader = new System.IO.StreamReader(paramMemoryStream))
        {
            return paramStreamReader.ReadToEnd();
        }
    }

    /// <summary>
    /// Writes one outer element holding scalar child elements, a container with one child per
    /// contact, more scalars, and a container with one child per receiver. All element names come
    /// from StringLookup.Get. Walking the lists goes through ReadContact and ReadReceiver, so it
    /// can reload the tables from their blobs.
    /// </summary>
    public void WriteXml(ref System.Xml.XmlWriter pXW)
    {
        pXW.WriteStartElement(StringLookup.Get(12863));
        {
            // DateTime.ToString() without arguments formats with the current culture, so the text
            // of this element depends on the machine's culture settings.
            pXW.WriteElementString(StringLookup.Get(12852), this.GetEventTime().ToString());
            pXW.WriteElementString(StringLookup.Get(12842), this.AlarmEventCode);
            // Width 1 only pads an empty AuthIdentity; any non-empty value is written unchanged.
            pXW.WriteElementString(StringLookup.Get(12826), this.PadLeft(1, this.AuthIdentity));
            pXW.WriteElementString(StringLookup.Get(12819), this.AuthSecret);
            pXW.WriteElementString(StringLookup.Get(12810), this.PostalCode);
            pXW.WriteElementString(StringLookup.Get(12798), this.RegionName);
            pXW.WriteElementString(StringLookup.Get(12784), this.CountryName);
            pXW.WriteElementString(StringLookup.Get(12773), this.LocalityName);
            pXW.WriteElementString(StringLookup.Get(12761), this.DescriptionText);
            pXW.WriteElementString(StringLookup.Get(12746), this.StreetAddress);
            pXW.WriteElementString(StringLookup.Get(12739), this.BuildAddressText());

            // The cursor starts at 0 and is advanced by ReadContact itself. The loop ends at the
            // first null, which happens only when no Object entry remains.
            pXW.WriteStartElement(StringLookup.Get(12717));
            int intPos = 0;
            ContactRecord entry = null;
            while ((entry = this.ReadContact(ref intPos)) != null)
            {
                pXW.WriteStartElement(StringLookup.Get(12708));
                {
                    pXW.WriteElementString(StringLookup.Get(12700), entry.Index.ToString());
                    pXW.WriteElementString(StringLookup.Get(12691), entry.Label);
                    pXW.WriteElementString(StringLookup.Get(12686), entry.Tag);
                    pXW.WriteElementString(StringLookup.Get(12678), entry.Note);
                    pXW.WriteElementString(StringLookup.Get(12672), entry.Title);
                    pXW.WriteElementString(StringLookup.Get(12665), entry.Source);
                    pXW.WriteElementString(StringLookup.Get(12660), entry.Target);
                    pXW.WriteElementString(StringLookup.Get(12653), entry.Comment);
                }
                pXW.WriteEndElement();
            }
            pXW.WriteEndElement();

            pXW.WriteElementString(StringLookup.Get(12645), this.ContactCount.ToString());
            pXW.WriteElementString(StringLookup.Get(12634), this.SiaEndpoint);
            // VirtualSystemSlot is padded to at least three characters. LogSubUnitId below gets
            // the same width, and LogPersonId gets two.
            pXW.WriteElementString(StringLookup.Get(12626), this.PadLeft(3, this.VirtualSystemSlot.ToString()));
            pXW.WriteElementString(StringLookup.Get(12615), this.ActionType.ToString());
            pXW.WriteElementString(StringLookup.Get(12606), this.PriorityLevel.ToString());
            pXW.WriteElementString(StringLookup.Get(12594), this.LocnetSerial);
            pXW.WriteElementString(StringLookup.Get(12580), this.GetLogEventTime().ToString());
            pXW.WriteElementString(StringLookup.Get(12567), this.LogEventSequence.ToString());
            pXW.WriteElementString(StringLookup.Get(12557), this.LogSystemId.ToString());
            pXW.WriteElementString(StringLookup.Get(12549), this.LogTypeId.ToString());
            pXW.WriteElementString(StringLookup.Get(12536), this.LogEventTypeLabel);
            pXW.WriteElementString(StringLookup.Get(12519), this.LogUnitId.ToString());
            pXW.WriteElementString(StringLookup.Get(12504), this.PadLeft(3, this.LogSubUnitId.ToString()));
            pXW.WriteElementString(StringLookup.Get(12494), this.LogDataValue);
            pXW.WriteElementString(StringLookup.Get(12482), this.PadLeft(2, this.LogPersonId.ToString()));
            pXW.WriteElementString(StringLookup.Get(12469), this.LogPersonLastName);
            pXW.WriteElementString(StringLookup.Get(12454), this.ReportGroupNumber.ToString());
            pXW.WriteElementString(StringLookup.Get(12446), this.ReportGroupLabel);
            pXW.WriteElementString(StringLookup.Get(12434), this.VirtualSystemStatusText);
            pXW.WriteElementString(StringLookup.Get(12420), this.VirtualSystemInfoText);
            pXW.WriteElementString(StringLookup.Get(12403), this.ReportGroupIndex.ToString());
            pXW.WriteElementString(StringLookup.Get(12389), this.ReportGroupDescription);
            pXW.WriteElementString(StringLookup.Get(12373), this.VirtualSystemLabel);
            pXW.WriteElementString(StringLookup.Get(12353), this.VirtualSystemNote);

            // The cursor is reset to 0 because the receiver list is walked independently of the
            // contact list that used intPos above.
            pXW.WriteStartElement(StringLookup.Get(12335));
            intPos = 0;
            entry = null;
            while ((entry = this.ReadReceiver(ref intPos)) != null)
            {
                pXW.WriteStartElement(StringLookup.Get(12325));
                {
                    // Receiver children reuse the same child element names as contact children;
                    // only the wrapping element names differ.
                    pXW.WriteElementString(StringLookup.Get(12700), entry.Index.ToString());
                    pXW.WriteElementString(StringLookup.Get(12691), entry.Label);
                    pXW.WriteElementString(StringLookup.Get(12686), entry.Tag);
                    pXW.WriteElementString(StringLookup.Get(12678), entry.Note);
                    pXW.WriteElementString(StringLookup.Get(12672), entry.Title);
                    pXW.WriteElementString(StringLookup.Get(12665), entry.Source);
                    pXW.WriteElementString(StringLookup.Get(12660), entry.Target);
                    pXW.WriteElementString(StringLookup.Get(12653), entry.Comment);
                }
                pXW.WriteEndElement();
            }
            pXW.WriteEndElement();
        }
        pXW.WriteEndElement();
    }

    /// <summary>
    /// Builds a single summary string by concatenation. The separators come from StringLookup.Get,
    /// and the person or group fields in the middle depend on VirtualSystemMode. Null string fields
    /// concatenate as empty text.
    /// </summary>
    public string BuildAddressText()
    {
        string strReturn = "";
        strReturn = strReturn + this.ReportGroupDescription + StringLookup.Get(12316) + this.LogSubUnitId + StringLookup.Get(12312) + this.LogDataValue + StringLookup.Get(12310);
        // LogSubUnitId is appended a second time here. The log event time is converted through
        // concatenation, which uses DateTime.ToString in the current culture.
        strReturn = strReturn + this.GetLogEventTime() + StringLookup.Get(12308) + this.LogEventTypeLabel + StringLookup.Get(12306) + this.LogSubUnitId;
        // Unknown and any undefined number share the longest variant: person id, report group
        // number, last name and group label. Partial keeps only person id and last name, and
        // Complete appends LogDataValue again.
        switch (this.VirtualSystemMode)
        {
            case EventDetailLevel.Unknown:
            default:
                strReturn = strReturn + StringLookup.Get(12303) + this.LogPersonId + StringLookup.Get(12303) + this.ReportGroupNumber + StringLookup.Get(12308) + this.LogPersonLastName + StringLookup.Get(12308) + this.ReportGroupLabel + StringLookup.Get(12301);
                break;
            case EventDetailLevel.Partial:
                strReturn = strReturn + StringLookup.Get(12303) + this.LogPersonId + StringLookup.Get(12308) + this.LogPersonLastName + StringLookup.Get(12301);
                break;
            case EventDetailLevel.Complete:
                strReturn = strReturn + StringLookup.Get(12308) + this.LogDataValue + StringLookup.Get(12301);
                break;
        }
        // The separator is added only when the status text is non-empty, so an empty status places
        // the info text directly after the closing text of the switch. The Length check requires
        // VirtualSystemStatusText to be non-null.
        strReturn = strReturn + this.VirtualSystemStatusText + (this.VirtualSystemStatusText.Length > 0 ? StringLookup.Get(12308) : "") + this.VirtualSystemInfoText;
        return strReturn;
    }

    /// <summary>
    /// Prepends whole copies of the lookup text until the length reaches pWidth. The loop can end
    /// only if that text is non-empty, and a prefix longer than one character can overshoot the
    /// width; with a one-character prefix, "7" at width 3 gains two copies.
    /// </summary>
    private string PadLeft(int pWidth, string pText)
    {
        string strReturn = pText;
        while (strReturn.Length < pWidth)
        {
            strReturn = StringLookup.Get(12298) + strReturn;
        }
        return strReturn;
    }
}

/// <summary>
/// Status entry with three numeric identifiers and two texts, used as the item type of
/// ResultRecord's list.
/// </summary>
class StatusRecord : RecordBase
{
    // private vars
    private IntValue mZoneNumber = new IntValue();
    private IntValue mAreaNumber = new IntValue();
    private IntValue mPartitionNumber = new IntValue();
    private StringValue mZoneName = new StringValue();
    private StringValue mZoneDescription = new StringValue();

    public StatusRecord(int pFirstId, int pSecondId)
        : base(RecordBase.RecordKind.Status, pFirstId, pSecondId)
    {
        // Registers all five values with the section; the second constructor registers them in the
        // same order.
        FieldList fields = this.CreateSection();
        fields.Add(ref mZoneNumber);
        fields.Add(ref mAreaNumber);
        fields.Add(ref mPartitionNumber);
        fields.Add(ref mZoneName);
        fields.Add(ref mZoneDescription);
    }

    /// <summary>
    /// Sets the four given values through the properties before registering them. ZoneDescription
    /// is not assigned, so it keeps the default of a new StringValue.
    /// </summary>
    public StatusRecord(int pFirstId, int pSecondId, int pZone, int pArea, int pPartition, string pZoneName)
        : base(RecordBase.RecordKind.Status, pFirstId, pSecondId)
    {
        FieldList fields = this.CreateSection();
        ZoneNumber = pZone;
        AreaNumber = pArea;
        PartitionNumber = pPartition;
        ZoneName = pZoneName;
        fields.Add(ref mZoneNumber);
        fields.Add(ref mAreaNumber);
        fields.Add(ref mPartitionNumber);
        fields.Add(ref mZoneName);
        fields.Add(ref mZoneDescription);
    }

    // public properties
    public int ZoneNumber
    {
        get { return this.mZoneNumber.Number; }
        set { this.mZoneNumber.Number = value; }
    }
    public int AreaNumber
    {
        get { return this.mAreaNumber.Number; }
        set { this.mAreaNumber.Number = value; }
    }
    public int PartitionNumber
    {
        get { return this.mPartitionNumber.Number; }
        set { this.mPartitionNumber.Number = value; }
    }
    public string ZoneName
    {
        get { return this.mZoneName.Text; }
        set { this.mZoneName.Text = value; }
    }
    public string ZoneDescription
    {
        get { return this.mZoneDescription.Text; }
        set { this.mZoneDescription.Text = value; }
    }

    public static StatusRecord FromBytes(ref byte[] pData, int start)
    {
        return new StatusRecord(0, 0);
    }
}

/// <summary>
/// Result record holding a code, a message and a list of StatusRecord items, kept as a ValueTable
/// in memory and as the registered blob mItemBytes.
/// </summary>
class ResultRecord : RecordBase
{
    // private vars
    private IntValue mResultCode = new IntValue();
    private StringValue mResultMessage = new StringValue();
    private BytesValue mItemBytes = new BytesValue();
    private ValueTable mItemTable = new ValueTable();

    /// <summary>
    /// Both ids are 0 and the code and message are set to 0 and an empty string. As in the other
    /// constructor, mItemTable is not registered; only its blob is.
    /// </summary>
    public ResultRecord()
        : base(RecordBase.RecordKind.Result, 0, 0)
    {
        FieldList fields = this.CreateSection();
        ResultCode = 0;
        ResultMessage = "";
        fields.Add(ref mResultCode);
        fields.Add(ref mResultMessage);
        fields.Add(ref mItemBytes);
    }

    public ResultRecord(int pFirstId, int pSecondId, int pCode, string pMessage)
        : base(RecordBase.RecordKind.Result, pFirstId, pSecondId)
    {
        FieldList fields = this.CreateSection();
        ResultCode = pCode;
        ResultMessage = pMessage;
        fields.Add(ref mResultCode);
        fields.Add(ref mResultMessage);
        fields.Add(ref mItemBytes);
    }

    // public properties
    public int ResultCode
    {
        get { return this.mResultCode.Number; }
        set { this.mResultCode.Number = value; }
    }
    public string ResultMessage
    {
        get { return this.mResultMessage.Text; }
        set { this.mResultMessage.Text = value; }
    }

    /// <summary>
    /// Passes the item to the in-memory table; mItemBytes is rewritten only when Serialize runs.
    /// </summary>
    public void AddItem(StatusRecord pItem)
    {
        this.mItemTable.SetObject(pItem);
    }

    /// <summary>
    /// Same cursor walk as AlarmEventRecord.ReadContact. It reloads mItemTable from mItemBytes
    /// while the table holds at most one entry, skips non-Object entries and leaves eListPosition
    /// one past the returned item.
    /// </summary>
    public StatusRecord ReadItem(ref int eListPosition)
    {
        StatusRecord retval = null;
        if (this.mItemTable.Count() <= 1)
        {
            MemoryStream paramMemoryStream = new MemoryStream(this.mItemBytes.Bytes);
            BinaryReader paramBinaryReader = new BinaryReader(paramMemoryStream);
            this.mItemTable.Read(ref paramBinaryReader);
            paramMemoryStream.Close();
            paramBinaryReader.Close();
        }
        int count = (int)this.mItemTable.Count();
        while (eListPosition < count && retval == null)
        {
            if (this.mItemTable.GetKind(eListPosition) == ValueTable.ValueKind.Object)
                retval = (StatusRecord)this.mItemTable.GetObject(eListPosition);
            eListPosition = eListPosition + 1;
        }
        return retval;
    }

    /// <summary>
    /// Packs the item table into mItemBytes the same way PackContacts does: load a non-empty blob
    /// into a table of at most one entry, then write the table into an exactly sized buffer. This
    /// must finish before base.Serialize reads the registered blob.
    /// </summary>
    public override byte[] Serialize()
    {
        if (this.mItemBytes.Bytes != null && this.mItemBytes.Bytes.Length != 0 && this.mItemTable.Count() <= 1)
        {
            MemoryStream paramMemoryStream = new MemoryStream(this.mItemBytes.Bytes);
            BinaryReader paramBinaryReader = new BinaryReader(paramMemoryStream);
            this.mItemTable.Read(ref paramBinaryReader);
            paramMemoryStream.Close();
            paramBinaryReader.Close();
        }

        byte[] data = new byte[this.mItemTable.ComputeSize()];
        MemoryStream outMemoryStream = new MemoryStream(data);
        BinaryWriter paramBinaryWriter = new BinaryWriter(outMemoryStream);
        this.mItemTable.Write(ref paramBinaryWriter);
        this.mItemBytes.Bytes = data;
        outMemoryStream.Close();
        paramBinaryWriter.Close();
        return base.Serialize();
    }

    public static ResultRecord FromBytes(ref byte[] pData, int start)
    {
        return new ResultRecord();
    }
}
