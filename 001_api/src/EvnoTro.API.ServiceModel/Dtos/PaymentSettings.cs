/*
 * Contracts for a company's payment configuration and for Payson checkout versions 1 and 2.
 * PaymentSettingsQuery returns PaymentSettingsQueryResponse, whose two option lists pair with the
 * Include flags on the query, and PaysonApiSettingsQuery returns one company's provider
 * credentials. In version 2, PaysonCheckoutv2CreateCheckout returns a PaysonCheckoutResponse. Its
 * Guid Id is the value that PaysonCheckoutv2GetCheckout takes in its path and that
 * PaysonCheckout2IPNCallBack carries as checkout. The version-1 callback and status update
 * identify a payment by BookingId and Token instead. Every request here implements ICompany.
 */
using System;
using System.Collections.Generic;
using EvnoTro.API.ServiceModel.Interfaces;
using PaysonIntegrationCO2.Models.Enums;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// Item type of PaymentSettingsQueryResponse.PaymentProviderOptions, describing one provider
    /// that a company can choose.
    /// </summary>
    public class PaymentProviderOptionsResponse
    {
        [ApiMember(Description = "The payment provider id")]
        public virtual int Id { get; set; }
        [ApiMember(Description = "The payment provider name")]
        public virtual string Name { get; set; }
        [ApiMember(Description = "The payment provider description")]
        public virtual string Description { get; set; }

    }

    /// <summary>
    /// IReturn&lt;PaymentSettingsQueryResponse&gt; fixes the response type for typed ServiceStack
    /// clients. Both Include flags are non-nullable bools, so leaving one out means false.
    /// </summary>
    [Route("/payment/settings", "GET")]
    public class PaymentSettingsQuery : IReturn<PaymentSettingsQueryResponse>, ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the admin payment options to select from")]
        public virtual bool IncludeAdminPaymentOptions { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the payment provider options to select from")]
        public virtual bool IncludePaymentProviderOptions { get; set; }

    }

    public class PaymentSettingsQueryResponse
    {
        /// <summary>
        /// Creates both option lists up front, so unless they are replaced they serialize as empty
        /// arrays rather than null when the query did not ask for them.
        /// </summary>
        public PaymentSettingsQueryResponse()
        {
            AdminPaymentOptions = new List<AdminPaymentOptionsResponse>();
            PaymentProviderOptions = new List<PaymentProviderOptionsResponse>();
        }

        [ApiMember(Description = "The company id")]
        public virtual Guid CompanyId { get; set; }

        [ApiMember(Description = "The payment is enabled")]
        public virtual bool Enabled { get; set; }

        /// <summary>
        /// Declared as int, so the fee can only hold whole numbers.
        /// </summary>
        [ApiMember(Description = "If there should be any fee added when customer selected invoice payment method")]
        public virtual int InvoiceFee { get; set; }

        [ApiMember(Description = "If allow credit card payment")]
        public virtual bool AllowCreditCardPayment { get; set; }

        [ApiMember(Description = "If allow invoice payment")]
        public virtual bool AllowInvoicePayment { get; set; }

        [ApiMember(Description = "If allow bank payment")]
        public virtual bool AllowBankPayment { get; set; }

        [ApiMember(Description = "Automatically refund customer on canceled booking")]
        public virtual bool RefundOnCancelBooking { get; set; }

        /// <summary>
        /// Nullable, so null means no default option has been chosen for admin-created bookings.
        /// </summary>
        [ApiMember(Description = "The default option when admin creates a new booking" )]
        public virtual int? DefaultPaymentOptionId { get; set; }

        /// <summary>
        /// Non-nullable, so it reads 0 until it is set. When PaymentProviderOptions is included, it
        /// lists the providers this id is chosen from.
        /// </summary>
        [ApiMember(Description = "What payment provider to use")]
        public virtual int PaymentProviderId { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the admin payment options to select from", ParameterType = "query")]
        public virtual List<AdminPaymentOptionsResponse> AdminPaymentOptions { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the payment provider options to select from", ParameterType = "query")]
        public virtual List<PaymentProviderOptionsResponse> PaymentProviderOptions { get; set; }
    }
    
    /// <summary>
    /// Returns one company's provider credentials and receiver details, selected through CompanyId.
    /// </summary>
    [Route("/payment/payson/apisettings", "GET")]
    public class PaysonApiSettingsQuery : IReturn<PaysonApiSettingsQueryResponse>, ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
    }

    public class PaysonApiSettingsQueryResponse
    {
        [ApiMember(Description = "The company id")]
        public virtual Guid CompanyId { get; set; }

        [ApiMember(Description = "The payson security user id")]
        public virtual string SecurityUserId { get; set; }

        [ApiMember(Description = "The payson security user password")]
        public virtual string SecurityPassword { get; set; }

        [ApiMember(Description = "The payson receiver email")]
        public virtual string ReceiverEmail { get; set; }

        [ApiMember(Description = "The payson receiver firstname")]
        public virtual string ReceiverFirstname { get; set; }

        [ApiMember(Description = "The payson receiver lastname")]
        public virtual string ReceiverLastname { get; set; }
    }

    /// <summary>
    /// POST target for version-1 payment notifications. BookingId and Token together tie a
    /// notification to a booking and its payment. PaysonCheckout1UpdateStatus has the same three
    /// fields but is reached by PUT on its own route.
    /// </summary>
    [Route("/payment/payson/v1/ipncallback", "POST")]
    public class PaysonCheckout1IPNCallBack : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The booking id.")]
        public virtual int BookingId { get; set; }

        [ApiMember(Description = "The payment token.")]
        public virtual string Token { get; set; }
    }

    [Route("/payment/payson/v1/updatestatus", "PUT")]
    public class PaysonCheckout1UpdateStatus : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The booking id.")]
        public virtual int BookingId { get; set; }

        [ApiMember(Description = "The payment token.")]
        public virtual string Token { get; set; }
    }

    /// <summary>
    /// Version-2 counterpart of the v1 callback. It identifies the payment by the checkout Guid
    /// instead of a string token.
    /// </summary>
    [Route("/payment/payson/v2/ipncallback", "POST")]
    public class PaysonCheckout2IPNCallBack : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The booking id.")]
        public virtual int BookingId { get; set; }

        [ApiMember(Description = "The checkout id.")] 
        public virtual Guid checkout { get; set; }
    }

    /// <summary>
    /// Returned by both the v2 create and the v2 get requests. Status uses the CheckoutStatus enum
    /// from the PaysonIntegrationCO2 library.
    /// </summary>
    public class PaysonCheckoutResponse
    {
        [ApiMember(Description = "The checkout id")]
        public virtual Guid Id { get; set; }

        [ApiMember(Description = "The code snippet to for checkout module")]
        public virtual string Snippet { get; set; }

        [ApiMember(Description = "The checkout status")]
        public virtual CheckoutStatus Status { get; set; }
    }

    /// <summary>
    /// Creates a v2 checkout for one booking. Later calls pass the Id of the returned
    /// PaysonCheckoutResponse to PaysonCheckoutv2GetCheckout.
    /// </summary>
    [Route("/payment/payson/v2/checkout", "POST")]
    public class PaysonCheckoutv2CreateCheckout : IReturn<PaysonCheckoutResponse>, ICompany
    {
        [ApiMember(
         Description = "The company id.",
         IsRequired = true)]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(
         Description = "The booking id.",
         IsRequired = true)]
        public virtual int BookingId { get; set; }

        /// <summary>
        /// Uri is a reference type, so a URL that is left unset stays null.
        /// </summary>
        [ApiMember(
         Description = "Optional to set the checkout url. This url will be redirected to if payment is interupted for some reason.")]
        public virtual Uri CheckoutUrl { get; set; }

        [ApiMember(
         Description = "Optional to set your own confirmation url after payment completed.")]
        public virtual Uri ConfirmationUrl { get; set; }

        [ApiMember(
         Description = "The payment origin id. HomePage = 0, Embedded = 1, Admin = 2, Apps = 3",
         IsRequired = true
     )]
        public virtual Enums.PaymentOrigin PaymentOrigin { get; set; }

        [ApiMember(
         Description = "If you want to have another language (sv, fi, dk, no, en) than the default language in system settings, specify it here. Leave empty if default language should be used.",
         IsRequired = true)]
        public virtual string Language { get; set; }
    }

    /// <summary>
    /// Reads back an existing v2 checkout. The {id} route segment binds to Id and has to parse as a
    /// Guid.
    /// </summary>
    [Route("/payment/payson/v2/checkout/{id}", "GET")]
    public class PaysonCheckoutv2GetCheckout : IReturn<PaysonCheckoutResponse>, ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(
         Description = "The checkout id.",
         IsRequired = true,
         ParameterType = "path")]
        public virtual Guid Id { get; set; }
    }
}
