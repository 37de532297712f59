using System;
using AlneVik;

internal class HeartBeat : IEvvirenHeartBeat
{
    private DateTime m_HeartBeatDate;
    internal HeartBeat(TimestampRecord heartBeat)
    {
        m_HeartBeatDate = new DateTime(heartBeat.Ticks);
    }
    public override string ToString()
    {
        return Date.ToString();
    }
    
    public DateTime Date
    {
        get
        {
            return m_HeartBeatDate;
        }
    }

}
