/*
 * ValueTable keeps two lists side by side: kinds holds a ValueKind code as an IntValue for each
 * entry, and values holds the matching Value object at the same index. The Set methods append one
 * pair each, and the Get methods return a stored value only when the code at that index matches
 * the requested type. Write emits kinds before values, and Read rebuilds kinds first so it can
 * create empty values of the right types before reading them.
 */
using System.IO;

/// <summary>
/// A list of typed values together with the kind of each entry.
/// </summary>
internal class ValueTable {
    /// <summary>
    /// Entry i belongs with kinds entry i; every Set method adds to both lists, so they keep the
    /// same length.
    /// </summary>
    private FieldList values = new FieldList();
    private FieldList kinds = new FieldList();

    public ValueTable() {
    }

    public long Count() {
        return values.Count();
    }

    /// <summary>
    /// Kinds must come first, because Read needs the type codes to choose a Value subclass for each
    /// value before reading it.
    /// </summary>
    public void Write(ref BinaryWriter writer) {
        kinds.Write(ref writer);
        values.Write(ref writer);
    }

    public void Read(ref BinaryReader reader) {
        // Example: a leading big-endian 12 gives count 3, so the loop below adds 2 IntValue
        // placeholders. The stream is then moved back 4 bytes, so kinds.Read starts at that same
        // leading int.
        int count = IntValue.SwapEndian(reader.ReadInt32()) / 4;
        Stream stream = reader.BaseStream;
        stream.Position = stream.Position - 4L;
        IntValue kind = new IntValue(0);
        for (int i = 1; i < count; i++) {
            kinds.Add(ref kind);
        }
        kinds.Read(ref reader);
        count = (int)kinds.Count();
        // As in the loop above, index 0 is skipped. From index 1 on, each code picks an empty
        // Value of the matching type for values.Read to fill.
        for (int i = 1; i < count; i++) {
            switch (GetKind(i)) {
            case ValueKind.Int:
                IntValue intValue = new IntValue(0);
                values.Add(ref intValue);
                break;
            case ValueKind.Double:
                DoubleValue doubleValue = new DoubleValue(0d);
                values.Add(ref doubleValue);
                break;
            case ValueKind.String:
                StringValue stringValue = new StringValue("");
                values.Add(ref stringValue);
                break;
            // Object entries are stored as serialized bytes, so they are read back as BytesValue.
            case ValueKind.Bytes:
            case ValueKind.Object:
                BytesValue bytesValue = new BytesValue();
                values.Add(ref bytesValue);
                break;
            case ValueKind.Long:
                LongValue longValue = new LongValue();
                values.Add(ref longValue);
                break;
            // Unlisted codes, Unknown among them, fall back to a 4-byte IntValue.
            default:
                IntValue otherValue = new IntValue(0);
                values.Add(ref otherValue);
                break;
            }
        }
        values.Read(ref reader);
    }

    /// <summary>
    /// An index past the end gives Unknown, and index 0 reports Int whatever code is stored there.
    /// </summary>
    public ValueKind GetKind(int index) {
        if (index < kinds.Count()) {
            if (index == 0) {
                return ValueKind.Int;
            }
            return (ValueKind)((IntValue)kinds.GetAt(index)).Number;
        }
        return ValueKind.Unknown;
    }

    public void SetInt(int value) {
        IntValue item = new IntValue(value);
        IntValue kind = new IntValue((int)ValueKind.Int);
        kinds.Add(ref kind);
        values.Add(ref item);
    }

    /// <summary>
    /// Each getter checks both the bound and the stored code; on a mismatch it returns a default
    /// (0, 0d, "" or null) instead of throwing.
    /// </summary>
    public int GetInt(int index) {
        if (index < kinds.Count() && ((IntValue)kinds.GetAt(index)).Number == (int)ValueKind.Int) {
            return ((IntValue)values.GetAt(index)).Number;
        }
        return 0;
    }

    public void SetDouble(double value) {
        DoubleValue item = new DoubleValue(value);
        IntValue kind = new IntValue((int)ValueKind.Double);
        kinds.Add(ref kind);
        values.Add(ref item);
    }

    public double GetDouble(int index) {
        if (index < kinds.Count() && ((IntValue)kinds.GetAt(index)).Number == (int)ValueKind.Double) {
            return ((DoubleValue)values.GetAt(index)).Real;
        }
        return 0d;
    }

    public void SetString(string value) {
        StringValue item = new StringValue(value);
        IntValue kind = new IntValue((int)ValueKind.String);
        kinds.Add(ref kind);
        values.Add(ref item);
    }

    public string GetString(int index) {
        if (index < kinds.Count() && ((IntValue)kinds.GetAt(index)).Number == (int)ValueKind.String) {
            return ((StringValue)values.GetAt(index)).Text;
        }
        return "";
    }

    public void SetBytes(byte[] value) {
        BytesValue item = new BytesValue(value);
        IntValue kind = new IntValue((int)ValueKind.Bytes);
        kinds.Add(ref kind);
        values.Add(ref item);
    }

    public byte[] GetBytes(int index) {
        if (index < kinds.Count() && ((IntValue)kinds.GetAt(index)).Number == (int)ValueKind.Bytes) {
            return ((BytesValue)values.GetAt(index)).Bytes;
        }
        return null;
    }

    /// <summary>
    /// The record is kept as its Serialize() bytes; GetObject rebuilds it through RecordFile.Load.
    /// </summary>
    public void SetObject(RecordFile value) {
        BytesValue item = new BytesValue(value.Serialize());
        IntValue kind = new IntValue((int)ValueKind.Object);
        kinds.Add(ref kind);
        values.Add(ref item);
    }

    public RecordFile GetObject(int index) {
        if (index < kinds.Count() && ((IntValue)kinds.GetAt(index)).Number == (int)ValueKind.Object) {
            return RecordFile.Load(((BytesValue)values.GetAt(index)).Bytes);
        }
        return null;
    }

    /// <summary>
    /// This is the sum of both lists, matching Write, which writes both.
    /// </summary>
    public int ComputeSize() {
        return values.ComputeSize() + kinds.ComputeSize();
    }

    public enum ValueKind : int {
        Unknown = -1,
        Int = 0,
        Double = 1,
        String = 2,
        Bytes = 3,
        Object = 4,
        Long = 5,
    }
}
