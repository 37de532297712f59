using System;

/// <summary>
/// A class to create request id values.
/// </summary>
internal sealed class RequestIdSequence
{
    private RequestIdSequence()
    {
        
    }
    private static object syncRoot = new Object();
    private static volatile RequestIdSequence instance;

    public static RequestIdSequence Instance
    {
        get
        {
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                        instance = new RequestIdSequence();
                }
            }

            return instance;
        }
    }

    /// <summary>
    /// Next sequence number.
    /// </summary>
    public static int NextId
    {
        get
        {
            RequestIdSequence instance = Instance;
            return System.Threading.Interlocked.Increment(ref instance.m_sequence);
        }
    }

    /// <value>
    /// Last issued sequence number.
    /// </value>
    private int m_sequence = 0;		
}

internal class EmptyMarker { }
