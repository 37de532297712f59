using EvnoTro.API.ServiceModel.Dtos;
using EvnoTro.Console.Common;
using EvnoTro.Console.Extensions;
using EvnoTro.Console.Model;
using EvnoTro.Console.UserInterface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvnoTro.Console.RCOExports
{
    public class RcoBooking
    {
        public int BookingId { get; set; }
        public string Name { get; set; }
        public string PinCode { get; set; }
        public string CardId { get; set; }
        public string Group { get; set; }
        public string TimeCode { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }

    public class RCOExport : ImportFileExport<RcoBooking>
    {
        public RCOExport(EvnoTroConfig evnoTroConfig, IUserInterface userInterface) : base(evnoTroConfig, userInterface, "RCO")
        {
        }

        public IEnumerable<RcoBooking> GetRcoBooking(BookingQueryResponse booking, CustomerQueryResponse customer, List<ResourceQueryResponse> resources)
        {
            return resources.Select(resource => new RcoBooking
            {
                BookingId = booking.Id,
                Name = customer.Firstname + " " + customer.Lastname,
                PinCode = customer.AccessKeys.GetPinCode(),
                CardId = customer.AccessKeys.GetCardId(),
                Group = resource.AccessGroup ?? EvnoTroConfig.RcoGroup,
                TimeCode = EvnoTroConfig.RcoTimeCode,
                From = booking.From,
                To = booking.To
            });
        }
    }
}
