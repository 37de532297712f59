using System;
using System.Linq;
using System.Reflection;
using AlneVik;
using Xunit;

namespace EvnoTro.Tests
{
    public class EvvirenReservationTests
    {
        [Fact]
        public void ReservationsAreAddedUpdatedListedAndDeleted()
        {
            using (var evviren = new Evviren())
            {
                IEvvirenReservations reservations = evviren.Session.Reservations;
                Assert.Equal(new[] { 10, 11, 12 }, reservations.GetAllAccessGroups().Select(x => x.AccessGroupId).OrderBy(x => x));
                var from = new DateTime(2026, 3, 1, 7, 0, 0);
                reservations.AddUpdateReservation(new EvvirenReservation { Identifier = "bokning-1", UnitId = 1, AccessGroupId = 10, From = from, To = from.AddHours(3) });
                reservations.AddUpdateReservationUsingObjectId(new EvvirenReservation { Identifier = "bokning-2", ObjectId = 2, From = from, To = from.AddHours(3) });
                reservations.AddUpdateReservationUsingObject(new EvvirenReservation { Identifier = "bokning-3", Object1 = "Tvättstuga", Object2 = "Pass 1", Object3 = "", From = from, To = from.AddHours(3) });
                reservations.AddUpdateReservationUsingAccessGroup(new EvvirenReservation { Identifier = "bokning-1", UnitId = 2, AccessGroupId = 11, From = from, To = from.AddHours(4) });
                Assert.Throws<AlneVikException>(() => reservations.AddUpdateReservationUsingObjectId(new EvvirenReservation { Identifier = "bokning-4", ObjectId = 9 }));

                IEvvirenReservation updated = reservations.GetAllReservations().Single(x => x.Identifier == "bokning-1");
                Assert.Equal(new[] { 2, 11 }, new[] { updated.UnitId, updated.AccessGroupId });
                Assert.Equal(from.AddHours(4), updated.To);
                Assert.Equal("Tvättstuga bokning", updated.AccessGroupText);
                Assert.Equal(2, reservations.GetAllReservations().Single(x => x.Identifier == "bokning-2").ObjectId);
                reservations.DeleteReservation("bokning-2");
                Assert.Equal(new[] { "bokning-1", "bokning-3", "seed-1" }, reservations.GetAllReservations().Select(x => x.Identifier).OrderBy(x => x));
                reservations.DeleteAllReservations();
                Assert.Empty(reservations.GetAllReservations());
                Assert.Null(Handlers(reservations, "ReservationChanged"));
            }
        }

        [Fact]
        public void ReservationObjectsAreAddedUpdatedAndDeleted()
        {
            using (var evviren = new Evviren())
            {
                IEvvirenReservations reservations = evviren.Session.Reservations;
                reservations.AddReservationObject(new EvvirenReservationObject { ObjectId = 3, AccessGroup = 11, Unit = 2, Object1 = "Bastu" });
                reservations.UpdateReservationObject(new EvvirenReservationObject { ObjectId = 3, AccessGroup = 11, Unit = 2, Object1 = "Bastu", Object2 = "Kväll" });
                IEvvirenReservationObject added = reservations.GetAllReservationObjects().Single(x => x.ObjectId == 3);
                Assert.Equal(new[] { "Bastu", "Kväll", "Tvättstuga", "Tvättstuga bokning" }, new[] { added.Object1, added.Object2, added.UnitText, added.AccessGroupText });
                reservations.DeleteReservationObject(3);
                Assert.Equal(new[] { 1, 2 }, reservations.GetAllReservationObjects().Select(x => x.ObjectId));
                Assert.Throws<AlneVikException>(() => reservations.DeleteReservationObject(3));
                Assert.Null(Handlers(reservations, "ReservationObjectChanged"));
            }
        }

        // A list fetch must not leave its receiver subscribed to the manager's events.
        private static object Handlers(IEvvirenReservations reservations, string name) =>
            typeof(ReservationManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(reservations);
    }
}
