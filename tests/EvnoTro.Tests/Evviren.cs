using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Threading;
using AlneVik;
using EvvirenServer;
using Xunit;

namespace EvnoTro.Tests
{
    /// <summary>
    /// The Evviren stand-in on a free loopback port with a fresh copy of its data, and a session connected to it.
    /// </summary>
    public sealed class Evviren : IDisposable
    {
        public readonly Server Server = new Server(ServerData.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "evviren-data.json")));
        public readonly EvvirenSession Session = new EvvirenSession();

        public Evviren(bool connect = true)
        {
            Server.Start(0);
            if (connect)
                Assert.Equal(ConnectionMsg.Connected, Session.Connect("127.0.0.1", Server.Port, "evviren-test"));
        }

        public void Dispose()
        {
            Session.Dispose();
            Server.Stop();
        }

        /// <summary>
        /// Runs the dispatcher of this thread, which delivers the SDK's events, until <paramref name="done"/> or a timeout.
        /// </summary>
        public static bool Pump(Func<bool> done, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                DispatcherFrame frame = new DispatcherFrame();
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
                Dispatcher.PushFrame(frame);
                Thread.Sleep(10);
            }
            return done();
        }
    }
}
