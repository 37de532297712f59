using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using AlneVik;
using Xunit;

namespace EvnoTro.Tests
{
    public class EvvirenSessionTests
    {
        [Fact]
        public void SessionConnectsBeatsAndDisconnects()
        {
            using (var evviren = new Evviren())
            {
                Assert.True(evviren.Session.IsConnected);
                Assert.Equal("Evviren 5.2 (stand-in)", evviren.Session.ServerVersion);
                DateTime beat = DateTime.MinValue;
                evviren.Session.OnHeartBeat += (sender, heartBeat) => beat = heartBeat.Date;
                Assert.True(Evviren.Pump(() => beat != DateTime.MinValue));
                evviren.Session.Disconnect();
                Assert.False(evviren.Session.IsConnected);
            }
        }

        [Fact]
        public void ConnectRefusesWrongIdentifierAndMissingServer()
        {
            using (var evviren = new Evviren(connect: false))
            {
                Assert.Equal(ConnectionMsg.ErrIdentifier, evviren.Session.Connect("127.0.0.1", evviren.Server.Port, "okänd"));
                Assert.False(evviren.Session.IsConnected);
                evviren.Session.Disconnect();
                int port = evviren.Server.Port;
                evviren.Server.Stop();
                Assert.Equal(ConnectionMsg.ErrIPCom, new EvvirenSession().Connect("127.0.0.1", port, "evviren-test"));
            }
        }

        [Fact]
        public void ConnectionReadsForADataSubscriberAndOutlivesAThrowingHandler()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var connection = new TcpConnection();
            var received = new ConcurrentQueue<byte>();
            connection.DataReceived += (sender, e) =>
            {
                received.Enqueue(e.GetData()[0]);
                if (e.GetData()[0] == 1)
                    throw new InvalidOperationException();
            };
            Assert.True(connection.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                peer.GetStream().Write(new byte[] { 1 }, 0, 1);
                Assert.True(Evviren.Pump(() => received.Count == 1));
                peer.GetStream().Write(new byte[] { 2 }, 0, 1);
                Assert.True(Evviren.Pump(() => received.Count == 2));
            }
            connection.Shutdown();
            Assert.False(connection.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
            // A failed TLS handshake releases the connection: the peer reads its end, and it is no longer connected.
            Task peerClosed = Task.Run(() =>
            {
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    peer.ReceiveTimeout = 5000;
                    peer.GetStream().Write(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, 0, 8);
                    var buffer = new byte[4096];
                    while (peer.GetStream().Read(buffer, 0, buffer.Length) > 0) { }
                }
            });
            var tls = new TcpConnection();
            Assert.False(tls.ConnectWithTls("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, true, "evviren"));
            peerClosed.Wait();
            Assert.False(tls.IsConnected);
            listener.Stop();
        }

        [Fact]
        public void RequestIdsStayDistinctAcrossThreads()
        {
            var ids = new ConcurrentBag<int>();
            Parallel.For(0, 4, i => { for (int n = 0; n < 100000; n++) ids.Add(RequestIdSequence.NextId); });
            Assert.Equal(ids.Count, ids.Distinct().Count());
        }
    }
}
