using System;
using System.IO;
using System.Text;

internal abstract class Value {
    /// <summary>
    /// Calculates the length of the data contained within the value.
    /// </summary>
    /// <returns><c>Int32</c></returns>
    public abstract int GetSize();
    /// <summary>
    /// Write the contained data to <paramref name="m"/>.
    /// </summary>
    /// <param name="m">A reference to a <c>BinaryWriter</c> to write the data to.</param>
    public abstract void WriteTo(ref BinaryWriter m);
    /// <summary>
    /// Reads data from <paramref name="m"/>
    /// </summary>
    /// <param name="m">A reference to <c>BinaryReader</c> to read from.</param>
    /// <returns><c>Int32</c></returns>
    public abstract Int32 ReadFrom(ref BinaryReader m);

    public Value() {
    }
}
internal class BoolValue:Value {
    private byte iData;
    /// <summary>
    /// Initiates a new instance of a <c>byte</c> data component.
    /// </summary>
    public BoolValue() {
        iData = 0;
    }
    /// <summary>
    /// Initiates a new instance of the BoolValue class taking a bool as a a parameter.
    /// </summary>
    /// <param name="inData">Any <c>Boolean</c> value.</param>
    public BoolValue(bool inData) {
        if(inData) {
            iData = 1;
            return;
        }
        iData = 0;
    }
    /// <summary>
    /// Gets the <c>length</c> of the object value. (overriden from base class).
    /// </summary>
    /// <returns><c>Int32</c></returns>
    public override int GetSize() {
        return 1;
    }
    /// <summary>
    /// Reads a byte from strem <paramref name="m"/> to iData (overrridden from base class).
    /// </summary>
    /// <param name="m">The <c>BinaryReader</c> stream to read from.</param>
    /// <returns><c>Int32</c> Number of bytes read (always 1)).
    /// </returns>
    public override int ReadFrom(ref BinaryReader m) {
        iData = m.ReadByte();
        return 1;
    }
    /// <summary>
    /// Writes iData to <paramref name="m"/> (overriden from base class).
    /// </summary>
    /// <param name="m">Reference to a <c>BinaryWriter</c>object for writing.</param>
    public override void WriteTo(ref BinaryWriter m) {
        m.Write(iData);
    }
    /// <summary>
    /// Gets or sets the iData value as a boolean.
    /// </summary>
    /// <value>
    /// <c>Bool</c> values.
    /// </value>
    public bool Flag {
        get {
            if(iData!=1) {
                return false;
            }
            return true;
        }
        set {
            if(value) {
                iData=1;
                return;
            }
            iData=0;
        }
    }
}
internal class IntValue:Value {
    private int iLong = 0;
    /// <summary>
    /// Initiates a new instance of an integer data component for serialising int values.
    /// </summary>
    public IntValue() {
        iLong = 0;
    }
    /// <summary>
    /// Initiates a new instance of an integer data component with an int value as a parameter.
    /// </summary>
    /// <param name="inLong">Any <c>int</c> value.</param>
    public IntValue(int inLong) {
        iLong = inLong;
    }
    /// <summary>
    /// Writes iLong to <paramref name="m"/> in network byte order (overriden from base class).
    /// </summary>
    /// <param name="m">Reference to a <c>BinaryWriter</c>object where data is writen to.</param>
    public override void WriteTo(ref BinaryWriter m) {
        int ltmpLen = SwapEndian(iLong);
        m.Write(ltmpLen);
    }
    /// <summary>
    /// Gets the <c>length</c> of the object value. (overriden from base class).
    /// Always returns 4.
    /// </summary>
    /// <returns><c>Int32</c></returns>
    public override int GetSize() {
        return 4;
    }
    /// <summary>
    /// Gets iLong value from stream <paramref name="m"/> (overriden from base class).
    /// </summary>
    /// <param name="m">Reference of <c>BinaryReader</c> stream.</param>
    /// <returns><c>Int32</c> - number of bytes read.
    /// </returns>
    public override int ReadFrom(ref BinaryReader m) {
        iLong = SwapEndian(m.ReadInt32());
        return 4;
    }
    /// <summary>
    ///  Converts an int value from network (big-endian) to machine (little-endian) order.
    /// </summary>
    /// <param name="l"><c>int32</c> value to convert.</param>
    /// <returns>The <paramref name="l"/> byte order swapped.
    /// </returns>
    public static int SwapEndian(int l) {
        return (int)IntValue.SwapEndian((uint)l);
    }

    /// <summary>
    /// Converts an uint value from network (big-endian) to machine (little-endian) order.
    /// </summary>
    /// <param name="l"><c>uint32</c> value to convert.</param>
    /// <returns>The <paramref name="l"/> byte order swapped.
    /// </returns>
    public static uint SwapEndian(uint l) {
        return ((l & 0xFF000000) >> 24) |
                ((l & 0x00FF0000) >> 8) |
                ((l & 0x0000FF00) << 8) |
                ((l & 0x000000FF) << 24);
    }

    /// <summary>
    /// Gets or sets the integer value.
    /// </summary>
    /// <value><c>Int32</c></value>
    public int Number {
        get {
            return iLong;
        }
        set {
            iLong=value;
        }
    }

    public override string ToString() {
        return iLong.ToString();
    }
}
internal class DoubleValue:Value {
    private double iDouble;
    /// <summary>
    /// Initiates a new instance of a double value.
    /// </summary>
    public DoubleValue() {
        iDouble = 0;
    }
    /// <summary>
    /// Initiates a new instance of a double value with a value.
    /// </summary>
    public DoubleValue(double inDouble) {
        iDouble = inDouble;
    }
    /// <summary>
    /// Writes iDouble to <paramref name="m"/> (overriden from base class).
    /// </summary>
    /// <param name="m">Reference a <c>BinaryWriter</c> stream.</param>
    public override void WriteTo(ref BinaryWriter m) {
        m.Write(iDouble);
    }
    /// <summary>
    /// Gets the <c>length</c> of the object value.(overriden from base class).
    /// </summary>
    /// <returns><c>Int32</c> - byte length.
    /// </returns>
    public override int GetSize() {
        return 8;
    }
    /// <summary>
    /// Reads iDouble from stream <paramref name="m"/> (overriden from base class).
    /// </summary>
    /// <param name="m">Reference to a <c>BinaryReader</c> stream.</param>
    /// <returns><c>Int32</c> is the number of bytes read.
    /// </returns>
    public override int ReadFrom(ref BinaryReader m) {
        iDouble = m.ReadDouble();
        return 8;
    }

    /// <summary>
    /// Gets or sets the double value.
    /// </summary>
    /// <value><c>double</c></value>
    public double Real {
        get {
            return iDouble;
        }
        set {
            iDouble=value;
        }
    }
}
internal class LongValue:Value {
    private long iLong = 0;
    /// <summary>
    /// Initiates a new instance of a long value.
    /// </summary>
    public LongValue() {
        iLong = 0;
    }
    /// <summary>
    /// Initiates a new instance of a long value with a value.
    /// </summary>
    public LongValue(long inLong) {
        iLong = inLong;
    }
    /// <summary>
    /// Writes iLong to <paramref name="m"/> (overriden from base class).
    /// </summary>
    /// <param name="m">Reference to a <c>BinaryWriter</c> stream.</param>
    public override void WriteTo(ref BinaryWriter m) {
        m.Write(iLong);
    }
    /// <summary>
    /// Gets the <c>length</c> of the object valua (overriden from base class).
    /// </summary>
    /// <returns><c>Int32</c></returns>
    public override int GetSize() {
        return 8;
    }
    /// <summary>
    /// Reads iLong from stream <paramref name="m"/> (overriden from base class).
    /// </summary>
    /// <param name="m">Reference to a <c>BinaryReader</c> stream.</param>
    /// <returns><c>Int32</c> is the number of bytes read.
    /// </returns>
    public override int ReadFrom(ref BinaryReader m) {
        iLong = m.ReadInt64();
        return 8;
    }

    /// <summary>
    /// Gets or sets the long value.
    /// </summary>
    /// <value><c>long</c> type.</value>
    public long Integer {
        get {
            return iLong;
        }
        set {
            iLong=value;
        }
    }
}
internal class StringValue:Value {
    private string iString;
    /// <summary>
    /// Initiates a new instance of a string value.
    /// </summary>
    public StringValue() {
        iString = "";
    }
    /// <summary>
    /// Initiates a new instance of a string value with a value.
    /// </summary>
    public StringValue(string inString) {
        iString = inString;
    }
    /// <summary>
    /// Gets the <c>length</c> of the object value (overriden from base class).
    /// </summary>
    /// <returns><c>Int32</c></returns>
    public override int GetSize() {
        if (iString == null) {
                    return 5;
                }
        if (iString.Length <= 0) {
                    return 5;
                }
        return 5 + System.Text.Encoding.Default.GetByteCount(iString);
    }
    /// <summary>
    /// Writes the string to <paramref name="m"/> with its length in network byte order (overriden from base class).
    /// </summary>
    /// <param name="m">A refernce to <c>BinaryWriter</c> stream.</param>
    public override void WriteTo(ref BinaryWriter m) {
        byte[] tempArray = null;
        if (this.iString != null) {
            int ltmpLen = this.iString.Length;
            if (0 < ltmpLen) {
                tempArray = System.Text.Encoding.Default.GetBytes(this.iString);
            }
        }
        int i = 0;
        if (tempArray != null) {
            i = tempArray.Length;
        }
        m.Write(IntValue.SwapEndian(i));
        m.Write((byte)0);
        if(0<i) {
            m.Write(tempArray);
        }
    }
    /// <summary>
    /// Reads the string from stream <paramref name="m"/> (overriden from base class).
    /// </summary>
    /// <param name="m">Reference to a <c>BinaryReader</c> stream.</param>
    /// <returns><c>Int32</c> is the string length plus 5.
    /// </returns>
    public override int ReadFrom(ref BinaryReader m) {
        int i = IntValue.SwapEndian(m.ReadInt32());
        m.ReadByte();
        if(0<i) {
            iString = System.Text.Encoding.Default.GetString(m.ReadBytes(i));
            return i+5;
        }
        iString = "";
        return i+5;
    }

    /// <summary>
    /// Gets or sets the string value.
    /// </summary>
    /// <value><c>System.String</c></value>
    public String Text {
        get {
            return iString;
        }
        set {
            iString=value;
        }
    }
    public override string ToString() {
        return iString;
    }
}
internal class BytesValue:Value {
    private int _length=0;
    private byte[] _bytes;

    /// <summary>
    /// Initiates a new instance of a byte array value.
    /// </summary>
    public BytesValue() {
        this._length = 0;
    }
    /// <summary>
    /// Initiates a new instance of a byte array value with a copy of <paramref name="s"/>.
    /// </summary>
    /// <param name="s">The bytes to copy.</param>
    public BytesValue(byte[] s) {
        if(s==null) {
            this._bytes=null;
            this._length=0;
        }else {
            this._length=s.Length;
            _bytes=new byte[_length];
            s.CopyTo(_bytes,0);
        }
    }
    /// <summary>
    /// Gets the <c>length</c> of the object vale (overriden from base class).
    /// </summary>
    /// <returns><c>Int32</c></returns>
    public override int GetSize() {
        if (_bytes == null) {
                    return 4;
                }
        if (_bytes.Length == 0) {
                    return 4;
                }
        return 4 + _bytes.Length;
    }
    /// <summary>
    /// Writes _bytes to <paramref name="m"/> with its length in network byte order (overriden from base class).
    /// </summary>
    /// <param name="m">A refernce to <c>BinaryWriter</c> stream for writing.</param>
    public override void WriteTo(ref BinaryWriter m) {
        int ltmpLen = 0;
        if(this._bytes!=null) {
            ltmpLen=this._bytes.Length;
        }
        m.Write(IntValue.SwapEndian(ltmpLen));
        if(0<ltmpLen) {
            m.Write(_bytes);
        }
    }
    /// <summary>
    /// Reads byte data from strean <paramref name="m"/> (overriden from base class).
    /// </summary>
    /// <param name="m">A <c>BinaryReader</c> stream object for read data.</param>
    /// <returns><c>Int32</c> The number of bytes read.
    /// </returns>
    public override int ReadFrom(ref BinaryReader m) {
        int i = IntValue.SwapEndian(m.ReadInt32());
        if(0<i) {
            _bytes=m.ReadBytes(i);
        }else {
            _bytes=null;
        }
        return i+4;
    }

    private void _setByteArray(byte[] bytes) {
        if(bytes==null) {
            _length=0;
            _bytes=null;
            return;
        }
        if(bytes.Length==0) {
            _length=0;
            _bytes=null;
            return;
        }
        this._length=bytes.Length;
        _bytes=new byte[_length];
        bytes.CopyTo(_bytes,0);

    }
    /// <summary>
    /// Gets or sets the byte value.
    /// </summary>
    /// <value><c>Byte[]</c></value>
    public byte[] Bytes {
        get {
            return _bytes;
        }
        set {
            _setByteArray(value);
        }
    }
    private int iLength {
        get {
            return this._length;
        }
        set {
            this._length=value;
        }
    }
}
