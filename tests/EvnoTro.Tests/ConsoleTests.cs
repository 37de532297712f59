using AlneVik;
using EvnoTro.Console;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace EvnoTro.Tests
{
    // EvnoTro.Console's jobs from Program.Main, against the EvnoTro API stand-in on a free loopback port.
    public class ConsoleTests : IDisposable
    {
        private const string Company = "3fa85f64-5717-4562-b3fc-2c963f66afa6";
        private readonly EvnoTroApi.EvnoTroApiServer api = new EvnoTroApi.EvnoTroApiServer();
        private readonly int port = FreePort();
        private int evvirenPort;

        public ConsoleTests()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            api.Start(port);
        }

        public void Dispose() => api.Stop();

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private int Run(string password, params string[] args)
        {
            File.WriteAllText(Company + ".json", File.ReadAllText("settings.example.json").Replace("47000", port.ToString()).Replace("47001", evvirenPort.ToString()).Replace("\"secret\"", "\"" + password + "\""));
            return Program.Main(new[] { Company }.Concat(args).ToArray());
        }

        [Fact]
        public void Rco()
        {
            Assert.Equal(0, Run("secret", "rco", "rco.csv"));
            var rows = File.ReadAllLines("rco.csv").Skip(1).Select(r => r.Substring(0, r.IndexOf(",2040")));
            Assert.Equal(new[] { "101,Anna Berg,1234,04A3B2C1,11,1", "101,Anna Berg,1234,04A3B2C1,1,1", "102,Erik Lund,1235,,11,1" }, rows);
        }

        [Fact]
        public void Aptus()
        {
            File.Delete("export.csv");
            Assert.Equal(0, Run("secret", "aptus"));
            Assert.Equal(4, File.ReadAllLines("export.csv").Length);
            Assert.Contains("102,Erik Lund,1235,,11,2040-05-05T07:00:00", File.ReadAllText("export.csv"));
        }

        [Fact]
        public void EvvirenTwice()
        {
            using (var evviren = new Evviren())
            {
                evvirenPort = evviren.Server.Port;
                // Booking 103 is cancelled: the reservation an earlier run left is deleted, and the second run has none to delete.
                evviren.Session.Reservations.AddUpdateReservationUsingAccessGroup(new EvvirenReservation { Identifier = "103-11", UnitId = 2, AccessGroupId = 11, From = DateTime.Now, To = DateTime.Now.AddHours(1) });
                Assert.Equal(0, Run("secret", "evviren"));
                Assert.Equal(0, Run("secret", "evviren"));
                var anna = evviren.Session.PersonRegistry.GetPerson("a1b2c3d4-0000-4000-8000-000000000001", EvvirenPerson.PersonObjects.PersonObj_Identifier);
                Assert.Equal(new[] { "Anna", "Berg", "anna.berg@example.com", "1234", "04A3B2C1" }, new[] { anna.Name, anna.LastName, anna.Email, anna.PIN, anna.Cards.Single().CardCode });
                Assert.Equal("1235", evviren.Session.PersonRegistry.GetPersons("a1b2c3d4-0000-4000-8000-000000000002").Single().PIN);
                var all = evviren.Session.Reservations.GetAllReservations();
                var reservations = all.Where(r => r.Object1 == anna.ExternalID).ToList();
                Assert.Equal(new[] { "101-11" }, reservations.Select(r => r.Identifier));
                Assert.DoesNotContain(all, r => r.Identifier.StartsWith("103-"));
                Assert.Equal(new DateTime(2040, 5, 4, 17, 45, 0), reservations[0].From);
            }
        }

        [Fact]
        public void WrongPassword()
        {
            Assert.Equal(1, Run("wrong", "rco"));
            var settings = File.ReadAllText(Company + ".json").FromJson<Dictionary<string, string>>();
            Assert.Equal("", settings["AccesToken"]);
            Assert.Equal("", settings["RefreshToken"]);
        }
    }
}
