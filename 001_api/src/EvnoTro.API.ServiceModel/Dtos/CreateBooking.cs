/*
 * Defines the POST /bookings request. It says who is booked (by existing customer id, by customer
 * details, or by neither), for which service and resources, how many spots per price category, and
 * the From/To interval that IInterval exposes. Separate nullable switches control the confirmation
 * and reminder messages. A payment option and two custom-field lists travel with the booking, and
 * an admin-only flag allows booking outside the service schedules. The constructor starts every
 * collection empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvnoTro.API.ServiceModel.Dtos;
using EvnoTro.API.ServiceModel.Enums;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
  [Route("/bookings", "POST")]
  [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
  public class CreateBooking : IInterval
  {
    public CreateBooking()
    {
      // All four collections start empty so that a client omitting them sends no nulls. Quantities
      // is an empty array, so the count of price categories is 0 until the client adds entries.
      Resources = new List<ResourceToBook>();
      Quantities = new QuantityToBook[0];
      CustomFields = new List<AddCustomField>();
      CustomerCustomFields = new List<AddCustomField>();
    }

    public virtual Guid? CompanyId { get; set; }

    [ApiMember(Description = "If you want to book on an existing customer instead of CustomerToBook info set the CustomerId here. Set Empty Guid (00000000-0000-0000-0000-000000000000) if you want to book without any customer, this is only allowed by admin. The customer id is shown in the customer list named as id. When booking as customer (no admin) leave this field blank.")]
    public virtual Guid? CustomerId { get; set; }

    [ApiMember(Description = "If you want to book with customer information instead of the Customer Id send the customer information here. Note: If customer profile already exists with the same email the information will not be changed, instead the provided information will be added as BookingsComments if it differs from the ordinairy profile. ")]
    public virtual CustomerToBook Customer { get; set; }

    /// <summary>
    /// Nullable, so a booking can be sent without naming a service.
    /// </summary>
    public virtual int? ServiceId { get; set; }

    [ApiMember(Description = "If you want to add comments to a booking you can add them here, this comments are never shared with the customer")]
    public virtual string BookedComments { get; set; }
    [ApiMember(Description = "If you want to add comments to the booking that is sent to the customer, you can add them here. Comments will be sent in the booking confirmation")]
    public virtual string CommentsToCustomer { get; set; }

    public virtual List<ResourceToBook> Resources { get; set; }
    [ApiMember(Description = "Set the number of spots you want to book. You add number of spots per price category. Multiple spots require that the service has GroupBooking enabled. Default is one spot.")]
    public virtual QuantityToBook[] Quantities { get; set; }

    /// <summary>
    /// Each message switch is nullable so that null (not chosen) differs from false (explicitly
    /// off).
    /// </summary>
    public virtual bool? SendEmailReminder { get; set; }
    public virtual bool? SendSmsReminder { get; set; }
    public virtual bool? SendSmsConfirmation { get; set; }
    [ApiMember(Description = "Only admins are allowed to not send an email confirmation. Default is true")]
    public virtual bool? SendEmailConfirmation { get; set; }

    /// <summary>
    /// From and To fill the IInterval contract. They are non-nullable DateTime, so omitting them
    /// yields DateTime.MinValue rather than null.
    /// </summary>
    public virtual DateTime From { get; set; }
    public virtual DateTime To { get; set; }

    [ApiMember(Description = "If payment is enabled and you're an administrator, optional to choose payment option, if empty then the default settings will be used. Following payment options exists. DefaultSetting = 0, BookWithoutPayment = 1 (will be direcyly booked without payment), BookWithPaymentMessageToCustomer = 2 (will set status AwaitingPayment and send payment instructions to customer), BookWithManualPayment = 3 (Will set status AwaitingPaymentNoTimeLimit and Admin will need to manually mark the booking as payed when recieved payment).")]
    public virtual PaymentOptions PaymentOption { get; set; }

    [ApiMember(Description = "If Custom Fields are added to the booking, here you will send the id and the value for each custom field to be saved")]
    public virtual List<AddCustomField> CustomFields { get; set; }

    [ApiMember(Description = "If Custom Fields are added to the customer, here you will send the id and the value for each custom field to be updated")]
    public virtual List<AddCustomField> CustomerCustomFields { get; set; }

    [ApiMember(Description = "If want to allow to book outside the service schedules. This means you can book a time after the schedule opening hours as long as the resource are available. This is only allowed by administrators")]
    public virtual bool AllowBookingOutsideSchedules { get; set; }

  }
}
