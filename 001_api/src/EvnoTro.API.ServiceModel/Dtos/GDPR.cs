/*
 * Five plain response shapes for exporting what is stored about one customer: bookings, comments,
 * profile fields, sent messages and newsletter deliveries. None of them has behaviour.
 * GDPRCustomerQueryResponse holds lists of four of them and a single GDPRCustomerInfoResponse, so
 * a handler fills these objects and they are serialized together. Every property is virtual and
 * auto-implemented, so any value left unset keeps its type's default.
 */
using System;
using EvnoTro.API.ServiceModel.Dtos.Admin;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// One booking row for the customer. CompanyId and CustomerId tie it to both the owning company
    /// and the person, while Id is the booking's own integer key.
    /// </summary>
    public class GDPRCustomerBookingsResponse
    {
        public virtual Guid CompanyId { get; set; }
        public virtual int Id { get; set; }
        public virtual Guid CustomerId { get; set; }
        public virtual int ServiceId { get; set; }
        public virtual int StatusId { get; set; }
        /// <summary>
        /// From and To are non-nullable, so a row built without them carries DateTime.MinValue
        /// rather than an absent value.
        /// </summary>
        public virtual DateTime From { get; set; }
        public virtual DateTime To { get; set; }
        /// <summary>
        /// Nullable, so it stays null when no unbooking time has been set; UnbookedComments is a
        /// separate string that nothing here ties to it.
        /// </summary>
        public virtual DateTime? UnbookedOn { get; set; }
        public virtual string UnbookedComments { get; set; }
        public virtual string BookedComments { get; set; }
        public virtual string BookedBy { get; set; }
        public virtual string Comments { get; set; }
        /// <summary>
        /// There are ten numbered free-text slots and ten nullable numeric slots, and no meaning is
        /// attached to any slot here. A null number means no value was stored, which is different
        /// from 0.
        /// </summary>
        public virtual string TextField1 { get; set; }
        public virtual string TextField2 { get; set; }
        public virtual string TextField3 { get; set; }
        public virtual string TextField4 { get; set; }
        public virtual string TextField5 { get; set; }
        public virtual string TextField6 { get; set; }
        public virtual string TextField7 { get; set; }
        public virtual string TextField8 { get; set; }
        public virtual string TextField9 { get; set; }
        public virtual string TextField10 { get; set; }
        public virtual double? NumberField1 { get; set; }
        public virtual double? NumberField2 { get; set; }
        public virtual double? NumberField3 { get; set; }
        public virtual double? NumberField4 { get; set; }
        public virtual double? NumberField5 { get; set; }
        public virtual double? NumberField6 { get; set; }
        public virtual double? NumberField7 { get; set; }
        public virtual double? NumberField8 { get; set; }
        public virtual double? NumberField9 { get; set; }
        public virtual double? NumberField10 { get; set; }
        /// <summary>
        /// These are named UpdatedDate and CreatedDate here but Updated and Created on the other
        /// shapes, so code that copies values between them by name must handle this class
        /// separately.
        /// </summary>
        public virtual DateTime UpdatedDate { get; set; }
        public virtual DateTime CreatedDate { get; set; }
        public virtual string CommentsToCustomer { get; set; }
    }

    /// <summary>
    /// A stored comment about the customer. ImageUrl is typed Uri rather than string and is null
    /// when unset.
    /// </summary>
    public class GDPRCustomerCommentsResponse
    {
        public virtual Guid CompanyId { get; set; }
        public virtual int Id { get; set; }
        public virtual Guid CustomerId { get; set; }
        public virtual string Comments { get; set; }
        public virtual DateTime Updated { get; set; }
        public virtual DateTime Created { get; set; }
        public virtual Uri ImageUrl { get; set; }
    }

    /// <summary>
    /// The customer's own record: contact details, the same ten text and ten number slots as
    /// bookings, and timestamps. Active is a non-nullable bool, so it reads false unless it is set.
    /// </summary>
    public class GDPRCustomerInfoResponse
    {
        public virtual Guid UserId { get; set; }
        public virtual string Firstname { get; set; }
        public virtual string Lastname { get; set; }
        public virtual string Phone { get; set; }
        public virtual string Email { get; set; }
        public virtual bool Active { get; set; }
        public virtual string FacebookUsername { get; set; }
        public virtual string TextField1 { get; set; }
        public virtual string TextField2 { get; set; }
        public virtual string TextField3 { get; set; }
        public virtual string TextField4 { get; set; }
        public virtual string TextField5 { get; set; }
        public virtual string TextField6 { get; set; }
        public virtual string TextField7 { get; set; }
        public virtual string TextField8 { get; set; }
        public virtual string TextField9 { get; set; }
        public virtual string TextField10 { get; set; }
        public virtual double? NumberField1 { get; set; }
        public virtual double? NumberField2 { get; set; }
        public virtual double? NumberField3 { get; set; }
        public virtual double? NumberField4 { get; set; }
        public virtual double? NumberField5 { get; set; }
        public virtual double? NumberField6 { get; set; }
        public virtual double? NumberField7 { get; set; }
        public virtual double? NumberField8 { get; set; }
        public virtual double? NumberField9 { get; set; }
        public virtual double? NumberField10 { get; set; }
        public virtual DateTime Updated { get; set; }
        public virtual DateTime Created { get; set; }
    }

    /// <summary>
    /// A message logged for the customer. BookingId is nullable, so an entry need not point at a
    /// booking. Sent and SentDate are separate fields with nothing here keeping them consistent.
    /// SendMethodId is a plain int.
    /// </summary>
    public class GDPRCustomerMessageLogResponse
    {
        public virtual Guid CompanyId { get; set; }
        public virtual int Id { get; set; }
        public virtual int? BookingId { get; set; }
        public virtual string Receiver { get; set; }
        public virtual string Sender { get; set; }
        public virtual string MessageTitle { get; set; }
        public virtual string MessageBody { get; set; }
        public virtual string CreatedBy { get; set; }
        public virtual DateTime Created { get; set; }
        public virtual bool Sent { get; set; }
        public virtual DateTime? SentDate { get; set; }
        public virtual int SendMethodId { get; set; }
    }

    /// <summary>
    /// Newsletter delivery entry. NewslettersId is nullable, so an entry can exist without a linked
    /// newsletter. Unlike the message log, it carries no sent date or send method.
    /// </summary>
    public class GDPRCustomerNewsletterLogResponse
    {
        public virtual Guid CompanyId { get; set; }
        public virtual int Id { get; set; }
        public virtual int? NewslettersId { get; set; }
        public virtual string Receiver { get; set; }
        public virtual string Sender { get; set; }
        public virtual string MessageTitle { get; set; }
        public virtual string MessageBody { get; set; }
        public virtual bool Sent { get; set; }
        public virtual DateTime Created { get; set; }
    }
}
