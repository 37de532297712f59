using EvnoTro.API.ServiceModel.Dtos;
using EvnoTro.Console.Extensions;
using EvnoTro.Console.Model;
using EvnoTro.Console.UserInterface;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.IO;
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

    public class RCOExport
    {
        private readonly IUserInterface UI;

        public RCOExport(EvnoTroConfig evnoTroConfig, IUserInterface userInterface)
        {
            EvnoTroConfig = evnoTroConfig;
            UI = userInterface;
        }

        public EvnoTroConfig EvnoTroConfig { get; }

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

        public void SaveOutputFile(List<RcoBooking> bookings, string outputFilePath)
        {
            var path = outputFilePath ?? EvnoTroConfig.OutputFilename;
            File.WriteAllText(path, bookings.ToCsv());
            UI.DisplayAndLog("{0} RCO rows written to {1}", bookings.Count, path);
        }
    }
}
