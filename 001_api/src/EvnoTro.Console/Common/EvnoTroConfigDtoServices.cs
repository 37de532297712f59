/*
 * Wraps an authenticated JSON service client and a user interface to read bookings, customers and
 * resources from the API for the integration commands. QueryBookings returns the company's
 * bookings in a date window. QueryCustomer resolves a booking's customer and only returns one that
 * has a pin code or card id; when neither exists, it re-saves the customer once and reads it
 * again. QueryResource expands a booking's booked resources into full resource records. Every call
 * is a synchronous request through Client.
 */
using EvnoTro.API.ServiceModel.Dtos;
using EvnoTro.API.ServiceModel.Enums;
using EvnoTro.Console.Extensions;
using EvnoTro.Console.UserInterface;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvnoTro.Console.Common
{

    public class CommonCmd
    {
        public readonly IJsonServiceClient Client;
        public readonly IUserInterface UI;
        public CommonCmd(IJsonServiceClient jsonService, IUserInterface userInterface)
        {
            Client = jsonService;
            UI = userInterface;
        }

        /// <summary>
        /// The window runs from one day before now to DaysToCollect days ahead; with DaysToCollect
        /// 7 that is now minus 1 day to now plus 7 days. Customer, service, resource type, custom
        /// field and company details are requested because the callers read Customer,
        /// BookedResourceTypes and Company.
        /// </summary>
        public IEnumerable<BookingQueryResponse> QueryBookings(Model.EvnoTroConfig evnoTroConfig, bool IsEvviren = false)
        {
            var query = new BookingQuery
            {
                CompanyId = evnoTroConfig.CompanyId,
                BookingStart = DateTime.Now.AddDays(-1),
                BookingEnd = DateTime.Now.AddDays(evnoTroConfig.DaysToCollect),
                CompanyBookings = true,
                IncludeCustomerInformation = true,
                StatusIds = new int[]
                {
                    (int)BookingStatusEnum.TimeBooked,
                    (int)BookingStatusEnum.AwaitingPayment,
                    (int)BookingStatusEnum.AwaitingPaymentNoTimeLimit,
                    (int)BookingStatusEnum.BookedAndPayed,
                    (int)BookingStatusEnum.AwaitingPaymentRequestFromAdmin,
                    (int)BookingStatusEnum.AwaitingPaymentFromProvider
                },
                IncludeServiceInformation = true,
                IncludeBookedResourceTypes = true,
                IncludeCustomFields = true,
                IncludeCompanyInformation = true
            };
            
            if (IsEvviren)
            {
                // This list replaces the default list rather than adding to it, and also includes
                // unbooked, reserved and canceled statuses.
                query.StatusIds = new int[]
                {
                    (int)BookingStatusEnum.TimeBooked,
                    (int)BookingStatusEnum.TimeUnbooked,
                    (int)BookingStatusEnum.TimeReserved,
                    (int)BookingStatusEnum.TimeCanceled,
                    (int)BookingStatusEnum.AwaitingPayment,
                    (int)BookingStatusEnum.AwaitingPaymentNoTimeLimit,
                    (int)BookingStatusEnum.BookedAndPayed,
                    (int)BookingStatusEnum.AwaitingPaymentRequestFromAdmin,
                    (int)BookingStatusEnum.AwaitingPaymentFromProvider
                };
            }

            return Client.Get(query).Results;
        }
        /// <summary>
        /// Returns null when the booking has no customer, has an empty customer id, the customer is
        /// not found, still has no access key after the update, or the update throws. Every case
        /// except the empty id is logged.
        /// </summary>
        public CustomerQueryResponse QueryCustomer(BookingQueryResponse booking)
        {
            if (booking.Customer == null)
            {
                UI.DisplayAndLog("Customer not found for bookingId {0} booked by {1} for time {2} - {3}", booking.Id, booking.BookedBy, booking.From.ToString("dd/MM/yyyy"), booking.To.ToString("dd/MM/yyyy"));
                return null;
            }

            if (booking.Customer.Id == Guid.Empty)
            {
                return null;
            }

            var query = new CustomerQuery { CustomerId = booking.Customer.Id, IncludeCustomFields= true, IncludeAccessKeys= true };
            var customer = Client.Get(query).Results.FirstOrDefault();

            if (customer == null)
            {
                UI.DisplayAndLog("Customer not found for bookingId {0} booked by {1} for time {2} - {3}", booking.Id, booking.BookedBy, booking.From.ToString("dd/MM/yyyy"), booking.To.ToString("dd/MM/yyyy"));
                return null;
            }

            // Either a pin code or a card id is enough to return the customer without updating.
            if (!string.IsNullOrEmpty(customer.AccessKeys.GetPinCode()) || !string.IsNullOrEmpty(customer.AccessKeys.GetCardId()))
            {
                return customer;
            }
            try
            {
                UI.DisplayAndLog("PinCode and CardId not found for customer {0}({1}), try update customer to generate pin", customer.Firstname, customer.Email ?? "-");
                // Puts back the customer's existing names, email and phone unchanged; the same
                // query is then re-read to pick up any keys.
                UpdateCustomer(customer);

                // Query again after we have updated it.
                customer = Client.Get(query).Results.FirstOrDefault();

                if (string.IsNullOrEmpty(customer.AccessKeys.GetPinCode()) && string.IsNullOrEmpty(customer.AccessKeys.GetCardId()))
                {
                    UI.DisplayAndLog("PinCode and CardId not found for customer {0}({1})", customer.Firstname, customer.Email ?? "-");
                    return null;
                }

                return customer;
            }
            catch (Exception e)
            {
                UI.DisplayAndLog("Error updating customer {0}({1}): {2}", customer.Firstname, customer.Email ?? "-", e.Message);
            }
            return null;
        }
        private void UpdateCustomer(CustomerQueryResponse customer)
        {
            Client.Put<UpdateCustomer>(new UpdateCustomer()
            {
                Firstname = customer.Firstname,
                Email = customer.Email,
                Id = customer.Id,
                Lastname = customer.Lastname,
                Phone = customer.Phone
            });
        }
        /// <summary>
        /// Issues one request per booked resource across all resource types. Resources that are not
        /// found are left out, and a resource listed under two types is fetched and added twice.
        /// </summary>
        public List<ResourceQueryResponse> QueryResource(BookingQueryResponse booking)
        {
            var resourceList = new List<ResourceQueryResponse>();

            foreach (var resource in booking.BookedResourceTypes.SelectMany(x => x.Resources))
            {

                var query = new ResourceQuery { Id = resource.Id, IncludeCustomFields = true };
                var response = Client.Get(query).Results.FirstOrDefault();

                if (response != null)
                {
                    resourceList.Add(response);
                }
            }

            return resourceList;
        }


    }
}
