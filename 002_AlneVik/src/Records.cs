using System;
using System.Text;
internal class SettingsBlock : PolymorphicRecord {
    private IntValue firstCount = new IntValue();
    private DoubleValue firstRatio = new DoubleValue();
    private DoubleValue secondRatio = new DoubleValue();
    private IntValue secondCount = new IntValue();
    private IntValue thirdCount = new IntValue();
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
    public static SettingsBlock Create(ref byte[] data, int offset) {
        return new SettingsBlock();
    }
}
internal class ReservationUpdateRecord : Entity {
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
    private IntValue mode = new IntValue();
    private StringValue extraText = new StringValue();
    private StringValue label = new StringValue();
    private IntValue sequence = new IntValue();
    public ReservationUpdateRecord(int size) : base(Entity.EntityKind.Composite) {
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
    public bool IsValidCode(string code) {
        if (code.Length != 4 && code.Length != 16 && code.Length != 8) {
            return false;
        }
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
    public DateTime From {
        get {
            return new DateTime(this.fromTime.Integer, DateTimeKind.Local);
        }
        set {
            this.fromTime.Integer = value.Ticks;
        }
    }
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
    public ReservationUpdateRecord.UpdateMode Mode {
        get {
            return (ReservationUpdateRecord.UpdateMode)this.mode.Number;
        }
        set {
            this.mode.Number = (int)value;
        }
    }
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
    public static ReservationUpdateRecord Create(ref byte[] data, int offset) {
        return new ReservationUpdateRecord(0);
    }
    public enum UpdateMode {
        Off, 
        Standard, 
        Extended,
        AddModWithObject = Off,
        AddModWithObjectID = Standard,
        AddModWithAccessID = Extended,
    }
    public enum ValueVariant {
        None, 
        Single, 
        Double
    }
}
internal class TimedRecord : CardAccessRecord {
    private IntValue count = new IntValue();
    private LongValue timestamp = new LongValue();
    private IntValue code = new IntValue();
    private IntValue flags = new IntValue();
    private StringValue title = new StringValue();
    private StringValue summary = new StringValue();
    public TimedRecord(int version) : base(CardAccessRecord.RecordKind.Timed) {
        FieldList fields = this.CreateSection();
        fields.Add(ref count);
        fields.Add(ref timestamp);
        fields.Add(ref code);
        fields.Add(ref flags);
        fields.Add(ref title);
        fields.Add(ref summary);
        this.Version = version;
    }
    public int Count {
        get {
            return this.count.Number;
        }
        set {
            this.count.Number = value;
        }
    }
    public DateTime Timestamp {
        get {
            return new DateTime(this.timestamp.Integer, DateTimeKind.Local);
        }
        set {
            this.timestamp.Integer = value.Ticks;
        }
    }
    public int Code {
        get {
            return this.code.Number;
        }
        set {
            this.code.Number = value;
        }
    }
    public int Flags {
        get {
            return this.flags.Number;
        }
        set {
            this.flags.Number = value;
        }
    }
    public string Title {
        get {
            return this.title.Text;
        }
        set {
            this.title.Text = value;
        }
    }
    public string Summary {
        get {
            return this.summary.Text;
        }
        set {
            this.summary.Text = value;
        }
    }
    public static TimedRecord Create(ref byte[] data, int offset) {
        return new TimedRecord(0);
    }
}
internal class CardAccessRecord : RecordFile {
    private IntValue kind = new IntValue();
    private IntValue version = new IntValue();
    public CardAccessRecord(CardAccessRecord.RecordKind recordKind) : base(RecordFile.RecordType.Record2) {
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
    public static CardAccessRecord Read(ref byte[] data, int offset) {
        byte[] buffer = new byte[data.Length - offset];
        System.Buffer.BlockCopy(data, offset, buffer, 0, data.Length - offset);
        System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(buffer), System.Text.Encoding.BigEndianUnicode);
        uint headerSize = IntValue.SwapEndian(reader.ReadUInt32());
        CardAccessRecord.RecordKind recordKind = (CardAccessRecord.RecordKind)IntValue.SwapEndian(reader.ReadUInt32());
        switch (recordKind) {
        case CardAccessRecord.RecordKind.Chunk:
            return ChunkRecord.Create(ref data, offset + (int)headerSize);
        case CardAccessRecord.RecordKind.Timed:
            return TimedRecord.Create(ref data, offset + (int)headerSize);
        default:
            return null;
        }
    }
    public enum RecordKind {
        None, 
        Chunk, 
        Timed,
        CardAccessMsgType_SubscribeReceivedCardEvents = Timed,
    }
}
internal class ChunkRecord : CardAccessRecord {
    private IntValue phase = new IntValue();
    private LongValue startTime = new LongValue();
    private LongValue endTime = new LongValue();
    private IntValue firstValue = new IntValue();
    private IntValue secondValue = new IntValue();
    public ChunkRecord(int version) : base(CardAccessRecord.RecordKind.Chunk) {
        FieldList fields = this.CreateSection();
        this.Phase = ChunkRecord.ChunkPhase.Pending;
        fields.Add(ref phase);
        fields.Add(ref startTime);
        fields.Add(ref endTime);
        fields.Add(ref firstValue);
        fields.Add(ref secondValue);
        this.Version = version;
    }
    public ChunkRecord.ChunkPhase Phase {
        get {
            return (ChunkRecord.ChunkPhase)this.phase.Number;
        }
        set {
            this.phase.Number = (int)value;
        }
    }
    public int FirstValue {
        get {
            return this.firstValue.Number;
        }
        set {
            this.firstValue.Number = value;
            this.Phase = ChunkRecord.ChunkPhase.Stopped;
        }
    }
    public int SecondValue {
        get {
            return this.secondValue.Number;
        }
        set {
            this.secondValue.Number = value;
        }
    }
    public DateTime StartTime {
        get {
            return new DateTime(this.startTime.Integer, DateTimeKind.Local);
        }
        set {
            this.startTime.Integer = value.Ticks;
            this.Phase = ChunkRecord.ChunkPhase.Finished;
        }
    }
    public DateTime EndTime {
        get {
            return new DateTime(this.endTime.Integer, DateTimeKind.Local);
        }
        set {
            this.endTime.Integer = value.Ticks;
        }
    }
    public static ChunkRecord Create(ref byte[] data, int offset) {
        return new ChunkRecord(0);
    }
    public enum ChunkPhase {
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
internal class ReservationDeleteRecord : Entity {
    private IntValue mode = new IntValue();
    private IntValue reservationId = new IntValue();
    private StringValue identifier = new StringValue();
    public ReservationDeleteRecord(int size) : base(Entity.EntityKind.Validated) {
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
    public static ReservationDeleteRecord Create(ref byte[] data, int offset) {
        return new ReservationDeleteRecord(0);
    }
    public enum DeleteMode {
        None, 
        Numeric, 
        Alphanumeric, 
        Custom,
        DelListed = Numeric,
        DelAll = Alphanumeric,
    }
}
internal class SizedRecord : TypedRecordBase {
    private IntValue slot = new IntValue();
    private StringValue caption = new StringValue();
    public SizedRecord(int primary, int secondary, int tertiary) : base(TypedRecordBase.TypedKind.Sized) {
        FieldList fields = this.CreateSection();
        fields.Add(ref slot);
        fields.Add(ref caption);
        this.Primary = primary;
        this.Secondary = secondary;
        this.Tertiary = tertiary;
    }
    public SizedRecord.SlotKind Slot {
        get {
            return (SizedRecord.SlotKind)this.slot.Number;
        }
        set {
            this.slot.Number = (int)value;
        }
    }
    public string Caption {
        get {
            return this.caption.Text;
        }
        set {
            this.caption.Text = value;
        }
    }
    public static SizedRecord Create(ref byte[] data, int offset) {
        return new SizedRecord(0, 0, 0);
    }
    public enum SlotKind {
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
internal class TypedRecordBase : RecordFile {
    private IntValue kind = new IntValue();
    private IntValue tertiary = new IntValue();
    private IntValue primary = new IntValue();
    private IntValue secondary = new IntValue();
    public TypedRecordBase(TypedRecordBase.TypedKind typedKind) : base(RecordFile.RecordType.TypedRecord) {
        FieldList fields = this.CreateSection();
        this.Kind = typedKind;
        fields.Add(ref kind);
        fields.Add(ref tertiary);
        fields.Add(ref primary);
        fields.Add(ref secondary);
    }
    public TypedRecordBase.TypedKind Kind {
        get {
            return (TypedRecordBase.TypedKind)this.kind.Number;
        }
        set {
            this.kind.Number = (int)value;
        }
    }
    public int Tertiary {
        get {
            return this.tertiary.Number;
        }
        set {
            this.tertiary.Number = value;
        }
    }
    public int Primary {
        get {
            return this.primary.Number;
        }
        set {
            this.primary.Number = value;
        }
    }
    public int Secondary {
        get {
            return this.secondary.Number;
        }
        set {
            this.secondary.Number = value;
        }
    }
    public static TypedRecordBase Read(ref byte[] data, int offset) {
        byte[] buffer = new byte[data.Length - offset];
        System.Buffer.BlockCopy(data, offset, buffer, 0, data.Length - offset);
        System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(buffer), System.Text.Encoding.BigEndianUnicode);
        uint headerSize = IntValue.SwapEndian(reader.ReadUInt32());
        TypedRecordBase.TypedKind typedKind = (TypedRecordBase.TypedKind)IntValue.SwapEndian(reader.ReadUInt32());
        switch (typedKind) {
        case TypedRecordBase.TypedKind.Stage:
            return StageRecord.Create(ref data, offset + (int)headerSize);
        case TypedRecordBase.TypedKind.Large:
            return LargeRecord.Create(ref data, offset + (int)headerSize);
        case TypedRecordBase.TypedKind.Sized:
            return SizedRecord.Create(ref data, offset + (int)headerSize);
        default:
            return null;
        }
    }
    public enum TypedKind {
        None, 
        Stage, 
        Large, 
        Sized,
        EventItem = Large,
    }
}
internal class LargeRecord : TypedRecordBase {
    private IntValue primaryFlags = new IntValue();
    private IntValue counter1 = new IntValue();
    private IntValue counter2 = new IntValue();
    private IntValue counter3 = new IntValue();
    private IntValue counter4 = new IntValue();
    private IntValue counter5 = new IntValue();
    private IntValue counter6 = new IntValue();
    private LongValue moment1 = new LongValue();
    private LongValue moment2 = new LongValue();
    private StringValue text1 = new StringValue();
    private StringValue text2 = new StringValue();
    private StringValue text3 = new StringValue();
    private IntValue counter7 = new IntValue();
    private IntValue secondaryFlags = new IntValue();
    private IntValue counter8 = new IntValue();
    private IntValue counter9 = new IntValue();
    private IntValue counter10 = new IntValue();
    private IntValue counter11 = new IntValue();
    private IntValue counter12 = new IntValue();
    private IntValue counter13 = new IntValue();
    private StringValue text4 = new StringValue();
    private LongValue moment3 = new LongValue();
    private LongValue moment4 = new LongValue();
    private LongValue moment5 = new LongValue();
    private StringValue text5 = new StringValue();
    private StringValue text6 = new StringValue();
    private StringValue text7 = new StringValue();
    private StringValue text8 = new StringValue();
    private StringValue text9 = new StringValue();
    private StringValue text10 = new StringValue();
    private StringValue text11 = new StringValue();
    private StringValue text12 = new StringValue();
    private IntValue mode = new IntValue();
    private IntValue counter14 = new IntValue();
    private StringValue text13 = new StringValue();
    private StringValue text14 = new StringValue();
    private StringValue text15 = new StringValue();
    public LargeRecord(int primary, int secondary, int tertiary) : base(TypedRecordBase.TypedKind.Large) {
        FieldList fields = this.CreateSection();
        fields.Add(ref primaryFlags);
        fields.Add(ref counter1);
        fields.Add(ref counter2);
        fields.Add(ref counter3);
        fields.Add(ref counter4);
        fields.Add(ref counter5);
        fields.Add(ref counter6);
        fields.Add(ref moment1);
        fields.Add(ref moment2);
        fields.Add(ref text1);
        fields.Add(ref text2);
        fields.Add(ref text3);
        fields.Add(ref counter7);
        fields.Add(ref secondaryFlags);
        fields.Add(ref counter8);
        fields.Add(ref counter9);
        fields.Add(ref counter10);
        fields.Add(ref counter11);
        fields.Add(ref counter12);
        fields.Add(ref counter13);
        fields.Add(ref text4);
        fields.Add(ref moment3);
        fields.Add(ref moment4);
        fields.Add(ref moment5);
        fields.Add(ref text5);
        fields.Add(ref text6);
        fields.Add(ref text7);
        fields.Add(ref text8);
        fields.Add(ref text9);
        fields.Add(ref text10);
        fields.Add(ref text11);
        fields.Add(ref text12);
        fields.Add(ref mode);
        fields.Add(ref counter14);
        fields.Add(ref text13);
        fields.Add(ref text14);
        fields.Add(ref text15);
        this.Primary = primary;
        this.Secondary = secondary;
        this.Tertiary = tertiary;
    }
    public bool HasPrimaryFlag(LargeRecord.PrimaryFlag flag) {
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
    public int Counter1 {
        get {
            return this.counter1.Number;
        }
        set {
            this.counter1.Number = value;
        }
    }
    public int Counter2 {
        get {
            return this.counter2.Number;
        }
        set {
            this.counter2.Number = value;
        }
    }
    public int Counter3 {
        get {
            return this.counter3.Number;
        }
        set {
            this.counter3.Number = value;
        }
    }
    public int Counter4 {
        get {
            return this.counter4.Number;
        }
        set {
            this.counter4.Number = value;
        }
    }
    public int Counter5 {
        get {
            return this.counter5.Number;
        }
        set {
            this.counter5.Number = value;
        }
    }
    public int Counter6 {
        get {
            return this.counter6.Number;
        }
        set {
            this.counter6.Number = value;
        }
    }
    public DateTime Moment1 {
        get {
            return new DateTime(this.moment1.Integer, DateTimeKind.Local);
        }
        set {
            this.moment1.Integer = value.Ticks;
        }
    }
    public DateTime Moment2 {
        get {
            return new DateTime(this.moment2.Integer, DateTimeKind.Local);
        }
        set {
            this.moment2.Integer = value.Ticks;
        }
    }
    public string Text1 {
        get {
            return this.text1.Text;
        }
        set {
            this.text1.Text = value;
        }
    }
    public string Text2 {
        get {
            return this.text2.Text;
        }
        set {
            this.text2.Text = value;
        }
    }
    public string Text3 {
        get {
            return this.text3.Text;
        }
        set {
            this.text3.Text = value;
        }
    }
    public int Counter7 {
        get {
            return this.counter7.Number;
        }
        set {
            this.counter7.Number = value;
        }
    }
    public bool HasSecondaryFlag(LargeRecord.SecondaryFlag flag) {
        return (this.secondaryFlags.Number & 1 << (int)flag) != 0;
    }
    public int Counter8 {
        get {
            return this.counter8.Number;
        }
        set {
            this.counter8.Number = value;
        }
    }
    public int Counter9 {
        get {
            return this.counter9.Number;
        }
        set {
            this.counter9.Number = value;
        }
    }
    public int Counter10 {
        get {
            return this.counter10.Number;
        }
        set {
            this.counter10.Number = value;
        }
    }
    public int Counter11 {
        get {
            return this.counter11.Number;
        }
        set {
            this.counter11.Number = value;
        }
    }
    public int Counter12 {
        get {
            return this.counter12.Number;
        }
        set {
            this.counter12.Number = value;
        }
    }
    public int Counter13 {
        get {
            return this.counter13.Number;
        }
        set {
            this.counter13.Number = value;
        }
    }
    public string Text4 {
        get {
            return this.text4.Text;
        }
        set {
            this.text4.Text = value;
        }
    }
    public DateTime Moment3 {
        get {
            return new DateTime(this.moment3.Integer, DateTimeKind.Local);
        }
        set {
            this.moment3.Integer = value.Ticks;
        }
    }
    public DateTime Moment4 {
        get {
            return new DateTime(this.moment4.Integer, DateTimeKind.Local);
        }
        set {
            this.moment4.Integer = value.Ticks;
        }
    }
    public DateTime Moment5 {
        get {
            return new DateTime(this.moment5.Integer, DateTimeKind.Local);
        }
        set {
            this.moment5.Integer = value.Ticks;
        }
    }
    public string Text5 {
        get {
            return this.text5.Text;
        }
        set {
            this.text5.Text = value;
        }
    }
    public string Text6 {
        get {
            return this.text6.Text;
        }
        set {
            this.text6.Text = value;
        }
    }
    public string Text7 {
        get {
            return this.text7.Text;
        }
        set {
            this.text7.Text = value;
        }
    }
    public string Text8 {
        get {
            return this.text8.Text;
        }
        set {
            this.text8.Text = value;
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
    public string Text10 {
        get {
            return this.text10.Text;
        }
        set {
            this.text10.Text = value;
        }
    }
    public string Text11 {
        get {
            return this.text11.Text;
        }
        set {
            this.text11.Text = value;
        }
    }
    public string Text12 {
        get {
            return this.text12.Text;
        }
        set {
            this.text12.Text = value;
        }
    }
    public LargeRecord.LargeMode Mode {
        get {
            return (LargeRecord.LargeMode)this.mode.Number;
        }
        set {
            this.mode.Number = (int)value;
        }
    }
    public int Counter14 {
        get {
            return this.counter14.Number;
        }
        set {
            this.counter14.Number = value;
        }
    }
    public string Text13 {
        get {
            return this.text13.Text;
        }
        set {
            this.text13.Text = value;
        }
    }
    public string Text14 {
        get {
            return this.text14.Text;
        }
        set {
            this.text14.Text = value;
        }
    }
    public string Text15 {
        get {
            return this.text15.Text;
        }
        set {
            this.text15.Text = value;
        }
    }
    public static LargeRecord Create(ref byte[] data, int offset) {
        return new LargeRecord(0, 0, 0);
    }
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
    public enum LargeMode {
        Default, 
        Fast, 
        Slow
    }
}
internal class StageRecord : TypedRecordBase {
    private IntValue stage = new IntValue();
    public StageRecord(StageRecord.StageKind stageKind, int tertiary) : base(TypedRecordBase.TypedKind.Stage) {
        this.CreateSection().Add(ref stage);
        this.Stage = stageKind;
        this.Tertiary = tertiary;
    }
    public StageRecord.StageKind Stage {
        get {
            return (StageRecord.StageKind)this.stage.Number;
        }
        set {
            this.stage.Number = (int)value;
        }
    }
    public static StageRecord Create(ref byte[] data, int offset) {
        return new StageRecord(StageRecord.StageKind.Step0, 0);
    }
    public enum StageKind {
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
internal class EventSequenceRecord : HeaderRecord {
    private IntValue counter1 = new IntValue();
    private LongValue moment1 = new LongValue();
    private IntValue counter2 = new IntValue();
    private IntValue counter3 = new IntValue();
    private IntValue counter4 = new IntValue();
    private StringValue text1 = new StringValue();
    private BoolValue flag = new BoolValue();
    private IntValue counter5 = new IntValue();
    private StringValue text2 = new StringValue();
    private IntValue counter6 = new IntValue();
    private StringValue text3 = new StringValue();
    private IntValue counter7 = new IntValue();
    private StringValue text4 = new StringValue();
    private IntValue counter8 = new IntValue();
    private StringValue text5 = new StringValue();
    private IntValue counter9 = new IntValue();
    private IntValue counter10 = new IntValue();
    private StringValue text6 = new StringValue();
    private StringValue text7 = new StringValue();
    private StringValue text8 = new StringValue();
    private IntValue counter11 = new IntValue();
    private StringValue text9 = new StringValue();
    public EventSequenceRecord(int version) : base(HeaderRecord.HeaderKind.Table) {
        FieldList fields = this.CreateSection();
        fields.Add(ref counter1);
        fields.Add(ref moment1);
        fields.Add(ref counter2);
        fields.Add(ref counter3);
        fields.Add(ref counter4);
        fields.Add(ref text1);
        fields.Add(ref flag);
        fields.Add(ref counter5);
        fields.Add(ref text2);
        fields.Add(ref counter6);
        fields.Add(ref text3);
        fields.Add(ref counter7);
        fields.Add(ref text4);
        fields.Add(ref counter8);
        fields.Add(ref text5);
        fields.Add(ref counter9);
        fields.Add(ref counter10);
        fields.Add(ref text6);
        fields.Add(ref text7);
        fields.Add(ref text8);
        fields.Add(ref counter11);
        fields.Add(ref text9);
        this.Version = version;
    }
    public int Counter1 {
        get {
            return this.counter1.Number;
        }
        set {
            this.counter1.Number = value;
        }
    }
    public DateTime Moment1 {
        get {
            return new DateTime(this.moment1.Integer, DateTimeKind.Local);
        }
        set {
            this.moment1.Integer = value.Ticks;
        }
    }
    public int Counter2 {
        get {
            return this.counter2.Number;
        }
        set {
            this.counter2.Number = value;
        }
    }
    public int Counter3 {
        get {
            return this.counter3.Number;
        }
        set {
            this.counter3.Number = value;
        }
    }
    public int Counter4 {
        get {
            return this.counter4.Number;
        }
        set {
            this.counter4.Number = value;
        }
    }
    public string Text1 {
        get {
            return this.text1.Text;
        }
        set {
            this.text1.Text = value;
        }
    }
    public bool Flag {
        get {
            return this.flag.Flag;
        }
        set {
            this.flag.Flag = value;
        }
    }
    public int Counter5 {
        get {
            return this.counter5.Number;
        }
        set {
            this.counter5.Number = value;
        }
    }
    public string Text2 {
        get {
            return this.text2.Text;
        }
        set {
            this.text2.Text = value;
        }
    }
    public int Counter6 {
        get {
            return this.counter6.Number;
        }
        set {
            this.counter6.Number = value;
        }
    }
    public string Text3 {
        get {
            return this.text3.Text;
        }
        set {
            this.text3.Text = value;
        }
    }
    public int Counter7 {
        get {
            return this.counter7.Number;
        }
        set {
            this.counter7.Number = value;
        }
    }
    public string Text4 {
        get {
            return this.text4.Text;
        }
        set {
            this.text4.Text = value;
        }
    }
    public int Counter8 {
        get {
            return this.counter8.Number;
        }
        set {
            this.counter8.Number = value;
        }
    }
    public string Text5 {
        get {
            return this.text5.Text;
        }
        set {
            this.text5.Text = value;
        }
    }
    public int Counter9 {
        get {
            return this.counter9.Number;
        }
        set {
            this.counter9.Number = value;
        }
    }
    public int Counter10 {
        get {
            return this.counter10.Number;
        }
        set {
            this.counter10.Number = value;
        }
    }
    public string Text6 {
        get {
            return this.text6.Text;
        }
        set {
            this.text6.Text = value;
        }
    }
    public string Text7 {
        get {
            return this.text7.Text;
        }
        set {
            this.text7.Text = value;
        }
    }
    public string Text8 {
        get {
            return this.text8.Text;
        }
        set {
            this.text8.Text = value;
        }
    }
    public int Counter11 {
        get {
            return this.counter11.Number;
        }
        set {
            this.counter11.Number = value;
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
    public static EventSequenceRecord Create(ref byte[] data, int offset) {
        return new EventSequenceRecord(0);
    }
}
internal class HeaderRecord : RecordFile {
    private IntValue kind = new IntValue();
    private IntValue version = new IntValue();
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
    public static HeaderRecord Read(ref byte[] data, int offset) {
        byte[] buffer = new byte[data.Length - offset];
        System.Buffer.BlockCopy(data, offset, buffer, 0, data.Length - offset);
        System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(buffer), System.Text.Encoding.BigEndianUnicode);
        uint headerSize = IntValue.SwapEndian(reader.ReadUInt32());
        HeaderRecord.HeaderKind headerKind = (HeaderRecord.HeaderKind)IntValue.SwapEndian(reader.ReadUInt32());
        switch (headerKind) {
        case HeaderRecord.HeaderKind.Kernel:
            return ShortRecord.Create(ref data, offset + (int)headerSize);
        case HeaderRecord.HeaderKind.Table:
            return EventSequenceRecord.Create(ref data, offset + (int)headerSize);
        default:
            return null;
        }
    }
    public enum HeaderKind {
        None, 
        Kernel, 
        Table,
        SystemMessageCode_eventSequence = Table,
    }
}
internal class ShortRecord : HeaderRecord {
    private IntValue mode = new IntValue();
    public ShortRecord(int version) : base(HeaderRecord.HeaderKind.Kernel) {
        this.CreateSection().Add(ref mode);
        this.Version = version;
    }
    public ShortRecord.ShortMode Mode {
        get {
            return (ShortRecord.ShortMode)this.mode.Number;
        }
        set {
            this.mode.Number = (int)value;
        }
    }
    public static ShortRecord Create(ref byte[] data, int offset) {
        return new ShortRecord(0);
    }
    public enum ShortMode {
        Default, 
        Fast, 
        Slow,
        SubscriptionCommand_SaveRequest = Fast,
        SubscriptionCommand_RestoreCurrentRequest = Slow,
    }
}
internal class ReservationListRequest : Entity {
    private IntValue kind = new IntValue();
    private StringValue text = new StringValue();
    public ReservationListRequest(int size) : base(Entity.EntityKind.Tagged) {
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
    public static ReservationListRequest Create(ref byte[] data, int offset) {
        return new ReservationListRequest(0);
    }
    public enum RequestKind {
        None, 
        Short, 
        Long,
        GetAllReservations = Short,
    }
}
