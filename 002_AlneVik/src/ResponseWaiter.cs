using System.Threading;

/// <summary>
/// Blocks a caller until a response with an expected id has arrived.
/// </summary>
internal class ResponseWaiter {
    private ManualResetEvent signal;
    private int expectedId;
    private SerializedObject response;

    public ResponseWaiter() {
        signal = new ManualResetEvent(false);
    }

    /// <summary>
    /// Waits until the stored response carries <paramref name="id"/>.
    /// </summary>
    /// <param name="id">The expected id.</param>
    /// <param name="timeout">Timeout in milliseconds for each wait.</param>
    /// <returns><c>True</c> when the response arrived, <c>False</c> on timeout.</returns>
    public bool WaitFor(int id, int timeout) {
        expectedId = id;
        try {
            while (true) {
                if (response != null && response.Size == expectedId) {
                    return true;
                }
                if (!signal.WaitOne(timeout, false)) {
                    return false;
                }
                signal.Reset();
            }
        } finally {
            signal.Reset();
            expectedId = 0;
        }
    }

    /// <summary>
    /// Stores a response and wakes the waiting caller; one that comes before the wait is kept for it.
    /// </summary>
    public void Complete(SerializedObject obj) {
        response = obj;
        signal.Set();
    }

    public SerializedObject GetResponse() {
        return response;
    }
}
