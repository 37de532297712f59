using System;
using System.Collections.Generic;
using AlneVik;

internal class ControlChannel : IEvvirenControlChannel
{
    private ControlChannelController _myServer;

    internal ControlChannel(ControlChannelController server, ControlChannelRecord cc)
    {
        this.Name = cc.Name;
        this.UnitID = cc.UnitId;
        this.Status = (ControlChannelStatus)cc.Mode;

        this.ControlChannelID = cc.ObjectId;

        _myServer = server;

        this._iActions = cc.Flags;

    }

    private int _iActions;

    private int _iControlChannelID;
    /// <summary>
    /// Control channel ID
    /// </summary>
    public int ControlChannelID
    {
        get { return _iControlChannelID; }
        set { _iControlChannelID = value; }
    }

    private string _sName;
    /// <summary>
    /// Name of control channel
    /// </summary>
    public string Name
    {
        get { return _sName; }
        set { _sName = value; }
    }

    private int _iUnitID;
    /// <summary>
    /// ID of unit this control channel is located in.
    /// </summary>
    public int UnitID
    {
        get { return _iUnitID; }
        set { _iUnitID = value; }
    }

    private ControlChannelStatus _eStatus;
    /// <summary>
    /// Control channel status
    /// </summary>
    public ControlChannelStatus Status
    {
        get { return _eStatus; }
        set { _eStatus = value; }
    }

    public override string ToString()
    {
        return string.Format("ISCControlChannel Unit:{0} ID:{1} Name: {2} Status: {3}", this.UnitID, this.ControlChannelID, this.Name, this.Status);
    }

    #region IEvvirenControlChannel Members


    public void SetOn()
    {
        _myServer.SetControlChannelOn(UnitID, ControlChannelID);
    }

    public void SetOff()
    {
        _myServer.SetControlChannelOff(UnitID, ControlChannelID);
    }

    public void SetAuto()
    {
        _myServer.SetControlChannelAuto(UnitID, ControlChannelID);
    }

   

    #endregion

    #region IEvvirenControlChannel Members

    public bool IsActionAllowed(ControlChannelActionAuthority action)
    {
        if ((_iActions & (1 << ((int)action))) == 0)
            return false;
        else
            return true;

    }

    #endregion
}

/// <summary>
/// strongly typed collection of IEvvirenControlChannel items
/// </summary>
internal class ControlChannelList : System.Collections.Generic.List<IEvvirenControlChannel>
{
 
  int _iRequestID;

  ControlChannelController _myServer;

  internal ControlChannelList(ControlChannelController server, int iRequestID)
  {
      _iRequestID = iRequestID;
      _myServer = server;
  }

  internal void OnChannelMessage(object sender, Record cc)
  {
      if (cc.RequestId == _iRequestID && cc.Kind == Record.RecordKind.ControlChannel)
      {
          ControlChannel t = new ControlChannel(_myServer, (ControlChannelRecord)cc);
          this.Add(t);
      }
  }
}
