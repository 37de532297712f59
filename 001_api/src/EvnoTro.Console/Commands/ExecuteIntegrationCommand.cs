/*
 * Runs one integration for a company, chosen by Argument.IntegrationName as "evviren", "rco" or
 * "aptus". It loads and shows the company's configuration, builds an authorized API client and
 * fetches bookings through CommonCmd. For rco or aptus it turns those bookings into export rows
 * and writes them to the output file; for evviren it pushes persons, cards and reservations
 * through the Evviren synchronizer. Problems with a single booking are logged and that booking is
 * skipped. A WebServiceException clears both stored tokens and ends the command with CommandError.
 */
using EvnoTro.API.ServiceModel.Dtos;
using EvnoTro.Console.AptusExports;
using EvnoTro.Console.Arguments.IntegrateArgument;
using EvnoTro.Console.Bootstrap.Model;
using EvnoTro.Console.Common;
using EvnoTro.Console.Extensions;
using EvnoTro.Console.Model;
using EvnoTro.Console.RCOExports;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace EvnoTro.Console.Commands
{
    /// <summary>
    /// Argument supplies the integration name, the company used as configuration key path, and the
    /// output file path handed to the exporters.
    /// </summary>
    public class ExecuteIntegrationCommand : CommandBase<ExecuteCsvExportArgument>
    {
        public ExecuteIntegrationCommand(ICommandContext context, ExecuteCsvExportArgument argument) : base(context, argument)
        {
        }

        public override Task<ExitCode> Execute()
        {
            try
            {
                UI.DisplayAndLog("Using EvnoTro Configuration:");
                // The key path is set from the company argument before the configuration is read,
                // so the company's own settings are loaded.
                EvnoTroConfiguration.SetKeyPath(Argument.Company);
                var evnoTroConfig = EvnoTroConfiguration.GetEvnoTroConfig();
                var properties = EvnoTroConfig.DisplayedProperties.ToList();
                // Adds the settings each integration relies on to the common displayed properties;
                // an unrecognised integration name only shows the common ones.
                switch (Argument.IntegrationName)
                {
                    case ("evviren"):
                        properties.Add("AlneVikHost");
                        properties.Add("AlneVikPort");
                        properties.Add("AlneVikIdentifier");
                        properties.Add("EvvirenSession");
                        properties.Add("EvvirenFacilityId");
                        break;
                    case ("rco"):
                        properties.Add("RcoGroup");
                        properties.Add("RcoTimeCode");
                        properties.Add("OutputFilename");
                        break;
                    case ("aptus"):
                        properties.Add("AptusGroup");
                        properties.Add("OutputFilename");
                        break;
                    default:
                        break;
                }
                UI.DisplayAndLogProperties(evnoTroConfig, properties.ToArray());
                UI.DisplayAndLog("Logging in to {0} in order to create a session...", evnoTroConfig.ApiEndPoint);

                // The client carries bearer and refresh tokens, and GetAuthorizedClient first
                // obtains a fresh pair when either token is missing.
                var commonCmd = new CommonCmd(GetAuthorizedClient(evnoTroConfig), UI);
                UI.DisplayAndLog("Querying for bookings in the last {0} days for company {1}...", evnoTroConfig.DaysToCollect, evnoTroConfig.CompanyId);


                // The flag is true only for evviren, which widens the status filter in
                // QueryBookings to also return unbooked, reserved and canceled bookings.
                var bookings = commonCmd.QueryBookings(evnoTroConfig, Argument.IntegrationName == "evviren");

                UI.DisplayAndLog("{0} bookings found", bookings.Count());
                UI.DisplayAndLog("Start converting bookings...");

                // Get rco, aptus or evviren configuration and control variables for mode and what to export
                RCOExport _rcoExporte = null;
                // Only the object for the selected integration is created; the others stay null
                // and both export lists stay empty, which the save step below depends on.
                AptusExport _aptusExporte = null;
                EvvirenSync.EvvirenSynchronizer evvirenSynchronizer = null;
                List<RcoBooking> rcoExports = new List<RcoBooking>();
                List<AptusBooking> aptusExports = new List<AptusBooking>();
                switch (Argument.IntegrationName)
                {
                    case ("rco"):
                        UI.DisplayAndLog("Converting RCO bookings...");
                        _rcoExporte = new RCOExport(evnoTroConfig, UI);
                        
                        break;
                    case ("aptus"):
                        UI.DisplayAndLog("Converting Aptus bookings...");
                        _aptusExporte = new AptusExport(evnoTroConfig, UI);
                        break;

                    case ("evviren"):
                        UI.DisplayAndLog("Sync EVVIREN bookings...");
                        UI.DisplayAndLog("Connecting Evviren...");
                        evvirenSynchronizer = new EvvirenSync.EvvirenSynchronizer(evnoTroConfig, UI);
                        // The session is connected with the configured host, port and identifier,
                        // and persons are loaded, before any booking is synchronized.
                        evnoTroConfig.EvvirenSession.Connect(evnoTroConfig.AlneVikHost, evnoTroConfig.AlneVikPort, evnoTroConfig.AlneVikIdentifier);
                        UI.DisplayAndLog("Connected...");
                        evvirenSynchronizer.LoadPersons(evnoTroConfig);
                        break;
                    default:
                        break;
                }
                // Conversion or sync runs only once the setup above has completed without
                // throwing.
                switch (Argument.IntegrationName)
                {
                    case ("rco"):
                        rcoExports = GetRCOExportsList(bookings, commonCmd, _rcoExporte);
                        break;
                    case ("evviren"):
                        SyncEvvirenBookings(bookings, commonCmd, evvirenSynchronizer);
                        break;
                    case ("aptus"):
                        aptusExports = GetAptusExportsList(bookings, commonCmd, _aptusExporte);
                        break;
                    default:
                        break;
                }

                // Only the list filled by the matching branch can be non-empty, so at most one
                // file is written; if rco yields zero rows, no file is saved at all.
                if (rcoExports.Count > 0)
                {
                    _rcoExporte.SaveOutputFile(rcoExports, Argument.OutputFilePath);

                }
                else if (aptusExports.Count > 0)
                {
                    _aptusExporte.SaveOutputFile(aptusExports, Argument.OutputFilePath);
                }

                return Task.FromResult(ExitCode.Success);
            }
            catch (WebServiceException wse)
            {
                // Blanks both token settings; GetAuthorizedClient requests a new token whenever
                // either token on the loaded configuration is empty.
                EvnoTroConfiguration.Set("AccesToken", "");
                EvnoTroConfiguration.Set("RefreshToken", "");
                UI.DisplayAndLogException(wse);
            }

            // Reached only after a WebServiceException; any other exception is thrown straight out
            // of Execute, because the method is not async.
            return Task.FromResult(ExitCode.CommandError);
        }
        /// <summary>
        /// Processes every booking independently: a booking without a usable customer is skipped,
        /// and any exception is logged with its id, booker and dates before the loop moves on.
        /// </summary>
        private void SyncEvvirenBookings(IEnumerable<BookingQueryResponse> bookings, CommonCmd commonCmd, EvvirenSync.EvvirenSynchronizer evvirenSynchronizer)
        {
            foreach (var booking in bookings)
            {
                try
                {

                    var bookedCustomer = commonCmd.QueryCustomer(booking);
                    if (bookedCustomer == null)
                    {
                        continue; // continue with the next booking
                    }

                    SyncEvvirenBooking(evvirenSynchronizer, commonCmd, booking, bookedCustomer);
                }
                catch (Exception e)
                {
                    UI.DisplayAndLogException(e, $"Error occurs in booking of bookingId {booking.Id} booked by {booking.BookedBy} for time from: {booking.From.ToString("yyyy-MM-dd")} to: {booking.To.ToString("yyyy-MM-dd")}", true);
                }
            }
        }
        /// <summary>
        /// Groups bookings by customer and keeps those whose end time plus TimeAfter is still later
        /// than the current West European time, ordered by end time and capped at 99 per customer.
        /// For example, with TimeAfter of 2 hours, a booking that ended 1 hour ago is kept and one
        /// that ended 3 hours ago is dropped.
        /// </summary>
        private List<AptusBooking> GetAptusExportsList(IEnumerable<BookingQueryResponse> bookings, CommonCmd commonCmd, AptusExport _aptusExporte)
        {
            List<AptusBooking> aptusExports = new List<AptusBooking>();

            var time = DateTime.UtcNow;
            TimeZoneInfo timeZone = TimeZoneInfo.FindSystemTimeZoneById("W. Europe Standard Time");
            var company = bookings.FirstOrDefault()?.Company;
            if (!string.IsNullOrEmpty(company?.CountryId))
            {
                timeZone = TimeZoneInfo.FindSystemTimeZoneById("W. Europe Standard Time");
            }
            
            // Current UTC is converted to local wall-clock time so it can be compared with the
            // booking To values.
            time = TimeZoneInfo.ConvertTimeFromUtc(time, timeZone);

            foreach (var customerBookings in bookings.GroupBy(x => x.Customer.Id)
                .Select(p => p.Where(x => x.To + _aptusExporte.EvnoTroConfig.TimeAfter > time)
                .OrderBy(x => x.To)
                .Take(99)))
            {
                // A customer whose bookings were all filtered out leaves an empty group, which is
                // skipped without querying the API.
                if (customerBookings.Count() == 0)
                    continue;

                // The customer is fetched once per group, from its first booking, and reused for
                // every booking of that customer.
                var bookedCustomer = commonCmd.QueryCustomer(customerBookings.First());
                if (bookedCustomer == null)
                {
                    continue; // continue with the next booking
                }

                List<AptusBooking> exports = new List<AptusBooking>();
                foreach (var booking in customerBookings)
                {
                    // Each booking is wrapped on its own, so a failure drops only that booking's
                    // rows while the rest of the customer's bookings still export.
                    try
                    {
                        exports.AddRange(AptusExports(_aptusExporte, commonCmd, booking, bookedCustomer));
                    }
                    catch (Exception e)
                    {
                        UI.DisplayAndLogException(e, $"Error occurs in booking of bookingId {booking.Id} " +
                            $"booked by {booking.BookedBy} for time " +
                            $"from: {booking.From.ToString("yyyy-MM-dd")} " +
                            $"to: {booking.To.ToString("yyyy-MM-dd")}", true);
                    }
                }
                aptusExports.AddRange(exports);
            }

            return aptusExports;
        }
        /// <summary>
        /// Same selection as the Aptus list, but only the two soonest-ending bookings per customer
        /// are kept. For example, with valid end times of 10:00, 12:00 and 15:00, only the 10:00
        /// and 12:00 bookings are converted.
        /// </summary>
        private List<RcoBooking> GetRCOExportsList(IEnumerable<BookingQueryResponse> bookings, CommonCmd commonCmd, RCOExport _rcoExporte)
        {
            List<RcoBooking> rcoExports = new List<RcoBooking>();

            var time = DateTime.UtcNow;
            TimeZoneInfo timeZone = TimeZoneInfo.FindSystemTimeZoneById("W. Europe Standard Time");
            var company = bookings.FirstOrDefault()?.Company;
            if (!string.IsNullOrEmpty(company?.CountryId))
            {
                timeZone = TimeZoneInfo.FindSystemTimeZoneById("W. Europe Standard Time");
            }

            time = TimeZoneInfo.ConvertTimeFromUtc(time, timeZone);

            foreach (var customerBookings in bookings.GroupBy(x => x.Customer.Id)
                .Select(p => p.Where(x => x.To + _rcoExporte.EvnoTroConfig.TimeAfter > time)
                .OrderBy(x => x.To)
                .Take(2)))
            {
                if (customerBookings.Count() == 0)
                {
                    continue;
                }

                var bookedCustomer = commonCmd.QueryCustomer(customerBookings.First());
                if (bookedCustomer == null)
                {
                    continue; // continue with the next booking
                }

                List<RcoBooking> exports = new List<RcoBooking>();
                foreach (var booking in customerBookings)
                {
                    try
                    {
                        exports.AddRange(RCOExports(_rcoExporte, commonCmd, booking, bookedCustomer));
                    }
                    catch (Exception e)
                    {
                        UI.DisplayAndLogException(e, $"Error occurs in booking of bookingId {booking.Id} booked by {booking.BookedBy} for time from: {booking.From.ToString("yyyy-MM-dd")} to: {booking.To.ToString("yyyy-MM-dd")}", true);
                    }
                }
                rcoExports.AddRange(exports);
            }

            return rcoExports;
        }
        /// <summary>
        /// If either token is missing, fetches a new pair, stores it on the configuration object
        /// and saves it under the CompanyId key path. It then builds the client with both tokens.
        /// </summary>
        private JsonServiceClient GetAuthorizedClient(Model.EvnoTroConfig evnoTroConfig)
        {
            if (string.IsNullOrEmpty(evnoTroConfig.RefreshToken) || string.IsNullOrEmpty(evnoTroConfig.AccesToken))
            {
                var evnoTroConfiguration = new EvnoTroConfiguration();
                evnoTroConfiguration.SetKeyPath(evnoTroConfig.CompanyId.ToString());
                var token = GetToken(evnoTroConfig);
                evnoTroConfig.AccesToken = token.AccesToken;
                evnoTroConfig.RefreshToken = token.RefreshToken;
                evnoTroConfiguration.Set("AccesToken", token.AccesToken);
                evnoTroConfiguration.Set("RefreshToken", token.RefreshToken);
            }

            var authClient = GetClient(evnoTroConfig.ApiEndPoint);
            // Every request carries the base URI, the API key and Swedish as the language header.
            authClient.AddHeader("baseUri", evnoTroConfig.ApiEndPoint);
            authClient.AddHeader("x-api-key", evnoTroConfig.ApiKey.ToString());
            authClient.AddHeader("x-language", "sv");
            authClient.BearerToken = evnoTroConfig.AccesToken;
            authClient.RefreshToken = evnoTroConfig.RefreshToken;
            return authClient;
        }
        /// <summary>
        /// Posts a form-encoded password grant to TokenEndpoint and waits synchronously for the
        /// reply. A body that cannot be parsed as TokenResponse becomes an
        /// UnauthorizedAccessException that includes the raw response text.
        /// </summary>
        private TokenResponse GetToken(Model.EvnoTroConfig evnoTroConfig)
        {
            using var client = new HttpClient();
            Dictionary<string, string> body = new Dictionary<string, string>();
            body.Add("Content-Type", "application/x-www-form-urlencoded");
            body.Add("grant_type", "password");
            body.Add("client_id", evnoTroConfig.ClientId);
            body.Add("username", evnoTroConfig.Username);
            body.Add("password", evnoTroConfig.Password);
            using (var response = client.PostAsync(evnoTroConfig.TokenEndpoint, new FormUrlEncodedContent(body)).Result)
            {
                var res = response.Content.ReadAsStringAsync().Result;

                try
                {
                    return res.FromJson<TokenResponse>();
                }
                catch
                {
                    throw new UnauthorizedAccessException($"Unauthorized: {res}");
                }
            }
        }

        /// <summary>
        /// Fetches the booking's resources and lets the exporter build its Aptus rows; a single
        /// booking may yield several rows.
        /// </summary>
        private List<AptusBooking> AptusExports(AptusExport aptusExporte, CommonCmd commonCmd, BookingQueryResponse booking, CustomerQueryResponse bookedCustomer)
        {
            var bookings = new List<AptusBooking>();

            var resources = commonCmd.QueryResource(booking);
            bookings.AddRange(aptusExporte.GetAptusBooking(booking, bookedCustomer, resources));

            return bookings;
        }
        /// <summary>
        /// RCO counterpart of AptusExports: resources are queried per booking, and the exporter may
        /// return several rows for one booking.
        /// </summary>
        private List<RcoBooking> RCOExports(RCOExport rcoExporte, CommonCmd commonCmd, BookingQueryResponse booking, CustomerQueryResponse bookedCustomer)
        {
            var bookings = new List<RcoBooking>();
            var resources = commonCmd.QueryResource(booking);
            bookings.AddRange(rcoExporte.GetRcoBooking(booking, bookedCustomer, resources));
            return bookings;
        }
        /// <summary>
        /// Adds or updates the person and card for every booking with a real customer. The
        /// reservation is sent only while the booking end has not yet passed, measured against
        /// local DateTime.Now.
        /// </summary>
        private void SyncEvvirenBooking(EvvirenSync.EvvirenSynchronizer evvirenSynchronizer, CommonCmd commonCmd, BookingQueryResponse booking, CustomerQueryResponse bookedCustomer)
        {
            if (booking.Customer.Id != Guid.Empty)
            {

                var (personId, evvirenCustomerNumber) = evvirenSynchronizer.AddUpdatePersonAndCard(bookedCustomer, booking);
                if (booking.To >= DateTime.Now)
                {
                    var resources = commonCmd.QueryResource(booking);
                    evvirenSynchronizer.AddUpdateReservation(personId, evvirenCustomerNumber, booking, resources);
                }
            }
            else
            {
                UI.DisplayAndLogWarning("Booked on 'No customer selected', skipping booking with id {0}, booked by {1}", booking.Id, booking.BookedBy);
            }

        }
    }
}
