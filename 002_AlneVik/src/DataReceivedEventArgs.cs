/*
 * Carries one received byte array from the connection to the session's response handler.
 */
using System;

internal class DataReceivedEventArgs : EventArgs {
    private byte[] bytes;
    public DataReceivedEventArgs(byte[] s)
    {
        bytes = s;
    }

    public byte[] GetData()
    {
        return bytes;
    }

    public void SetBytes(byte[] s)
    {
        bytes = s;
    }
}
