/*
 * Defines the POST /bookinglog request, which adds one event entry to a booking's log. It
 * implements ICompany, and it documents separate 401 and 403 responses in the API metadata.
 */
using System;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
  [Route("/bookinglog", "POST")]
  [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
  [ApiResponse(Description = "You have too low privilegies to call this service", StatusCode = 403)]
  public class CreateBookingLogItem : ICompany
  {
    [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
    public virtual Guid? CompanyId { get; set; }

    [ApiMember(Description = "The booking id", IsRequired = true)]
    public virtual int BookingId { get; set; }

    [ApiMember(Description = "The type of event", IsRequired = true)]
    public virtual int EventType { get; set; }

    [ApiMember(Description = "Comments that could be added to the event log item", IsRequired = true)]
    public virtual string Comments { get; set; }

    [ApiMember(Description = "Then date when the event occured, leave blank if current datetime", IsRequired = true)]
    public virtual DateTime? Created { get; set; }

  }
}
