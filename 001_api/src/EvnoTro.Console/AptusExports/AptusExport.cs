using EvnoTro.API.ServiceModel.Dtos;
using EvnoTro.Console.Common;
using EvnoTro.Console.Extensions;
using EvnoTro.Console.Model;
using EvnoTro.Console.UserInterface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvnoTro.Console.AptusExports
{
    public class AptusBooking
    {
        public int BookingId { get; set; }
        public string Name { get; set; }
        public string PinCode { get; set; }
        public string CardId { get; set; }
        public string Group { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }

    public class AptusExport : ImportFileExport<AptusBooking>
    {
        public AptusExport(EvnoTroConfig evnoTroConfig, IUserInterface userInterface) : base(evnoTroConfig, userInterface, "Aptus")
        {
        }

        public IEnumerable<AptusBooking> GetAptusBooking(BookingQueryResponse booking, CustomerQueryResponse customer, List<ResourceQueryResponse> resources)
        {
            return resources.Select(resource => new AptusBooking
            {
                BookingId = booking.Id,
                Name = customer.Firstname + " " + customer.Lastname,
                PinCode = customer.AccessKeys.GetPinCode(),
                CardId = customer.AccessKeys.GetCardId(),
                Group = resource.AccessGroup ?? EvnoTroConfig.AptusGroup,
                From = booking.From,
                To = booking.To
            });
        }
    }
}
