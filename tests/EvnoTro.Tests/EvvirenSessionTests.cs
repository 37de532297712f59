using System;
using System.Linq;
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
                int port = evviren.Server.Port;
                evviren.Server.Stop();
                Assert.Equal(ConnectionMsg.ErrIPCom, new EvvirenSession().Connect("127.0.0.1", port, "evviren-test"));
            }
        }
    }
}
