using AlneVik;
using EvnoTro.API.ServiceModel.Dtos;
using EvnoTro.API.ServiceModel.Enums;
using EvnoTro.Console.Extensions;
using EvnoTro.Console.Model;
using EvnoTro.Console.UserInterface;
using System.Collections.Generic;
using System.Linq;

namespace EvnoTro.Console.EvvirenSync
{
    public class EvvirenSynchronizer
    {
        private readonly EvnoTroConfig evnoTroConfig;
        private readonly IUserInterface UI;
        private IList<IEvvirenPerson> persons;

        public EvvirenSynchronizer(EvnoTroConfig evnoTroConfig, IUserInterface userInterface)
        {
            this.evnoTroConfig = evnoTroConfig;
            UI = userInterface;
        }

        private IEvvirenPersonRegistry PersonRegistry => evnoTroConfig.EvvirenSession.PersonRegistry;
        private IEvvirenReservations Reservations => evnoTroConfig.EvvirenSession.Reservations;

        public void LoadPersons(EvnoTroConfig config)
        {
            persons = config.EvvirenSession.PersonRegistry.GetPersons();
            UI.DisplayAndLog("{0} persons loaded from Evviren", persons.Count);
        }

        // Adds or updates the customer's person (external id = customer id) and card; returns (Evviren person id, customer number).
        public (int, string) AddUpdatePersonAndCard(CustomerQueryResponse customer, BookingQueryResponse booking)
        {
            var externalId = customer.Id.ToString();
            var person = persons.FirstOrDefault(p => p.ExternalID == externalId) ?? new EvvirenPerson();
            person.ExternalID = externalId;
            person.Name = customer.Firstname;
            person.LastName = customer.Lastname;
            person.Email = customer.Email;
            person.PhoneMobile = customer.Phone;
            person.PIN = customer.AccessKeys.GetPinCode();
            PersonRegistry.AddOrUpdatePerson(person);

            person = PersonRegistry.GetPerson(externalId, EvvirenPerson.PersonObjects.PersonObj_Identifier);
            var cardId = customer.AccessKeys.GetCardId();
            if (!string.IsNullOrEmpty(cardId) && !person.Cards.Any(c => c.CardCode == cardId))
            {
                PersonRegistry.AddCard(externalId, new EvvirenCardCode(cardId));
            }
            UI.DisplayAndLog("Person {0} {1} ({2}) synced", customer.Firstname, customer.Lastname, externalId);
            return (person.InternalId, externalId);
        }

        // One reservation per booked resource with an access group, identified by booking and resource (the server updates the one it has under that identifier).
        // An unbooked, reserved or cancelled booking has its reservations deleted instead; one that was never synced has none to delete.
        public void AddUpdateReservation(int personId, string evvirenCustomerNumber, BookingQueryResponse booking, List<ResourceQueryResponse> resources)
        {
            var removed = booking.StatusId >= (int)BookingStatusEnum.TimeUnbooked && booking.StatusId <= (int)BookingStatusEnum.TimeCanceled;
            foreach (var resource in resources.Where(r => !string.IsNullOrEmpty(r.AccessGroup)))
            {
                var identifier = booking.Id + "-" + resource.Id;
                if (removed)
                {
                    try
                    {
                        Reservations.DeleteReservation(identifier);
                        UI.DisplayAndLog("Reservation {0} deleted", identifier);
                    }
                    catch (AlneVikException)
                    {
                    }
                    continue;
                }
                Reservations.AddUpdateReservationUsingAccessGroup(new EvvirenReservation
                {
                    Identifier = identifier,
                    Object1 = evvirenCustomerNumber,
                    Object2 = personId.ToString(),
                    Object3 = resource.Name,
                    UnitId = evnoTroConfig.EvvirenFacilityId,
                    AccessGroupId = int.Parse(resource.AccessGroup),
                    From = booking.From.AddMinutes(-(resource.RelayStartsBeforeMinutes ?? 0)),
                    To = booking.To
                });
                UI.DisplayAndLog("Reservation {0} synced", identifier);
            }
        }
    }
}
