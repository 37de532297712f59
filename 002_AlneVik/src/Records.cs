/*
 * Defines typed message records for several families: settings, reservations, card access, event
 * queue, and header with event sequence. Each family sits on a base record class that is handed a
 * family code. Every constructor calls CreateSection and registers its value holders with Add by
 * ref. Each property reads or writes exactly one holder, casting ints to enums or converting
 * DateTime to and from tick counts. CardAccessRecord, EventQueueRecord and HeaderRecord each offer
 * a static Read that takes two header words from a byte buffer and hands off to the matching
 * subclass's Create at the offset past that header.
 */
using System;
using System.Text;
/// <summary>
/// Record of the PolymorphicRecord family, tagged with BaseKind.Settings, holding three integer
/// counts and two real ratios in one section.
/// </summary>
internal class SettingsBlock : PolymorphicRecord {
    /// <summary>
    /// Each holder is created by its field initializer, which C# runs before any constructor body,
    /// so every field is non-null by the time the constructor passes it to Add.
    /// </summary>
    private IntValue firstCount = new IntValue();
    private DoubleValue firstRatio = new DoubleValue();
    private DoubleValue secondRatio = new DoubleValue();
    private IntValue secondCount = new IntValue();
    private IntValue thirdCount = new IntValue();
    /// <summary>
    /// The five holders are registered in declaration order. Any code that lays out or reads this
    /// section sees them in the sequence of these Add calls, so reordering them changes what each
    /// position means.
    /// </summary>
    public SettingsBlock() : base(PolymorphicRecord.BaseKind.Settings) {
        FieldList fields = this.CreateSection();
        fields.Add(ref firstCount);
        fields.Add(ref firstRatio);
        fields.Add(ref secondRatio);
        fields.Add(ref secondCount);
        fields.Add(ref thirdCount);
    }
    public int FirstCount {
        get {
            return this.firstCount.Number;
        }
        set {
            this.firstCount.Number = value;
        }
    }
    public double FirstRatio {
        get {
            return this.firstRatio.Real;
        }
        set {
            this.firstRatio.Real = value;
        }
    }
    public double SecondRatio {
        get {
            return this.secondRatio.Real;
        }
        set {
            this.secondRatio.Real = value;
        }
    }
    public int SecondCount {
        get {
            return this.secondCount.Number;
        }
        set {
            this.secondCount.Number = value;
        }
    }
    public int ThirdCount {
        get {
            return this.thirdCount.Number;
        }
        set {
            this.thirdCount.Number = value;
        }
    }
    /// <summary>
    /// Builds a fresh SettingsBlock with default holder values. This matches the Create signature
    /// the Read dispatchers use for other record families.
    /// </summary>
    public static SettingsBlock Create(ref byte[] data, int offset) {
        return new SettingsBlock();
    }
}
/// <summary>
/// Reservation message built on ReservationMessage with MessageKind.Composite. It carries an
/// identifier, three object strings, a time span, several numeric ids, a mode, two texts and a
/// sequence number.
/// </summary>
internal class ReservationUpdateRecord : ReservationMessage {
    private StringValue identifier = new StringValue();
    private StringValue object1 = new StringValue();
    private StringValue object2 = new StringValue();
    private StringValue object3 = new StringValue();
    private LongValue fromTime = new LongValue();
    private LongValue toTime = new LongValue();
    private IntValue reservationId = new IntValue();
    private IntValue objectId = new IntValue();
    private IntValue unitId = new IntValue();
    private IntValue accessGroupId = new IntValue();
    /// <summary>
    /// A single stored integer read by both the Mode and the Variant properties. Writing either
    /// property overwrites the value the other one returns.
    /// </summary>
    private IntValue mode = new IntValue();
    private StringValue extraText = new StringValue();
    private StringValue label = new StringValue();
    private IntValue sequence = new IntValue();
    /// <summary>
    /// The fourteen holders are registered in the order shown. The size argument is stored through
    /// the base Size property only after the section is filled.
    /// </summary>
    public ReservationUpdateRecord(int size) : base(ReservationMessage.MessageKind.Composite) {
        FieldList fields = this.CreateSection();
        fields.Add(ref identifier);
        fields.Add(ref object1);
        fields.Add(ref object2);
        fields.Add(ref object3);
        fields.Add(ref fromTime);
        fields.Add(ref toTime);
        fields.Add(ref reservationId);
        fields.Add(ref objectId);
        fields.Add(ref unitId);
        fields.Add(ref accessGroupId);
        fields.Add(ref mode);
        fields.Add(ref extraText);
        fields.Add(ref label);
        fields.Add(ref sequence);
        this.Size = size;
    }
    /// <summary>
    /// Returns false at once unless the string is exactly 4, 8 or 16 characters long. Otherwise the
    /// result is whatever the pattern fetched by StringLookup.Get(13717) says. For example, "ABC"
    /// has length 3 and returns false without the regex running, while an 8-character string
    /// reaches the regex. A null argument throws on the Length access.
    /// </summary>
    public bool IsValidCode(string code) {
        if (code.Length != 4 && code.Length != 16 && code.Length != 8) {
            return false;
        }
        // A new Regex is built from the looked-up pattern on every call. The same lookup key is
        // used by ReservationDeleteRecord.IsValidToken and ReservationListRequest.IsValidTag, so
        // all three apply one shared rule.
        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(StringLookup.Get(13717));
        return regex.IsMatch(code);
    }
    public string Identifier {
        get {
            return this.identifier.Text;
        }
        set {
            this.identifier.Text = value;
        }
    }
    public string Object1 {
        get {
            return this.object1.Text;
        }
        set {
            this.object1.Text = value;
        }
    }
    public string Object2 {
        get {
            return this.object2.Text;
        }
        set {
            this.object2.Text = value;
        }
    }
    public string Object3 {
        get {
            return this.object3.Text;
        }
        set {
            this.object3.Text = value;
        }
    }
    /// <summary>
    /// The time is stored as a raw tick count. The getter always returns a Local-kind DateTime,
    /// whatever kind was set, and the setter keeps only Ticks, so the DateTimeKind of the assigned
    /// value is lost. A stored 0 reads back as DateTime.MinValue, and a tick count outside
    /// DateTime's range makes the getter throw ArgumentOutOfRangeException.
    /// </summary>
    public DateTime From {
        get {
            return new DateTime(this.fromTime.Integer, DateTimeKind.Local);
        }
        set {
            this.fromTime.Integer = value.Ticks;
        }
    }
    /// <summary>
    /// Stored and converted exactly like From. Nothing here checks that To is not earlier than
    /// From.
    /// </summary>
    public DateTime To {
        get {
            return new DateTime(this.toTime.Integer, DateTimeKind.Local);
        }
        set {
            this.toTime.Integer = value.Ticks;
        }
    }
    public int ReservationId {
        get {
            return this.reservationId.Number;
        }
        set {
            this.reservationId.Number = value;
        }
    }
    public int ObjectId {
        get {
            return this.objectId.Number;
        }
        set {
            this.objectId.Number = value;
        }
    }
    public int UnitId {
        get {
            return this.unitId.Number;
        }
        set {
            this.unitId.Number = value;
        }
    }
    public int AccessGroupId {
        get {
            return this.accessGroupId.Number;
        }
        set {
            this.accessGroupId.Number = value;
        }
    }
    /// <summary>
    /// Casts the shared mode integer to UpdateMode. A number with no named member still casts
    /// without error and simply yields an unnamed enum value.
    /// </summary>
    public ReservationUpdateRecord.UpdateMode Mode {
        get {
            return (ReservationUpdateRecord.UpdateMode)this.mode.Number;
        }
        set {
            this.mode.Number = (int)value;
        }
    }
    /// <summary>
    /// Reads the same integer as Mode, but as a ValueVariant. For example, setting Mode to Extended
    /// (2) makes Variant return Double (2).
    /// </summary>
    public ReservationUpdateRecord.ValueVariant Variant {
        get {
            return (ReservationUpdateRecord.ValueVariant)this.mode.Number;
        }
        set {
            this.mode.Number = (int)value;
        }
    }
    public string Label {
        get {
            return this.label.Text;
        }
        set {
            this.label.Text = value;
        }
    }
    public int Sequence {
        get {
            return this.sequence.Number;
        }
        set {
            this.sequence.Number = value;
        }
    }
    /// <summary>
    /// Builds a fresh record with size 0 and default holder values.
    /// </summary>
    public static ReservationUpdateRecord Create(ref byte[] data, int offset) {
        return new ReservationUpdateRecord(0);
    }
    /// <summary>
    /// Three values, 0 to 2. The AddMod names are aliases sharing those numbers, so
    /// AddModWithObjectID and Standard are the same value, 1.
    /// </summary>
    public enum UpdateMode {
        Off, 
        Standard, 
        Extended,
        AddModWithObject = Off,
        AddModWithObjectID = Standard,
        AddModWithAccessID = Extended,
    }
    /// <summary>
    /// Parallel names for the same 0 to 2 range that Mode uses, read through the Variant property.
    /// </summary>
    public enum ValueVariant {
        None, 
        Single, 
        Double
    }
}
/// <summary>
/// Card-access event record. Its base, CardAccessRecord, writes RecordKind.Event, and this class
/// adds sequence, log time, unit, sub-unit, identifier and operation fields.
/// </summary>
internal class CardAccessEventRecord : CardAccessRecord {
    private IntValue sequence = new IntValue();
    private LongValue logTime = new LongValue();
    private IntValue unit = new IntValue();
    private IntValue subUnit = new IntValue();
    private StringValue identifier = new StringValue();
    private StringValue operation = new StringValue();
    /// <summary>
    /// The base constructor runs first and creates the kind and version section. This constructor
    /// then adds a second section with the six event fields, and finally stores version through the
    /// base Version property.
    /// </summary>
    public CardAccessEventRecord(int version) : base(CardAccessRecord.RecordKind.Event) {
        FieldList fields = this.CreateSection();
        fields.Add(ref sequence);
        fields.Add(ref logTime);
        fields.Add(ref unit);
        fields.Add(ref subUnit);
        fields.Add(ref identifier);
        fields.Add(ref operation);
        this.Version = version;
    }
    public int Sequence {
        get {
            return this.sequence.Number;
        }
        set {
            this.sequence.Number = value;
        }
    }
    /// <summary>
    /// Stored as ticks and always read back as Local kind. The same conversion is used by every
    /// DateTime property in this file.
    /// </summary>
    public DateTime LogTime {
        get {
            return new DateTime(this.logTime.Integer, DateTimeKind.Local);
        }
        set {
            this.logTime.Integer = value.Ticks;
        }
    }
    public int Unit {
        get {
            return this.unit.Number;
        }
        set {
            this.unit.Number = value;
        }
    }
    public int SubUnit {
        get {
            return this.subUnit.Number;
        }
        set {
            this.subUnit.Number = value;
        }
    }
    public string Identifier {
        get {
            return this.identifier.Text;
        }
        set {
            this.identifier.Text = value;
        }
    }
    public string Operation {
        get {
            return this.operation.Text;
        }
        set {
            this.operation.Text = value;
        }
    }
    /// <summary>
    /// Builds an event record with version 0. CardAccessRecord.Read calls this when the header kind
    /// is Event.
    /// </summary>
    public static CardAccessEventRecord Create(ref byte[] data, int offset) {
        return new CardAccessEventRecord(0);
    }
}
/// <summary>
/// Base of the card-access family, tagged RecordType.CardAccess. Its own section holds the record
/// kind and a version, and its static Read chooses the subclass.
/// </summary>
internal class CardAccessRecord : RecordFile {
    private IntValue kind = new IntValue();
    private IntValue version = new IntValue();
    /// <summary>
    /// Kind is assigned before the holder is registered. Since the holder already exists through
    /// its initializer, that order does not change the stored value.
    /// </summary>
    public CardAccessRecord(CardAccessRecord.RecordKind recordKind) : base(RecordFile.RecordType.CardAccess) {
        FieldList fields = this.CreateSection();
        this.Kind = recordKind;
        fields.Add(ref kind);
        fields.Add(ref version);
    }
    public CardAccessRecord.RecordKind Kind {
        get {
            return (CardAccessRecord.RecordKind)this.kind.Number;
        }
        set {
            this.kind.Number = (int)value;
        }
    }
    public int Version {
        get {
            return this.version.Number;
        }
        set {
            this.version.Number = value;
        }
    }
    /// <summary>
    /// Copies data from offset to the end into a new buffer and reads two 32-bit words from it: a
    /// header size and a kind code. It then calls the matching subclass's Create with offset plus
    /// that header size. For example, with offset 10 and a header size of 8, Create receives 18.
    /// Kinds None (0) and any unlisted number give null, which callers must check.
    /// </summary>
    public static CardAccessRecord Read(ref byte[] data, int offset) {
        // If offset is larger than data.Length, the negative length makes this allocation throw
        // OverflowException.
        byte[] buffer = new byte[data.Length - offset];
        System.Buffer.BlockCopy(data, offset, buffer, 0, data.Length - offset);
        // The encoding only affects character and string reads. This method reads just two UInt32
        // values, so it has no effect here.
        System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(buffer), System.Text.Encoding.BigEndianUnicode);
        // BinaryReader.ReadUInt32 takes four bytes in little-endian order, and the result goes
        // through IntValue.SwapEndian before use. Fewer than eight bytes after offset make a read
        // throw EndOfStreamException.
        uint headerSize = IntValue.SwapEndian(reader.ReadUInt32());
        CardAccessRecord.RecordKind recordKind = (CardAccessRecord.RecordKind)IntValue.SwapEndian(reader.ReadUInt32());
        switch (recordKind) {
        case CardAccessRecord.RecordKind.Command:
            // The header size is cast to int before being added. The value sent on is an absolute
            // offset into the original data array, not into the copied buffer.
            return CardAccessCommandRecord.Create(ref data, offset + (int)headerSize);
        case CardAccessRecord.RecordKind.Event:
            return CardAccessEventRecord.Create(ref data, offset + (int)headerSize);
        default:
            return null;
        }
    }
    /// <summary>
    /// Kind codes 0 to 2. CardAccessMsgType_SubscribeReceivedCardEvents is an alias for Event (2),
    /// so a switch can list only one of the two names.
    /// </summary>
    public enum RecordKind {
        None, 
        Command, 
        Event,
        CardAccessMsgType_SubscribeReceivedCardEvents = Event,
    }
}
/// <summary>
/// Card-access command record. Besides the command code it holds a time window and a sequence
/// window.
/// </summary>
internal class CardAccessCommandRecord : CardAccessRecord {
    private IntValue command = new IntValue();
    private LongValue fromTime = new LongValue();
    private LongValue toTime = new LongValue();
    private IntValue fromSequence = new IntValue();
    private IntValue toSequence = new IntValue();
    /// <summary>
    /// Command starts as Pending (0) before registration, and version is stored through the base
    /// Version property last.
    /// </summary>
    public CardAccessCommandRecord(int version) : base(CardAccessRecord.RecordKind.Command) {
        FieldList fields = this.CreateSection();
        this.Command = CardAccessCommandRecord.CommandKind.Pending;
        fields.Add(ref command);
        fields.Add(ref fromTime);
        fields.Add(ref toTime);
        fields.Add(ref fromSequence);
        fields.Add(ref toSequence);
        this.Version = version;
    }
    public CardAccessCommandRecord.CommandKind Command {
        get {
            return (CardAccessCommandRecord.CommandKind)this.command.Number;
        }
        set {
            this.command.Number = (int)value;
        }
    }
    /// <summary>
    /// Setting FromSequence also switches Command to Stopped, the value aliased as
    /// CardAccessMsgType_QueryBetweenSeq. Assigning Command afterwards overrides that. Setting
    /// FromTime later switches it again, to Finished.
    /// </summary>
    public int FromSequence {
        get {
            return this.fromSequence.Number;
        }
        set {
            this.fromSequence.Number = value;
            // This is a side effect of the setter. The last of FromSequence, FromTime or a direct
            // Command assignment decides the command that is kept.
            this.Command = CardAccessCommandRecord.CommandKind.Stopped;
        }
    }
    /// <summary>
    /// Unlike FromSequence, setting ToSequence leaves Command unchanged.
    /// </summary>
    public int ToSequence {
        get {
            return this.toSequence.Number;
        }
        set {
            this.toSequence.Number = value;
        }
    }
    /// <summary>
    /// Setting FromTime stores ticks and switches Command to Finished, alias
    /// CardAccessMsgType_QueryBetweenDates. For example, setting FromSequence and then FromTime
    /// leaves Command at Finished (3).
    /// </summary>
    public DateTime FromTime {
        get {
            return new DateTime(this.fromTime.Integer, DateTimeKind.Local);
        }
        set {
            this.fromTime.Integer = value.Ticks;
            this.Command = CardAccessCommandRecord.CommandKind.Finished;
        }
    }
    /// <summary>
    /// Setting ToTime leaves Command unchanged, so only FromTime selects the date-query command.
    /// </summary>
    public DateTime ToTime {
        get {
            return new DateTime(this.toTime.Integer, DateTimeKind.Local);
        }
        set {
            this.toTime.Integer = value.Ticks;
        }
    }
    /// <summary>
    /// Builds a command record with version 0. Its Command is Pending because of the constructor.
    /// </summary>
    public static CardAccessCommandRecord Create(ref byte[] data, int offset) {
        return new CardAccessCommandRecord(0);
    }
    /// <summary>
    /// Five values, 0 to 4. Four of them also carry CardAccessMsgType aliases, from SubscribeSince
    /// (1) to QueryBetweenSeq (4), while Pending (0) has no alias and marks a record no setter has
    /// changed.
    /// </summary>
    public enum CommandKind {
        Pending, 
        Started, 
        Running, 
        Finished, 
        Stopped,
        CardAccessMsgType_SubscribeSince = Started,
        CardAccessMsgType_UnsubscribeCardEvents = Running,
        CardAccessMsgType_QueryBetweenDates = Finished,
        CardAccessMsgType_QueryBetweenSeq = Stopped,
    }
}
/// <summary>
/// Reservation message tagged MessageKind.Validated, carrying a delete mode, a reservation id and
/// an identifier string.
/// </summary>
internal class ReservationDeleteRecord : ReservationMessage {
    private IntValue mode = new IntValue();
    private IntValue reservationId = new IntValue();
    private StringValue identifier = new StringValue();
    /// <summary>
    /// The three holders are registered mode first, and size is stored through the base class after
    /// registration.
    /// </summary>
    public ReservationDeleteRecord(int size) : base(ReservationMessage.MessageKind.Validated) {
        FieldList fields = this.CreateSection();
        fields.Add(ref mode);
        fields.Add(ref reservationId);
        fields.Add(ref identifier);
        this.Size = size;
    }
    public ReservationDeleteRecord.DeleteMode Mode {
        get {
            return (ReservationDeleteRecord.DeleteMode)this.mode.Number;
        }
        set {
            this.mode.Number = (int)value;
        }
    }
    public int ReservationId {
        get {
            return this.reservationId.Number;
        }
        set {
            this.reservationId.Number = value;
        }
    }
    /// <summary>
    /// Applies the same length gate (4, 8 or 16 characters) and the same looked-up pattern as
    /// ReservationUpdateRecord.IsValidCode. A 16-character token reaches the regex, and a
    /// 5-character one returns false.
    /// </summary>
    public bool IsValidToken(string token) {
        if (token.Length != 4 && token.Length != 16 && token.Length != 8) {
            return false;
        }
        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(StringLookup.Get(13717));
        return regex.IsMatch(token);
    }
    public string Identifier {
        get {
            return this.identifier.Text;
        }
        set {
            this.identifier.Text = value;
        }
    }
    /// <summary>
    /// Builds a delete record with size 0.
    /// </summary>
    public static ReservationDeleteRecord Create(ref byte[] data, int offset) {
        return new ReservationDeleteRecord(0);
    }
    /// <summary>
    /// Codes 0 to 3. DelListed aliases Numeric (1) and DelAll aliases Alphanumeric (2), while
    /// Custom (3) has no alias.
    /// </summary>
    public enum DeleteMode {
        None, 
        Numeric, 
        Alphanumeric, 
        Custom,
        DelListed = Numeric,
        DelAll = Alphanumeric,
    }
}
/// <summary>
/// Event-queue record tagged MessageKind.ItemAction. It adds an action code and free text to the
/// base request, event and item ids.
/// </summary>
internal class EventItemActionRecord : EventQueueRecord {
    private IntValue action = new IntValue();
    private StringValue text = new StringValue();
    /// <summary>
    /// The base constructor has already registered the kind, request id, event id and item id
    /// holders. That is why the three ids can be assigned after this section is added.
    /// </summary>
    public EventItemActionRecord(int eventId, int eventItemId, int requestId) : base(EventQueueRecord.MessageKind.ItemAction) {
        FieldList fields = this.CreateSection();
        fields.Add(ref action);
        fields.Add(ref text);
        this.EventId = eventId;
        this.EventItemId = eventItemId;
        this.RequestId = requestId;
    }
    /// <summary>
    /// Casts the stored number to ActionKind. Slot0 (0) has no alias and is the default when
    /// nothing is set.
    /// </summary>
    public EventItemActionRecord.ActionKind Action {
        get {
            return (EventItemActionRecord.ActionKind)this.action.Number;
        }
        set {
            this.action.Number = (int)value;
        }
    }
    public string Text {
        get {
            return this.text.Text;
        }
        set {
            this.text.Text = value;
        }
    }
    /// <summary>
    /// Builds an action record with all three ids at 0. EventQueueRecord.Read calls this for
    /// ItemAction.
    /// </summary>
    public static EventItemActionRecord Create(ref byte[] data, int offset) {
        return new EventItemActionRecord(0, 0, 0);
    }
    /// <summary>
    /// Eight codes, 0 to 7. Reset through Delete are aliases for Slot1 to Slot7, so Acknowledge and
    /// Slot2 are the same value, 2.
    /// </summary>
    public enum ActionKind {
        Slot0, 
        Slot1, 
        Slot2, 
        Slot3, 
        Slot4, 
        Slot5, 
        Slot6, 
        Slot7,
        Reset = Slot1,
        Acknowledge = Slot2,
        Silence = Slot3,
        Activate = Slot4,
        Deactivate = Slot5,
        Terminate = Slot6,
        Delete = Slot7,
    }
}
/// <summary>
/// Base of the event-queue family, tagged RecordType.EventQueue. Its section holds the message kind
/// followed by request, event and event-item ids.
/// </summary>
internal class EventQueueRecord : RecordFile {
    private IntValue kind = new IntValue();
    private IntValue requestId = new IntValue();
    private IntValue eventId = new IntValue();
    private IntValue eventItemId = new IntValue();
    /// <summary>
    /// Kind is written from the argument before the holders are added. The three ids start at the
    /// holders' defaults until a subclass constructor assigns them.
    /// </summary>
    public EventQueueRecord(EventQueueRecord.MessageKind messageKind) : base(RecordFile.RecordType.EventQueue) {
        FieldList fields = this.CreateSection();
        this.Kind = messageKind;
        fields.Add(ref kind);
        fields.Add(ref requestId);
        fields.Add(ref eventId);
        fields.Add(ref eventItemId);
    }
    public EventQueueRecord.MessageKind Kind {
        get {
            return (EventQueueRecord.MessageKind)this.kind.Number;
        }
        set {
            this.kind.Number = (int)value;
        }
    }
    public int RequestId {
        get {
            return this.requestId.Number;
        }
        set {
            this.requestId.Number = value;
        }
    }
    public int EventId {
        get {
            return this.eventId.Number;
        }
        set {
            this.eventId.Number = value;
        }
    }
    public int EventItemId {
        get {
            return this.eventItemId.Number;
        }
        set {
            this.eventItemId.Number = value;
        }
    }
    /// <summary>
    /// Works like CardAccessRecord.Read: it copies the tail from offset, reads the header size and
    /// message kind through IntValue.SwapEndian, and calls the matching Create at offset plus the
    /// header size. Codes 1, 2 and 3 map to the command, event-item and item-action records. Every
    /// other code, 0 included, returns null.
    /// </summary>
    public static EventQueueRecord Read(ref byte[] data, int offset) {
        byte[] buffer = new byte[data.Length - offset];
        System.Buffer.BlockCopy(data, offset, buffer, 0, data.Length - offset);
        System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(buffer), System.Text.Encoding.BigEndianUnicode);
        uint headerSize = IntValue.SwapEndian(reader.ReadUInt32());
        EventQueueRecord.MessageKind messageKind = (EventQueueRecord.MessageKind)IntValue.SwapEndian(reader.ReadUInt32());
        switch (messageKind) {
        case EventQueueRecord.MessageKind.Command:
            return EventQueueCommandRecord.Create(ref data, offset + (int)headerSize);
        // EventItem is an alias for Large (2), so a header kind of 2 lands here.
        case EventQueueRecord.MessageKind.EventItem:
            return EventItemRecord.Create(ref data, offset + (int)headerSize);
        case EventQueueRecord.MessageKind.ItemAction:
            return EventItemActionRecord.Create(ref data, offset + (int)headerSize);
        default:
            return null;
        }
    }
    /// <summary>
    /// Codes 0 to 3. EventItem shares 2 with Large, which is the value EventItemRecord writes as
    /// its kind.
    /// </summary>
    public enum MessageKind {
        None, 
        Command, 
        Large, 
        ItemAction,
        EventItem = Large,
    }
}
/// <summary>
/// Event-queue record tagged MessageKind.EventItem, carrying one event item's numbers, names,
/// timestamps and person details. Every field in its single section maps one-to-one to a property.
/// </summary>
internal class EventItemRecord : EventQueueRecord {
    /// <summary>
    /// Bit set tested by HasPrimaryFlag, one bit per PrimaryFlag member.
    /// </summary>
    private IntValue primaryFlags = new IntValue();
    private IntValue unit = new IntValue();
    private IntValue geographicalArea = new IntValue();
    private IntValue reportGroup = new IntValue();
    private IntValue resetGroup = new IntValue();
    private IntValue priority = new IntValue();
    private IntValue closedByPersonId = new IntValue();
    private LongValue openedTime = new LongValue();
    private LongValue closedTime = new LongValue();
    private StringValue unitName = new StringValue();
    private StringValue reportGroupName = new StringValue();
    private StringValue resetGroupName = new StringValue();
    private IntValue sequence = new IntValue();
    /// <summary>
    /// Bit set tested by HasSecondaryFlag. It is registered later in the section than primaryFlags,
    /// after sequence.
    /// </summary>
    private IntValue secondaryFlags = new IntValue();
    private IntValue eventNumber = new IntValue();
    private IntValue itemType = new IntValue();
    private IntValue data = new IntValue();
    private IntValue subUnit = new IntValue();
    private IntValue routeGroup = new IntValue();
    private IntValue ackedByPersonId = new IntValue();
    private StringValue dataText = new StringValue();
    private LongValue alarmTime = new LongValue();
    private LongValue inactiveTime = new LongValue();
    private LongValue ackedTime = new LongValue();
    private StringValue eventText = new StringValue();
    private StringValue subUnitName = new StringValue();
    private StringValue routeGroupName = new StringValue();
    private StringValue geographicalAreaName = new StringValue();
    private StringValue ackedByPersonLastName = new StringValue();
    private StringValue ackedByPersonFirstName = new StringValue();
    private StringValue closedByPersonLastName = new StringValue();
    private StringValue closedByPersonFirstName = new StringValue();
    private IntValue mode = new IntValue();
    private IntValue eventType = new IntValue();
    private StringValue eventTypeName = new StringValue();
    private StringValue closedText = new StringValue();
    private StringValue actionPlan = new StringValue();
    /// <summary>
    /// Thirty-seven holders are added in this fixed order, which does not follow the order of the
    /// field declarations. The three ids go to the base class afterwards.
    /// </summary>
    public EventItemRecord(int eventId, int eventItemId, int requestId) : base(EventQueueRecord.MessageKind.EventItem) {
        FieldList fields = this.CreateSection();
        fields.Add(ref primaryFlags);
        fields.Add(ref unit);
        fields.Add(ref geographicalArea);
        fields.Add(ref reportGroup);
        fields.Add(ref resetGroup);
        fields.Add(ref priority);
        fields.Add(ref closedByPersonId);
        fields.Add(ref openedTime);
        fields.Add(ref closedTime);
        fields.Add(ref unitName);
        fields.Add(ref reportGroupName);
        fields.Add(ref resetGroupName);
        fields.Add(ref sequence);
        fields.Add(ref secondaryFlags);
        fields.Add(ref eventNumber);
        fields.Add(ref itemType);
        fields.Add(ref data);
        fields.Add(ref subUnit);
        fields.Add(ref routeGroup);
        fields.Add(ref ackedByPersonId);
        fields.Add(ref dataText);
        fields.Add(ref alarmTime);
        fields.Add(ref inactiveTime);
        fields.Add(ref ackedTime);
        fields.Add(ref eventText);
        fields.Add(ref subUnitName);
        fields.Add(ref routeGroupName);
        fields.Add(ref geographicalAreaName);
        fields.Add(ref ackedByPersonLastName);
        fields.Add(ref ackedByPersonFirstName);
        fields.Add(ref closedByPersonLastName);
        fields.Add(ref closedByPersonFirstName);
        fields.Add(ref mode);
        fields.Add(ref eventType);
        fields.Add(ref eventTypeName);
        fields.Add(ref closedText);
        fields.Add(ref actionPlan);
        this.EventId = eventId;
        this.EventItemId = eventItemId;
        this.RequestId = requestId;
    }
    /// <summary>
    /// Tests whether the bit at the flag's position is set. For example, with PrimaryFlags 5
    /// (binary 101), Bit2 gives 5 &amp; 4 = 4 and returns true, while Bit1 gives 5 &amp; 2 = 0 and
    /// returns false.
    /// </summary>
    public bool HasPrimaryFlag(EventItemRecord.PrimaryFlag flag) {
        return (this.primaryFlags.Number & 1 << (int)flag) != 0;
    }
    public int PrimaryFlags {
        get {
            return this.primaryFlags.Number;
        }
        set {
            this.primaryFlags.Number = value;
        }
    }
    public int SecondaryFlags {
        get {
            return this.secondaryFlags.Number;
        }
        set {
            this.secondaryFlags.Number = value;
        }
    }
    public int Unit {
        get {
            return this.unit.Number;
        }
        set {
            this.unit.Number = value;
        }
    }
    public int GeographicalArea {
        get {
            return this.geographicalArea.Number;
        }
        set {
            this.geographicalArea.Number = value;
        }
    }
    public int ReportGroup {
        get {
            return this.reportGroup.Number;
        }
        set {
            this.reportGroup.Number = value;
        }
    }
    public int ResetGroup {
        get {
            return this.resetGroup.Number;
        }
        set {
            this.resetGroup.Number = value;
        }
    }
    public int Priority {
        get {
            return this.priority.Number;
        }
        set {
            this.priority.Number = value;
        }
    }
    public int ClosedByPersonId {
        get {
            return this.closedByPersonId.Number;
        }
        set {
            this.closedByPersonId.Number = value;
        }
    }
    /// <summary>
    /// Stored as ticks and always read as Local kind. A record whose value was never set reads as
    /// DateTime.MinValue, assuming the holder defaults to 0.
    /// </summary>
    public DateTime OpenedTime {
        get {
            return new DateTime(this.openedTime.Integer, DateTimeKind.Local);
        }
        set {
            this.openedTime.Integer = value.Ticks;
        }
    }
    public DateTime ClosedTime {
        get {
            return new DateTime(this.closedTime.Integer, DateTimeKind.Local);
        }
        set {
            this.closedTime.Integer = value.Ticks;
        }
    }
    public string UnitName {
        get {
            return this.unitName.Text;
        }
        set {
            this.unitName.Text = value;
        }
    }
    public string ReportGroupName {
        get {
            return this.reportGroupName.Text;
        }
        set {
            this.reportGroupName.Text = value;
        }
    }
    public string ResetGroupName {
        get {
            return this.resetGroupName.Text;
        }
        set {
            this.resetGroupName.Text = value;
        }
    }
    public int Sequence {
        get {
            return this.sequence.Number;
        }
        set {
            this.sequence.Number = value;
        }
    }
    /// <summary>
    /// Same bit test as HasPrimaryFlag, on the secondary set. The highest member, Bit20, tests mask
    /// 1 &lt;&lt; 20 = 1048576.
    /// </summary>
    public bool HasSecondaryFlag(EventItemRecord.SecondaryFlag flag) {
        return (this.secondaryFlags.Number & 1 << (int)flag) != 0;
    }
    /// <summary>
    /// Named Event but backed by the eventNumber holder, the number of the event the item belongs
    /// to.
    /// </summary>
    public int Event {
        get {
            return this.eventNumber.Number;
        }
        set {
            this.eventNumber.Number = value;
        }
    }
    public int ItemType {
        get {
            return this.itemType.Number;
        }
        set {
            this.itemType.Number = value;
        }
    }
    public int Data {
        get {
            return this.data.Number;
        }
        set {
            this.data.Number = value;
        }
    }
    public int SubUnit {
        get {
            return this.subUnit.Number;
        }
        set {
            this.subUnit.Number = value;
        }
    }
    public int RouteGroup {
        get {
            return this.routeGroup.Number;
        }
        set {
            this.routeGroup.Number = value;
        }
    }
    public int AckedByPersonId {
        get {
            return this.ackedByPersonId.Number;
        }
        set {
            this.ackedByPersonId.Number = value;
        }
    }
    public string DataText {
        get {
            return this.dataText.Text;
        }
        set {
            this.dataText.Text = value;
        }
    }
    public DateTime AlarmTime {
        get {
            return new DateTime(this.alarmTime.Integer, DateTimeKind.Local);
        }
        set {
            this.alarmTime.Integer = value.Ticks;
        }
    }
    public DateTime InactiveTime {
        get {
            return new DateTime(this.inactiveTime.Integer, DateTimeKind.Local);
        }
        set {
            this.inactiveTime.Integer = value.Ticks;
        }
    }
    public DateTime AckedTime {
        get {
            return new DateTime(this.ackedTime.Integer, DateTimeKind.Local);
        }
        set {
            this.ackedTime.Integer = value.Ticks;
        }
    }
    public string EventText {
        get {
            return this.eventText.Text;
        }
        set {
            this.eventText.Text = value;
        }
    }
    public string SubUnitName {
        get {
            return this.subUnitName.Text;
        }
        set {
            this.subUnitName.Text = value;
        }
    }
    public string RouteGroupName {
        get {
            return this.routeGroupName.Text;
        }
        set {
            this.routeGroupName.Text = value;
        }
    }
    public string GeographicalAreaName {
        get {
            return this.geographicalAreaName.Text;
        }
        set {
            this.geographicalAreaName.Text = value;
        }
    }
    public string AckedByPersonLastName {
        get {
            return this.ackedByPersonLastName.Text;
        }
        set {
            this.ackedByPersonLastName.Text = value;
        }
    }
    public string AckedByPersonFirstName {
        get {
            return this.ackedByPersonFirstName.Text;
        }
        set {
            this.ackedByPersonFirstName.Text = value;
        }
    }
    public string ClosedByPersonLastName {
        get {
            return this.closedByPersonLastName.Text;
        }
        set {
            this.closedByPersonLastName.Text = value;
        }
    }
    public string ClosedByPersonFirstName {
        get {
            return this.closedByPersonFirstName.Text;
        }
        set {
            this.closedByPersonFirstName.Text = value;
        }
    }
    /// <summary>
    /// Casts the stored mode number to SystemMode. Values outside 0 to 2 cast to unnamed members
    /// without error.
    /// </summary>
    public EventItemRecord.SystemMode Mode {
        get {
            return (EventItemRecord.SystemMode)this.mode.Number;
        }
        set {
            this.mode.Number = (int)value;
        }
    }
    public int EventType {
        get {
            return this.eventType.Number;
        }
        set {
            this.eventType.Number = value;
        }
    }
    public string EventTypeName {
        get {
            return this.eventTypeName.Text;
        }
        set {
            this.eventTypeName.Text = value;
        }
    }
    public string ClosedText {
        get {
            return this.closedText.Text;
        }
        set {
            this.closedText.Text = value;
        }
    }
    public string ActionPlan {
        get {
            return this.actionPlan.Text;
        }
        set {
            this.actionPlan.Text = value;
        }
    }
    /// <summary>
    /// Builds an event-item record with all ids at 0. EventQueueRecord.Read calls this for kind 2.
    /// </summary>
    public static EventItemRecord Create(ref byte[] data, int offset) {
        return new EventItemRecord(0, 0, 0);
    }
    /// <summary>
    /// Positions 0 to 7 used as shift counts by HasPrimaryFlag.
    /// </summary>
    public enum PrimaryFlag {
        Bit0, 
        Bit1, 
        Bit2, 
        Bit3, 
        Bit4, 
        Bit5, 
        Bit6, 
        Bit7
    }
    /// <summary>
    /// Positions 0 to 20 used as shift counts by HasSecondaryFlag.
    /// </summary>
    public enum SecondaryFlag {
        Bit0, 
        Bit1, 
        Bit2, 
        Bit3, 
        Bit4, 
        Bit5, 
        Bit6, 
        Bit7, 
        Bit8, 
        Bit9, 
        Bit10, 
        Bit11, 
        Bit12, 
        Bit13, 
        Bit14, 
        Bit15, 
        Bit16, 
        Bit17, 
        Bit18, 
        Bit19, 
        Bit20
    }
    /// <summary>
    /// Three mode codes, 0 to 2, read through the Mode property.
    /// </summary>
    public enum SystemMode {
        Default, 
        Fast, 
        Slow
    }
}
/// <summary>
/// Event-queue command record tagged MessageKind.Command, adding one command code to the base ids.
/// </summary>
internal class EventQueueCommandRecord : EventQueueRecord {
    private IntValue command = new IntValue();
    public EventQueueCommandRecord(EventQueueCommandRecord.CommandKind commandKind, int requestId) : base(EventQueueRecord.MessageKind.Command) {
        // The command holder is registered before Command is assigned, so the value set on the
        // next line lands in a holder that is already in the section.
        this.CreateSection().Add(ref command);
        this.Command = commandKind;
        this.RequestId = requestId;
    }
    public EventQueueCommandRecord.CommandKind Command {
        get {
            return (EventQueueCommandRecord.CommandKind)this.command.Number;
        }
        set {
            this.command.Number = (int)value;
        }
    }
    public static EventQueueCommandRecord Create(ref byte[] data, int offset) {
        // Builds a command record with Step0 and request id 0. EventQueueRecord.Read calls this
        // for kind 1.
        return new EventQueueCommandRecord(EventQueueCommandRecord.CommandKind.Step0, 0);
    }
    /// <summary>
    /// Codes 0 to 6. GetEvents, Subscribe and Unsubscribe are aliases for Step1 to Step3, while
    /// Step0 and Step4 to Step6 have no other names.
    /// </summary>
    public enum CommandKind {
        Step0, 
        Step1, 
        Step2, 
        Step3, 
        Step4, 
        Step5, 
        Step6,
        GetEvents = Step1,
        Subscribe = Step2,
        Unsubscribe = Step3,
    }
}
/// <summary>
/// Header-family record tagged HeaderKind.EventSequence. It carries one logged event: number, time,
/// system and type, unit and sub-unit with their texts, data, report group, priority and person
/// details.
/// </summary>
internal class EventSequenceRecord : HeaderRecord {
    private IntValue logNumber = new IntValue();
    private LongValue logTime = new LongValue();
    private IntValue systemId = new IntValue();
    private IntValue logType = new IntValue();
    private IntValue eventNumber = new IntValue();
    private StringValue eventText = new StringValue();
    /// <summary>
    /// The only BoolValue holder in this file, exposed through the Revert property's Flag.
    /// </summary>
    private BoolValue revert = new BoolValue();
    private IntValue unit = new IntValue();
    private StringValue unitText = new StringValue();
    private IntValue subUnit = new IntValue();
    private StringValue subUnitText = new StringValue();
    private IntValue data = new IntValue();
    private StringValue dataText = new StringValue();
    private IntValue reportGroup = new IntValue();
    private StringValue reportGroupText = new StringValue();
    private IntValue extra = new IntValue();
    private IntValue prio = new IntValue();
    private StringValue personName = new StringValue();
    private StringValue personLastName = new StringValue();
    private StringValue personRemark = new StringValue();
    private IntValue personId = new IntValue();
    private StringValue text9 = new StringValue();
    /// <summary>
    /// Twenty-two holders are registered in declaration order after the base section of kind and
    /// version. Version is written last through the base property.
    /// </summary>
    public EventSequenceRecord(int version) : base(HeaderRecord.HeaderKind.EventSequence) {
        FieldList fields = this.CreateSection();
        fields.Add(ref logNumber);
        fields.Add(ref logTime);
        fields.Add(ref systemId);
        fields.Add(ref logType);
        fields.Add(ref eventNumber);
        fields.Add(ref eventText);
        fields.Add(ref revert);
        fields.Add(ref unit);
        fields.Add(ref unitText);
        fields.Add(ref subUnit);
        fields.Add(ref subUnitText);
        fields.Add(ref data);
        fields.Add(ref dataText);
        fields.Add(ref reportGroup);
        fields.Add(ref reportGroupText);
        fields.Add(ref extra);
        fields.Add(ref prio);
        fields.Add(ref personName);
        fields.Add(ref personLastName);
        fields.Add(ref personRemark);
        fields.Add(ref personId);
        fields.Add(ref text9);
        this.Version = version;
    }
    public int LogNumber {
        get {
            return this.logNumber.Number;
        }
        set {
            this.logNumber.Number = value;
        }
    }
    /// <summary>
    /// Stored and read as ticks with Local kind, the same conversion the other records use.
    /// </summary>
    public DateTime LogTime {
        get {
            return new DateTime(this.logTime.Integer, DateTimeKind.Local);
        }
        set {
            this.logTime.Integer = value.Ticks;
        }
    }
    public int SystemId {
        get {
            return this.systemId.Number;
        }
        set {
            this.systemId.Number = value;
        }
    }
    public int LogType {
        get {
            return this.logType.Number;
        }
        set {
            this.logType.Number = value;
        }
    }
    public int Event {
        get {
            return this.eventNumber.Number;
        }
        set {
            this.eventNumber.Number = value;
        }
    }
    public string EventText {
        get {
            return this.eventText.Text;
        }
        set {
            this.eventText.Text = value;
        }
    }
    public bool Revert {
        get {
            return this.revert.Flag;
        }
        set {
            this.revert.Flag = value;
        }
    }
    public int Unit {
        get {
            return this.unit.Number;
        }
        set {
            this.unit.Number = value;
        }
    }
    public string UnitText {
        get {
            return this.unitText.Text;
        }
        set {
            this.unitText.Text = value;
        }
    }
    public int SubUnit {
        get {
            return this.subUnit.Number;
        }
        set {
            this.subUnit.Number = value;
        }
    }
    public string SubUnitText {
        get {
            return this.subUnitText.Text;
        }
        set {
            this.subUnitText.Text = value;
        }
    }
    public int Data {
        get {
            return this.data.Number;
        }
        set {
            this.data.Number = value;
        }
    }
    public string DataText {
        get {
            return this.dataText.Text;
        }
        set {
            this.dataText.Text = value;
        }
    }
    public int ReportGroup {
        get {
            return this.reportGroup.Number;
        }
        set {
            this.reportGroup.Number = value;
        }
    }
    public string ReportGroupText {
        get {
            return this.reportGroupText.Text;
        }
        set {
            this.reportGroupText.Text = value;
        }
    }
    public int Extra {
        get {
            return this.extra.Number;
        }
        set {
            this.extra.Number = value;
        }
    }
    public int Prio {
        get {
            return this.prio.Number;
        }
        set {
            this.prio.Number = value;
        }
    }
    public string PersonName {
        get {
            return this.personName.Text;
        }
        set {
            this.personName.Text = value;
        }
    }
    public string PersonLastName {
        get {
            return this.personLastName.Text;
        }
        set {
            this.personLastName.Text = value;
        }
    }
    public string PersonRemark {
        get {
            return this.personRemark.Text;
        }
        set {
            this.personRemark.Text = value;
        }
    }
    public int PersonId {
        get {
            return this.personId.Number;
        }
        set {
            this.personId.Number = value;
        }
    }
    public string Text9 {
        get {
            return this.text9.Text;
        }
        set {
            this.text9.Text = value;
        }
    }
    /// <summary>
    /// Builds an event-sequence record with version 0. HeaderRecord.Read calls this for kind 2.
    /// </summary>
    public static EventSequenceRecord Create(ref byte[] data, int offset) {
        return new EventSequenceRecord(0);
    }
}
/// <summary>
/// Base of the header family, tagged RecordType.Header. Its section holds the header kind and a
/// version number.
/// </summary>
internal class HeaderRecord : RecordFile {
    private IntValue kind = new IntValue();
    private IntValue version = new IntValue();
    /// <summary>
    /// Kind is taken from the argument and set before both holders are added. Version stays at its
    /// default until a subclass assigns it.
    /// </summary>
    public HeaderRecord(HeaderRecord.HeaderKind headerKind) : base(RecordFile.RecordType.Header) {
        FieldList fields = this.CreateSection();
        this.Kind = headerKind;
        fields.Add(ref kind);
        fields.Add(ref version);
    }
    public HeaderRecord.HeaderKind Kind {
        get {
            return (HeaderRecord.HeaderKind)this.kind.Number;
        }
        set {
            this.kind.Number = (int)value;
        }
    }
    public int Version {
        get {
            return this.version.Number;
        }
        set {
            this.version.Number = value;
        }
    }
    /// <summary>
    /// Same sequence as the other Read methods: it copies the data from offset, reads the header
    /// size and kind through IntValue.SwapEndian, and calls Create at offset plus the header size.
    /// Kind 1 yields a GeneralEventCommandRecord and kind 2 an EventSequenceRecord. Any other code
    /// returns null.
    /// </summary>
    public static HeaderRecord Read(ref byte[] data, int offset) {
        byte[] buffer = new byte[data.Length - offset];
        System.Buffer.BlockCopy(data, offset, buffer, 0, data.Length - offset);
        System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(buffer), System.Text.Encoding.BigEndianUnicode);
        uint headerSize = IntValue.SwapEndian(reader.ReadUInt32());
        HeaderRecord.HeaderKind headerKind = (HeaderRecord.HeaderKind)IntValue.SwapEndian(reader.ReadUInt32());
        switch (headerKind) {
        case HeaderRecord.HeaderKind.Command:
            return GeneralEventCommandRecord.Create(ref data, offset + (int)headerSize);
        // SystemMessageCode_eventSequence is the same value, 2, so a header carrying that code
        // lands here too.
        case HeaderRecord.HeaderKind.EventSequence:
            return EventSequenceRecord.Create(ref data, offset + (int)headerSize);
        default:
            return null;
        }
    }
    /// <summary>
    /// Codes 0 to 2, with SystemMessageCode_eventSequence as an alias for EventSequence.
    /// </summary>
    public enum HeaderKind {
        None, 
        Command, 
        EventSequence,
        SystemMessageCode_eventSequence = EventSequence,
    }
}
/// <summary>
/// Header-family record tagged HeaderKind.Command, holding one command code besides the base kind
/// and version.
/// </summary>
internal class GeneralEventCommandRecord : HeaderRecord {
    private IntValue command = new IntValue();
    /// <summary>
    /// The command holder is added first, and version is then stored through the base property.
    /// Command stays at its default, Default (0), until set.
    /// </summary>
    public GeneralEventCommandRecord(int version) : base(HeaderRecord.HeaderKind.Command) {
        this.CreateSection().Add(ref command);
        this.Version = version;
    }
    public GeneralEventCommandRecord.CommandKind Command {
        get {
            return (GeneralEventCommandRecord.CommandKind)this.command.Number;
        }
        set {
            this.command.Number = (int)value;
        }
    }
    public static GeneralEventCommandRecord Create(ref byte[] data, int offset) {
        return new GeneralEventCommandRecord(0);
    }
    /// <summary>
    /// Codes 0 to 2. SubscriptionCommand_SaveRequest aliases Fast (1) and
    /// SubscriptionCommand_RestoreCurrentRequest aliases Slow (2).
    /// </summary>
    public enum CommandKind {
        Default, 
        Fast, 
        Slow,
        SubscriptionCommand_SaveRequest = Fast,
        SubscriptionCommand_RestoreCurrentRequest = Slow,
    }
}
/// <summary>
/// Reservation message tagged MessageKind.Tagged, carrying a request kind and a text.
/// </summary>
internal class ReservationListRequest : ReservationMessage {
    private IntValue kind = new IntValue();
    private StringValue text = new StringValue();
    /// <summary>
    /// Kind and text are registered in that order, then size is stored through the base class.
    /// </summary>
    public ReservationListRequest(int size) : base(ReservationMessage.MessageKind.Tagged) {
        FieldList fields = this.CreateSection();
        fields.Add(ref kind);
        fields.Add(ref text);
        this.Size = size;
    }
    public ReservationListRequest.RequestKind Request {
        get {
            return (ReservationListRequest.RequestKind)this.kind.Number;
        }
        set {
            this.kind.Number = (int)value;
        }
    }
    /// <summary>
    /// Same check as ReservationUpdateRecord.IsValidCode: the length must be 4, 8 or 16 characters,
    /// and then the pattern from StringLookup.Get(13717) must match. A 4-character tag reaches the
    /// regex, and a 12-character one returns false.
    /// </summary>
    public bool IsValidTag(string tag) {
        if (tag.Length != 4 && tag.Length != 16 && tag.Length != 8) {
            return false;
        }
        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(StringLookup.Get(13717));
        return regex.IsMatch(tag);
    }
    public string Text {
        get {
            return this.text.Text;
        }
        set {
            this.text.Text = value;
        }
    }
    /// <summary>
    /// Builds a list request with size 0 and request kind None.
    /// </summary>
    public static ReservationListRequest Create(ref byte[] data, int offset) {
        return new ReservationListRequest(0);
    }
    /// <summary>
    /// Codes 0 to 2. GetAllReservations aliases Short (1), and Long (2) has no alias.
    /// </summary>
    public enum RequestKind {
        None, 
        Short, 
        Long,
        GetAllReservations = Short,
    }
}
