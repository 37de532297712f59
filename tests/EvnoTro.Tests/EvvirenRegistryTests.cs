using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using AlneVik;
using Xunit;

namespace EvnoTro.Tests
{
    public class EvvirenRegistryTests
    {
        [Fact]
        public void PersonsCardsFieldsSharesAndAccessAreKept()
        {
            using (var evviren = new Evviren())
            {
                IEvvirenPersonRegistry registry = evviren.Session.PersonRegistry;
                Assert.Equal("Brf Solgården", registry.GetAllOrganizations().Single().Name);
                Assert.Equal("Hus A", registry.GetDepartments(1).Single().Name);
                Assert.Equal("Boende", registry.GetPersonTypes(1).Single().Name);
                EvvirenPersonChanged changed = null;
                registry.OnPersonEvent += (sender, personEvent) => changed = personEvent;
                registry.SubscribeToChanges();

                var person = new EvvirenPerson("Åke", "Ström", 1, 1, 1) { ExternalID = "p-200", Email = "ake@example.se", PIN = "9876", ValidFrom = new DateTime(2026, 1, 1), ValidTo = new DateTime(2026, 12, 31) };
                person.AddCard(new EvvirenCardCode("0A0B0C0D"));
                string photoFile = Path.Combine(Path.GetTempPath(), "p-200.jpg");
                using (var photo = new Bitmap(120, 80))
                    photo.Save(photoFile, ImageFormat.Jpeg);
                person.SetImageFromFile(photoFile);
                registry.AddOrUpdatePerson(person);
                Assert.True(Evviren.Pump(() => changed != null && changed.ExternalId == "p-200"));
                IEvvirenPerson pictured = registry.GetPerson("p-200", EvvirenPerson.PersonObjects.PersonObj_Picture);
                Assert.Equal(new Size(120, 80), pictured.Image.Size);
                Assert.True(pictured.ImageThumb.Width <= 50 && pictured.ImageThumb.Height <= 50);
                registry.UpdateExtraPersonalField("p-200", 10002, "Lgh 1202");
                registry.SharePerson("p-200", 1, 1, 1);
                registry.UpdateCard(new EvvirenCardCode("0A0B0C0D") { State = 0, AssignedPersonId = registry.GetPerson("p-200").InternalId });

                IEvvirenPerson found = registry.GetPersons(LastName: "Str*").Single();
                Assert.Equal("Åke", found.Name);
                Assert.Equal("9876", found.PIN);
                Assert.Equal(0, found.Cards.Single().State);
                Assert.Equal("Lgh 1202", found.PersonalFields.Single().Text);
                Assert.Equal(1, found.PersonShares.Single().Organization);
                var query = new EvvirenPersonalFieldQuery();
                query.AddQuery(10002, QueryOption.Query_LIKE, "lgh 12%");
                Assert.Equal("p-200", registry.QueryPersons(query).Single().ExternalID);
                Assert.Equal("p-100", registry.GetPersons(new EvvirenPersonQuery { Identifier = "A1B2C3D4" }).Single().ExternalID);

                IEvvirenPersonAccess access = registry.GetPersonAccess("p-200", 1);
                access.AddOrUpdateAccess(10, 0, new DateTime(2026, 1, 1), new DateTime(2026, 6, 30));
                registry.UpdatePersonAccess(access);
                Assert.Equal(10, registry.GetPersonAccess("p-200", 1).AccessGroups.Single().AccessGroupId);

                registry.RemoveShare("p-200", 1);
                registry.DeletePerson("p-200");
                Assert.Null(registry.GetPerson("p-200"));
                Assert.Empty(registry.GetPersons("p-200"));
            }
        }

        [Fact]
        public void RefusedAndUnsentUpdatesSetLastError()
        {
            using (var evviren = new Evviren())
            {
                IEvvirenPersonRegistry registry = evviren.Session.PersonRegistry;
                var stranger = new EvvirenPerson("Eva", "Öst", 99, -1, -1) { ExternalID = "p-300" };
                var refused = Assert.Throws<EvvirenComException>(() => registry.AddOrUpdatePerson(stranger));
                Assert.Equal(EvvirenPersonRegistry.ErrorCodes.ParameterOutOfRange, registry.LastError);
                Assert.Equal(EvvirenPersonRegistry.ErrorCodes.ParameterOutOfRange, refused.ErrorCode);

                evviren.Session.Disconnect();
                Assert.Throws<EvvirenComException>(() => registry.DeletePerson("p-100"));
                Assert.Equal(EvvirenPersonRegistry.ErrorCodes.CommunicationsError, registry.LastError);
            }
        }
    }
}
