using System;

internal class ByteArrayEventArgs : EventArgs {
    private byte[] bytes;
    public ByteArrayEventArgs(ref byte[] s)
    {
        bytes = s;
    }

    public byte[] GetBytes()
    {
        return bytes;
    }

    public void SetBytes(byte[] s)
    {
        bytes = s;
    }
}
