using System;

internal class ItemEventArgs : EventArgs
{
    private int index;
    private bool flag;

    public ItemEventArgs(int index, bool flag)
    {
        this.index = index;
        this.flag = flag;
    }

    public int Index
    {
        get { return index; }
    }

    public bool Flag
    {
        get { return flag; }
    }
}
