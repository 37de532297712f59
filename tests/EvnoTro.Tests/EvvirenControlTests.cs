using System;
using System.Collections.Generic;
using System.Linq;
using AlneVik;
using Xunit;

namespace EvnoTro.Tests
{
    public class EvvirenControlTests
    {
        [Fact]
        public void DoorsOpenWithinTheirAuthorityAndReportWhileSubscribed()
        {
            using (var evviren = new Evviren())
            {
                IEvvirenDoorControl control = evviren.Session.DoorControl;
                IList<IEvvirenDoor> doors = control.GetAllDoors();
                Assert.Equal(new[] { "Entrédörr", "Tvättstugedörr" }, doors.Select(x => x.Name));
                Assert.False(doors[1].IsActionAllowed(DoorActionAuthority.eAuth_SetOpen));
                Assert.Throws<AlneVikException>(() => doors[1].SetOpen());

                var statuses = new List<DoorStatus>();
                control.OnDoorStatus += (sender, door) => statuses.Add(door.Status);
                control.SubscribeToStatusUpdates(1);
                doors[0].SetOpen();
                Assert.True(Evviren.Pump(() => statuses.Count == 1));
                Assert.Equal(DoorStatus.DoorState_ControlOpen, statuses[0]);
                control.StopSubscribtion(1);
                doors[0].Close();
                Assert.False(Evviren.Pump(() => statuses.Count > 1, 500));
            }
        }

        [Fact]
        public void AlarmGroupsSetAndUnSet()
        {
            using (var evviren = new Evviren())
            {
                IEvvirenAlarmControl control = evviren.Session.AlarmGroupControl;
                IList<IEvvirenAlarmGroup> groups = control.GetAllAlarmGroups();
                var statuses = new List<AlarmGroupStatus>();
                control.OnAlarmGroupStatus += (sender, group) => statuses.Add(group.Status);
                control.SubscribeToStatusUpdates(0);
                groups[0].Set();
                groups[0].UnSet();
                Assert.True(Evviren.Pump(() => statuses.Count == 2));
                Assert.Equal(new[] { AlarmGroupStatus.AlarmGroupState_Set, AlarmGroupStatus.AlarmGroupState_UnSet }, statuses.ToArray());
                Assert.False(groups[1].IsActionAllowed(AlarmGroupActionAuthority.eAuth_UnSet));
                Assert.Throws<AlneVikException>(() => groups[1].UnSet());
            }
        }

        [Fact]
        public void ControlChannelsSwitchAndReport()
        {
            using (var evviren = new Evviren())
            {
                IEvvirenControlChannelControl control = evviren.Session.ControlChannelControl;
                Assert.Equal(3, control.GetAllControlChannels().Count);
                IList<IEvvirenControlChannel> laundry = control.GetAllControlChannels(2);
                Assert.Equal(new[] { "Tvättmaskin 1", "Torktumlare" }, laundry.Select(x => x.Name));
                Assert.Equal(2, control.GetAllCtlChannels(2).Count);
                var statuses = new List<ControlChannelStatus>();
                control.OnControlChannelStatus += (sender, channel) => statuses.Add(channel.Status);
                control.SubscribeToStatusUpdates(2);
                laundry[0].SetOn();
                laundry[0].SetOff();
                laundry[1].SetOn();
                Assert.True(Evviren.Pump(() => statuses.Count == 3));
                Assert.Equal(new[] { ControlChannelStatus.CtlState_ON, ControlChannelStatus.CtlState_OFF, ControlChannelStatus.CtlState_ON }, statuses.ToArray());
                Assert.Throws<AlneVikException>(() => laundry[1].SetAuto());
            }
        }

        [Fact]
        public void UnitsListTheirItems()
        {
            using (var evviren = new Evviren())
            {
                IEvvirenUnitControl control = evviren.Session.UnitControl;
                IList<IEvvirenUnit> units = control.GetAllUnits();
                Assert.Equal(new[] { "Huvudentré", "Tvättstuga" }, units.Select(x => x.Name));
                Assert.Equal(3, control.GetAllAccessGroups().Count);
                Assert.Equal(new[] { 10, 12 }, units[0].GetAccessGroups().Select(x => x.AccessGroupId));
                Assert.Single(units[0].GetControlChannels());
                IList<IEvvirenUnitItem> items = control.GetAllUnitItems();
                Assert.Equal(new[] { "Tvättstuga bokning" }, items[1].GetAllAccessGroupItems().Select(x => x.Name));
                Assert.Equal(2, items[1].GetAllControlChannelItems().Count);
                IEvvirenCtlChannelItem controlled = control.GetControlChannelItems(2, VisibleTo.VisibleTo_PCctrl).Single();
                Assert.Equal("Torktumlare", controlled.Name);
                Assert.True(controlled.IsVisibleTo(VisibleTo.VisibleTo_PCview));
                Assert.False(controlled.IsVisibleTo(VisibleTo.VisibleTo_AccessGroup));
            }
        }

        [Fact]
        public void EventQueueItemsAreActedOnWithinTheirFlags()
        {
            using (var evviren = new Evviren())
            {
                IEvvirenEventQueue queue = evviren.Session.EventQueue;
                IEventQueueEventItem forced = queue.GetEvents().Single();
                var updates = new List<IEventQueueEventItem>();
                queue.OnEventItem += (sender, item) => updates.Add(item);
                queue.SubscribeToEventQueue();
                Assert.Equal("Dörr forcerad", forced.EventText);
                Assert.True(forced.HasEventstatus(EventStatuses.eEs_Alert));
                Assert.False(forced.IsActionAllowed(ActionAuthorities.eAa_SectCtrl));
                Assert.Throws<AlneVikException>(() => forced.SetActive());
                Assert.Throws<AlneVikException>(() => forced.ResetEvent());
                Assert.Throws<AlneVikException>(() => forced.Delete());
                forced.Acknowledge();
                forced.Silence();
                forced.ResetEvent("Kontrollerad");
                Assert.True(Evviren.Pump(() => updates.Count == 3));
                Assert.True(updates[0].HasEventstatus(EventStatuses.eEs_Acked));
                Assert.False(updates[1].IsActionAllowed(ActionAuthorities.eAa_SirenSilence));
                Assert.Equal("Kontrollerad", updates[2].ClosedText);
                Assert.True(updates[2].HasEventstatus(EventStatuses.eEs_Inactive));
                queue.StopSubscribtion();
                queue.Terminate(1, 1);
                queue.Delete(1, 1);
                Assert.False(Evviren.Pump(() => updates.Count > 3, 300));
                Assert.Empty(queue.GetEvents());
            }
        }

        [Fact]
        public void SubscriptionsDeliverEventsUntilStopped()
        {
            using (var evviren = new Evviren())
            {
                IEvvirenSubscriptions subscriptions = evviren.Session.SubScriptions;
                var general = new List<IGeneralEvent>();
                var cards = new List<ICardEvent>();
                var reservations = new List<IEvvirenReservation>();
                var objects = new List<IEvvirenReservationObject>();
                subscriptions.OnGeneralEvent += (sender, e) => general.Add(e);
                subscriptions.OnCardEvent += (sender, e) => cards.Add(e);
                subscriptions.OnReservationEvent += (sender, e) => reservations.Add(e);
                subscriptions.OnReservationObjectEvent += (sender, e) => objects.Add(e);

                subscriptions.GetCardEventsDates(new DateTime(2026, 1, 5), new DateTime(2026, 1, 6, 23, 0, 0));
                subscriptions.GetCardEventsSequence(3, 3);
                Assert.True(Evviren.Pump(() => cards.Count == 3));
                Assert.Equal(new[] { 1, 2, 3 }, cards.Select(x => x.Sequence));
                subscriptions.StartGeneralEventsSubscription();
                subscriptions.StartCardEventsSubscription();
                subscriptions.StartReservationsSubscription();
                subscriptions.StartReservationObjectSubscription();
                Assert.True(subscriptions.IsSubscribingToGeneralEvents && subscriptions.IsSubscribingToCardEvents && subscriptions.IsSubscribingToReservations && subscriptions.IsSubscribingToReservationObject);

                evviren.Session.DoorControl.GetAllDoors()[0].Open();
                evviren.Session.Reservations.AddUpdateReservationUsingObjectId(new EvvirenReservation { Identifier = "bokning-9", ObjectId = 1 });
                evviren.Session.Reservations.DeleteReservationObject(2);
                Assert.True(Evviren.Pump(() => general.Count == 1 && cards.Count == 4 && reservations.Count == 1 && objects.Count == 1));
                Assert.Equal("Entrédörr: Unlocked", general[0].EventText);
                Assert.Equal("evviren-test", cards[3].Identifier);
                Assert.Equal(ReservationStates.RS_Active, reservations[0].ReservationState);
                Assert.Equal(ActionStates.ActionState_Deleted, objects[0].ActionState);

                subscriptions.StopGeneralEventsSubscription();
                subscriptions.StopCardEventsSubscription();
                subscriptions.StopReservationsSubscription();
                subscriptions.StopReservationObjectSubscription();
                Assert.False(subscriptions.IsSubscribingToGeneralEvents || subscriptions.IsSubscribingToCardEvents);
                evviren.Session.DoorControl.GetAllDoors()[0].Close();
                Assert.False(Evviren.Pump(() => general.Count > 1 || cards.Count > 4, 300));
            }
        }

        [Fact]
        public void VirtualSystemInputsEventsAndActionRequests()
        {
            using (var evviren = new Evviren())
            {
                IVirtualSystem system = evviren.Session.VirtualSystem;
                system.AddOrUpdateInput(1, "Brandlarm");
                system.AddOrUpdateInput(2, "Vattenläcka", isPassive: true);
                system.SetInputStatusText(1, "Normal", "Plan 2");
                system.DeleteInput(2);
                system.AddOrUpdateEvent(7, "Larm");
                system.AddOrUpdateEvent(8, "Fel");
                system.DeleteEvent(8);
                IVirtualSystemInput input = system.GetAllInputs().Single();
                Assert.Equal(new object[] { "Brandlarm", "Normal", "Plan 2", true }, new object[] { input.Name, input.Status, input.Info, input.IsActive });
                input.SetActive(false);
                Assert.False(system.GetInput(1).IsActive);
                Assert.Equal("Larm", system.GetAllEvents().Single().Name);
                Assert.Throws<AlneVikException>(() => system.SendEvent(2, 7));

                IVirtualSystemActionRequest request = null;
                system.OnActionRequest += (sender, r) => request = r;
                system.GetEvent(7).SignalEvent(1);
                IEventQueueEventItem raised = evviren.Session.EventQueue.GetEvents().Single(x => x.EventText == "Larm");
                raised.ResetEvent("Åtgärdad");
                Assert.True(Evviren.Pump(() => request != null));
                Assert.Equal(VirtualSystemActions.VirtualAction_ResetRequest, request.Action);
                Assert.Equal(new object[] { 1, "Åtgärdad" }, new object[] { request.Input, request.Text });
                request.Reset();
                Assert.True(evviren.Session.EventQueue.GetEvents().Single(x => x.EventText == "Larm").HasEventstatus(EventStatuses.eEs_Inactive));
            }
        }
    }
}
