/*
 * Declares the OrmLite table classes for the program's scheduling, homepage, invoicing, licensing,
 * messaging and payment data. Each class maps to a table and each stored property to a column:
 * [Required] makes the column non-nullable, and [Ignore] keeps a property in memory only, so code
 * that loads or saves these rows must fill or persist such properties itself. Rows are linked
 * through plain key columns such as InvoiceId, DateScheduleId and LicenseTypeId, and many rows
 * carry a CompanyId Guid that scopes them to one company. The only logic is in two constructors,
 * which start list properties empty.
 */
using System;
using System.Collections.Generic;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
    /// <summary>
    /// One dated interval of a date schedule, linked to its schedule through DateScheduleId. From
    /// and To satisfy IInterval. Nothing in this class checks that From comes before To, so code
    /// that writes these rows must keep that ordering itself.
    /// </summary>
    public class DateScheduleDate : BaseModel, IInterval
    {
        [Required]
        public virtual Guid CompanyId { get; set; }
        /// <summary>
        /// OrmLite takes a property named Id as the primary key by convention, so no attribute is
        /// needed to make it the key.
        /// </summary>
        public virtual int Id { get; set; }
        [Required]
        public virtual int DateScheduleId { get; set; }
        [Required] // Example : 2018-06-01 00:00:00
        public virtual DateTime From { get; set; }
        [Required] // Example : 2018-06-01 00:00:00
        public virtual DateTime To { get; set; }
        [Required]
        public virtual DateTime UpdatedDate { get; set; }
        [Required]
        public virtual DateTime CreatedDate { get; set; }
    }


    /// <summary>
    /// A link row that pairs one date schedule with one resource inside a company. A schedule tied
    /// to three resources is therefore stored as three rows that share the same DateScheduleId.
    /// </summary>
    public class DateScheduleResourceRelation : BaseModel
    {
        [Required]
        public virtual Guid CompanyId { get; set; }
        [Required]
        public virtual int DateScheduleId { get; set; }
        [Required]
        public virtual int ResourceId { get; set; }
        public virtual int Id { get; set; }
    }

    /// <summary>
    /// Has no CompanyId column, so every company shares each template. Type is a bare int whose
    /// meaning is not defined in this class. NewsletterTemplate points here through
    /// EmailTemplateId.
    /// </summary>
    public class EmailTemplate : BaseModel
    {
        public virtual int Id { get; set; }

        [Required]
        public virtual string Name { get; set; }

        [Required]
        public virtual string Description { get; set; }

        [Required]
        public virtual string Body { get; set; }

        [Required]
        public virtual int Type { get; set; }
    }

    /// <summary>
    /// A shared lookup row, not scoped to a company. It gives the text for a Code, and Group lets
    /// callers fetch related codes together.
    /// </summary>
    public class FieldTranslation : BaseModel
    {
        public virtual int Id { get; set; }

        [Required]
        public virtual string Code { get; set; }
       
        [Required]
        public virtual string Name { get; set; }
        
        [Required]
        public virtual string Description { get; set; }
        
        [Required]
        public virtual string Group { get; set; }
    }

    /// <summary>
    /// Holds a singular and a plural wording of the same text. Picking between them from a count is
    /// left to the caller.
    /// </summary>
    public class FreeSpotTexts : BaseModel
    {
        [Required]
        public virtual int Id { get; set; }

        [Required]
        public virtual string TextSingular { get; set; }

        [Required]
        public virtual string TextPlural { get; set; }
    }

    /// <summary>
    /// Only ImageUrl is required. Title and Description have no [Required], so their columns accept
    /// null, and display code must allow for missing values.
    /// </summary>
    public class HomepageImage : BaseModel
    {
        [Required]
        public virtual Guid CompanyId { get; set; }

        public virtual int Id { get; set; }

        public virtual string Title { get; set; }

        public virtual string Description { get; set; }

        [Required]
        public virtual string ImageUrl { get; set; }
    }

    /// <summary>
    /// Holds seven menu entries, each stored as a label plus a Hidden flag. The row is keyed by a
    /// Guid Id rather than carrying a CompanyId column. A new menu entry needs both a text column
    /// and a bool column so that it matches the others.
    /// </summary>
    public class HomepageMenu : BaseModel
    {
        [Required]
        public virtual Guid Id { get; set; }
        
        [Required]
        public virtual string HomeText { get; set; }

        [Required]
        public virtual bool HomeHidden { get; set; }

        [Required]
        public virtual string ServicesText { get; set; }

        [Required]
        public virtual bool ServicesHidden { get; set; }

        [Required]
        public virtual string BookTimeText { get; set; }

        [Required]
        public virtual bool BookTimeHidden { get; set; }

        [Required]
        public virtual string AboutUsText { get; set; }

        [Required]
        public virtual bool AboutUsHidden { get; set; }

        [Required]
        public virtual string ContactUsText { get; set; }

        [Required]
        public virtual bool ContactUsHidden { get; set; }

        [Required]
        public virtual string MyBookingsText { get; set; }

        [Required]
        public virtual bool MyBookingsHidden { get; set; }

        [Required]
        public virtual string CalendarText { get; set; }

        [Required]
        public virtual bool CalendarHidden { get; set; }        
    }

    /// <summary>
    /// The invoice header. The customer details (CompanyName, street, city and so on) are columns
    /// on this row itself rather than a reference to another table. The lines live in the
    /// InvoiceLine table, linked by InvoiceId.
    /// </summary>
    public class Invoice : BaseModel
    {
        /// <summary>
        /// An Invoice made with new starts with an empty line list, so callers can add lines
        /// without a null check first.
        /// </summary>
        public Invoice()
        {
            InvoiceLines = new List<InvoiceLine>();
        }

        [Required]
        public virtual Guid CompanyId { get; set; }
       
        public virtual int Id { get; set; }

        /// <summary>
        /// A plain int column. Unlike CurrencyId, it has no [References] attribute, so OrmLite adds
        /// no foreign key constraint for it when creating the table.
        /// </summary>
        [Required]
        public virtual int StatusId { get; set; }

        [Required]
        public virtual DateTime InvoiceDate { get; set; }
       
        /// <summary>
        /// The only nullable date in the invoice header. InvoiceDate and both period bounds are
        /// required.
        /// </summary>
        public virtual DateTime? DueDate { get; set; }
        
        /// <summary>
        /// PeriodFrom and PeriodTo cover the whole invoice. Each InvoiceLine has its own PeriodFrom
        /// and PeriodTo, which are stored separately and are not derived from these.
        /// </summary>
        [Required]
        public virtual DateTime PeriodFrom { get; set; }
        
        [Required]
        public virtual DateTime PeriodTo { get; set; }
        
        /// <summary>
        /// Gets or sets the total amount without vat for the invoice
        /// (Use only to admin tries to create adjoustmentinvoice)
        /// </summary>
        [Required]
        public virtual double TotalAmount { get; set; }

        /// <summary>
        /// Gets or sets amount for the rounding done
        /// (Use only to admin tries to create adjoustmentinvoice)
        /// </summary>
        [Required]
        public virtual double Rounding { get; set; }
       
        /// <summary>
        /// Gets or sets the VAT amount for the invoice
        /// (Use only to admin tries to create adjoustmentinvoice)
        /// </summary>
        [Required]
        public virtual decimal VAT { get; set; }

        /// <summary>
        ///  Admin customer vatnr
        /// </summary>
        [Required]
        public virtual string VATRegistrationNo { get; set; }
        
        /// <summary>
        /// Admin registration number
        /// </summary>
        [Required]
        public virtual string RegistrationNumber { get; set; }

        /// <summary>
        /// Admin customer name
        /// </summary>
        [Required]
        public virtual string CompanyName { get; set; }
       
        /// <summary>
        /// Admin customer contact persone
        /// </summary>
        public virtual string ContactPerson { get; set; }
       
        /// <summary>
        /// Admin customer street 1
        /// </summary>
        public virtual string Street1 { get; set; }
     
        /// <summary>
        /// Admin customer street 2
        /// </summary>
        public virtual string Street2 { get; set; }
     
        /// <summary>
        /// Admin customer city
        /// </summary>
        public virtual string City { get; set; }
      
        /// <summary>
        /// Admin customer zip
        /// </summary>
        public virtual string Zip { get; set; }

        /// <summary>
        /// Admin customer country
        /// </summary>
        public virtual string Country { get; set; }

        /// <summary>
        /// Booking paymenttype for this invoice
        /// </summary>
        public virtual string PaymentMethod { get; set; }

        /// <summary>
        /// ViewedDate and ViewedBy are both nullable, so an invoice row can exist with neither
        /// value recorded.
        /// </summary>
        public virtual DateTime? ViewedDate { get; set; }
       
        public virtual string ViewedBy { get; set; }
        public virtual string Message { get; set; }
        /// <summary>
        /// Updated and Created are nullable on invoices, whereas DateScheduleDate requires its
        /// UpdatedDate and CreatedDate.
        /// </summary>
        public virtual DateTime? Updated { get; set; }
        public virtual DateTime? Created { get; set; }
        public virtual int? PromikBookInvoiceId { get; set; }

        /// <summary>
        /// This object sits next to the CurrencyId key column. CurrencyId is the one marked as
        /// referencing Currency, so when one of the two is set, the other has to be kept in step.
        /// </summary>
        public virtual Currency CurrencyInfo { get; set; }

        /// <summary>
        /// In OrmLite, [References(typeof(Currency))] marks this column as a foreign key to
        /// Currency's primary key when the table is created.
        /// </summary>
        [References(typeof(Currency))]
        public virtual string CurrencyId { get; set; }

        public virtual InvoiceStatus InvoiceStatus { get; set; }

        /// <summary>
        /// Because of [Ignore], OrmLite neither writes nor reads the lines together with the
        /// invoice. They must be saved and loaded as separate InvoiceLine rows that carry this
        /// invoice's Id as InvoiceId.
        /// </summary>
        [Ignore]
        public virtual List<InvoiceLine> InvoiceLines { get; set; }
    }


    /// <summary>
    /// One billed line of an invoice, linked back through InvoiceId. It also repeats the invoice's
    /// CompanyId.
    /// </summary>
    public class InvoiceLine : BaseModel
    {
        [Required]
        public virtual Guid CompanyId { get; set; }

        [Required]
        public virtual int InvoiceId { get; set; }
        
        [Required]
        public virtual int Id { get; set; }
        
        /// <summary>
        /// The start date for this specific invoice line
        /// </summary>
        [Required]
        public virtual DateTime PeriodFrom { get; set; }
        
        /// <summary>
        /// The end date for this specific invoice line
        /// </summary>
        [Required]
        public virtual DateTime PeriodTo { get; set; }
        
        /// <summary>
        /// ArticleNumber is nullable while ArticleName and ArticleDescription are required. A line
        /// can therefore describe an item that has no article number.
        /// </summary>
        public virtual int? ArticleNumber { get; set; }
        
        [Required]
        public virtual string ArticleName { get; set; }
        
        [Required]
        public virtual string ArticleDescription { get; set; }
       
        [Required]
        public virtual int Quantity { get; set; }
      
        [Required]
        public virtual double UnitPrice { get; set; }
      
        /// <summary>
        /// SubTotal is a stored column and is not computed in this class. Whatever formula fills it
        /// from Quantity, UnitPrice and Rebate has to be run again whenever any of those change.
        /// Rebate is a whole-number percentage, so a value such as 12.5 cannot be held, and this
        /// class does not check the 100 limit given in its summary.
        /// </summary>
        [Required]
        public virtual double SubTotal { get; set; }
      
        /// <summary>
        /// In procent. Max value 100.
        /// </summary>
        [Required]
        public virtual int Rebate { get; set; }
        
        public virtual DateTime? Updated { get; set; }
        
        public virtual DateTime? Created { get; set; }

    }

    /// <summary>
    /// The different statuses a Invoice is allowed to have
    /// </summary>
    public class InvoiceStatus : BaseModel
    {
        [Required]
        public virtual int Id { get; set; }

        [Required]
        public virtual string Name { get; set; }

        [Required]
        public virtual string Description { get; set; }
    }

    /// <summary>
    /// A company's license of one type for the span ValidFrom to ValidTo. Active is stored apart
    /// from the dates, and nothing here derives one from the other.
    /// </summary>
    public class License : BaseModel
    {
        [Required]
        public virtual Guid CompanyId { get; set; }

        public virtual int Id { get; set; }

        [Required]
        public virtual int TypeId { get; set; }

        /// <summary>
        /// This object sits next to the TypeId column and has no [References] attribute. Setting
        /// one of the two does not update the other.
        /// </summary>
        public virtual LicenseType Type { get; set; }

        [Required]
        public virtual DateTime ValidFrom { get; set; }

        [Required]
        public virtual DateTime ValidTo { get; set; }

        [Required]
        public virtual bool Active { get; set; }

        [Required]
        public virtual DateTime Updated { get; set; }

        [Required]
        public virtual DateTime Created { get; set; }
    }

    /// <summary>
    /// One feature row of an edition comparison. Each edition has a bool for whether it includes
    /// the feature and an optional value string. PlatinumEdition is a nullable bool without
    /// [Required], so its column can hold null, unlike the other edition flags.
    /// </summary>
    public class LicenseInformation : BaseModel
    {
        public virtual int Id { get; set; }

        [Required]
        public virtual string Name { get; set; }

        [Required]
        public virtual string Description { get; set; }
        
        public virtual Uri Url { get; set; }

        [Required]
        public virtual bool FreeEdition { get; set; }

        [Required]
        public virtual bool StandardEdition { get; set; }

        [Required]
        public virtual bool ProffesionalEdition { get; set; }

        public virtual string FreeEditionValue { get; set; }
        
        public virtual string StandardEditionValue { get; set; }

        public virtual string ProffesionalEditionValue { get; set; }

        [Required]
        public virtual bool ProffesionalPlusEdition { get; set; }

        public virtual string ProffesionalEditionPlusValue { get; set; }

        [Required]
        public virtual bool ProffesionalPlusPlusEdition { get; set; }

        public virtual string ProffesionalEditionPlusPlusValue { get; set; }

        public virtual bool? PlatinumEdition { get; set; }

        public virtual string PlatinumEditionValue { get; set; }

        /// <summary>
        /// Ignored, so the prices are not loaded with this row and have to be attached by the
        /// caller.
        /// </summary>
        [Ignore]
        public virtual IList<LicensePrice> Prices { get; set; }
    }

    /// <summary>
    /// The price of a license type in one country, located by LicenseTypeId and CountryId. Price is
    /// an int, so only whole amounts can be stored.
    /// </summary>
    public class LicensePrice : BaseModel
    {
        /// <summary>
        /// Country and MonthlyPayment are ignored. They exist only on objects in memory and are
        /// lost whenever the row is saved and read back.
        /// </summary>
        [Ignore]
        public virtual Country Country { get; set; }

        [Ignore]
        public virtual bool MonthlyPayment { get; set; }
        
        [Required]
        public virtual int LicenseTypeId { get; set; }

        [Required]
        public virtual string CountryId { get; set; }

        [Required]
        public virtual int Price { get; set; }
    }

    /// <summary>
    /// Only Name, Description and ExtraLicenseOption are stored. The item list, prices, notice days
    /// and NextLicenseOption are all ignored and must be filled in by whatever code builds the
    /// object.
    /// </summary>
    public class LicenseType : BaseModel
    {
        public virtual int Id { get; set; }

        [Required]
        public virtual string Name { get; set; }

        [Required]
        public virtual string Description { get; set; }

        [Required]
        public virtual bool ExtraLicenseOption { get; set; }

        [Ignore]
        public virtual IList<LicenseTypeItem> LicenseItems { get; set; }

        [Ignore]
        public virtual IList<LicensePrice> Prices { get; set; }

        [Ignore]
        public virtual int PeriodOfNoticeDays { get; set; }

        /// <summary>
        /// Refers to another LicenseType object in memory only. Since it is ignored, nothing stored
        /// records this link.
        /// </summary>
        [Ignore]
        public virtual LicenseType NextLicenseOption { get; set; }
    }

    /// <summary>
    /// A link row that says how many items (NumberOfItems) of one license item a license type
    /// includes. Name is ignored, so it is only present when the caller sets it.
    /// </summary>
    public class LicenseTypeItem : BaseModel
    {
        [Required]
        public virtual int LicenseTypesId { get; set; }

        [Required]
        public virtual int LicenseItemsId { get; set; }

        [Required]
        public virtual int NumberOfItems { get; set; }

        public virtual int Id { get; set; }

        [Ignore]
        public virtual string Name { get; set; }
    }

    /// <summary>
    /// One outgoing message row, and an implementation of IMessageLog. Sent and SentDate are
    /// separate columns, so marking a message as sent means setting both. MessageRetries is a
    /// required int, so a newly constructed object starts at 0.
    /// </summary>
    public class MessageLog : BaseModel, IMessageLog
    {
        [Required]
        public virtual Guid CompanyId { get; set; }

        public virtual int Id { get; set; }

        /// <summary>
        /// Nullable, so a message can be logged without being tied to any booking.
        /// </summary>
        public virtual int? BookingId { get; set; }

        [Required]
        public virtual string Receiver { get; set; }

        [Required]
        public virtual string Sender { get; set; }

        public virtual string MessageTitle { get; set; }

        [Required]
        public virtual string MessageBody { get; set; }

        public virtual string CreatedBy { get; set; }

        [Required]
        public virtual DateTime Created { get; set; }

        [Required]
        public virtual bool Sent { get; set; }

        [Required]
        public virtual DateTime ToSendDate { get; set; }

        public virtual DateTime? SentDate { get; set; }

        [Required]
        public virtual int SendMethodId { get; set; }

        [Required]
        public virtual bool PublicMessage { get; set; }

        public virtual int? MessageCount { get; set; }

        public virtual int? SMSStatus { get; set; }

        [Required]
        public virtual int MessageRetries { get; set; }

        [Required]
        public virtual int MessageType { get; set; }

        [Required]
        public virtual bool iCalAttachment { get; set; }
    }

    /// <summary>
    /// Defines a message kind: its default text, its character limit and its send method. Nothing
    /// in this class checks DefaultText against MaxCharacters.
    /// </summary>
    public class MessageType : BaseModel
    {
        public virtual int Id { get; set; }

        [Required]
        public virtual string Name { get; set; }

        [Required]
        public virtual string Description { get; set; }

        [Required]
        public virtual int MaxCharacters { get; set; }

        [Required]
        public virtual string DefaultText { get; set; }

        [Required]
        public virtual int SendMethodId { get; set; }
    }

    /// <summary>
    /// A dated news entry. Its From and To satisfy IInterval, in the same way as DateScheduleDate.
    /// </summary>
    public class NewsItem : BaseModel, IInterval
    {
        /// <summary>
        /// Ignored, so Active is never stored or read back. Whoever loads the item has to set it in
        /// memory.
        /// </summary>
        [Ignore]
        public virtual bool Active { get; set; }

        [Required]
        public virtual Guid CompanyId { get; set; }

        public virtual int Id { get; set; }

        [Required]
        // Show as tooltip on calendarevent, and as Name on NewsItem page.
        public virtual string Heading { get; set; }
        [Required]
        // Text body in calendarevent, and Description on NewsItem page.
        public virtual string Body { get; set; }
        // ImageUrl for NewsItem Page
        public virtual string ImageUrl { get; set; }
        [Required]
        public virtual DateTime From { get; set; }// Example : 2018-06-01 00:00:00
        [Required]
        public virtual DateTime To { get; set; }// Example : 2018-06-01 00:00:00 
        [Required]
        public virtual DateTime UpdatedDate { get; set; }
        [Required]
        public virtual DateTime CreatedDate { get; set; }
    }

    /// <summary>
    /// The second IMessageLog row type. It has MessageLog's columns except BookingId,
    /// PublicMessage, MessageType and iCalAttachment, and it adds the nullable NewslettersId.
    /// </summary>
    public class NewsletterLog : BaseModel, IMessageLog
    {
        [Required]
        public virtual Guid CompanyId { get; set; }

        public virtual int Id { get; set; }

        public virtual int? NewslettersId { get; set; }

        [Required]
        public virtual int SendMethodId { get; set; }

        [Required]
        public virtual string Receiver { get; set; }

        [Required]
        public virtual string Sender { get; set; }

        public virtual string MessageTitle { get; set; }

        [Required]
        public virtual string MessageBody { get; set; }

        [Required]
        public virtual bool Sent { get; set; }

        [Required]
        public virtual DateTime ToSendDate { get; set; }

        public virtual DateTime? SentDate { get; set; }

        public virtual int? MessageCount { get; set; }

        public virtual int? SMSStatus { get; set; }

        [Required]
        public virtual int MessageRetries { get; set; }

        public virtual string CreatedBy { get; set; }

        [Required]
        public virtual DateTime Created { get; set; }
    }

    /// <summary>
    /// A company's newsletter content. SendMethod and EmailTemplate objects sit next to the
    /// SendMethodId and EmailTemplateId key columns.
    /// </summary>
    public class NewsletterTemplate : BaseModel
    {
        public virtual SendMethod SendMethod { get; set; }

        public virtual EmailTemplate EmailTemplate { get; set; }

        [Required]
        public virtual Guid CompanyId { get; set; }

        public virtual int Id { get; set; }

        [Required]
        public virtual string Heading { get; set; }

        [Required]
        public virtual string Body { get; set; }

        public virtual string ImageUrl { get; set; }
        
        [Required]
        public virtual int SendMethodId { get; set; }

        /// <summary>
        /// Nullable, unlike SendMethodId, so a newsletter template can exist with no email template
        /// attached.
        /// </summary>
        public virtual int? EmailTemplateId { get; set; }

        [Required]
        public virtual DateTime Created { get; set; }
    }

    /// <summary>
    /// One payment record for a booking, with the provider's references stored as strings.
    /// CurrencyInfo and CurrencyId follow the same pattern as on Invoice.
    /// </summary>
    public class PaymentLog : BaseModel
    {
        [Required]
        public virtual Guid CompanyId { get; set; }

        public virtual int Id { get; set; }

        [Required]
        public virtual int BookingId { get; set; }

        public virtual Currency CurrencyInfo { get; set; }

        [References(typeof(Currency))]
        public virtual string CurrencyId { get; set; }

        /// <summary>
        /// Payment Id from the chosen PaymentProvider
        /// IE. PaysonCheckoutMerchant.Reference
        /// </summary>
        public virtual string PaymentReferenceId { get; set; }

        /// <summary>
        /// Id of which provider the paymentlog is from.
        /// If Paysonpayment this should be 1
        /// </summary>
        public virtual int? PaymentProviderId { get; set; }

        /// <summary>
        /// If the payment provider has each of a orderitem reference,
        /// this will keep the referenceId. IE. Payson OrderItemIds
        /// </summary>
        public virtual string OrderItemReferenceId { get; set; }

        /// <summary>
        /// Total amount paid, this should equal Booking Totalcost
        /// Is calculated from the orderitems
        /// </summary>
        public virtual double? Amount { get; set; }

        /// <summary>
        /// Amount and AmountCredited are double? while VAT is decimal?. C# has no implicit
        /// conversion between double and decimal, so any arithmetic that mixes them needs an
        /// explicit cast.
        /// </summary>
        public virtual decimal? VAT { get; set; }

        /// <summary>
        /// Stored in its own column, separate from Amount, so the paid amount keeps its value when
        /// a credit is recorded.
        /// </summary>
        public virtual double? AmountCredited { get; set; }

        public virtual string Comments { get; set; }

        /// <summary>
        /// When was the payment done
        /// </summary>
        [Required]
        public virtual DateTime Created { get; set; }

        /// <summary>
        /// When was the payment confirmed in the system
        /// </summary>
        [Required]
        public virtual DateTime Updated { get; set; }
    }

    /// <summary>
    /// One payment provider row. Category is a free string, so the three values named in its
    /// comment are not enforced by the column.
    /// </summary>
    public class PaymentProviders : BaseModel
    {
        [Required]
        public virtual int Id { get; set; }

        [Required]
        public virtual string Name { get; set; }

        [Required]
        public virtual string Description { get; set; }

        /// <summary>
        /// Company, Paywindow or Admin
        /// </summary>
        [Required]
        public virtual string Category { get; set; }

        public virtual string Url { get; set; }

        [Required]
        public virtual bool Active { get; set; }
    }

    /// <summary>
    /// A payment configuration keyed by a Guid Id. Both option lists are ignored and must be loaded
    /// by the caller.
    /// </summary>
    public class PaymentSetting : BaseModel
    {
        /// <summary>
        /// Starts both ignored lists empty, so code can add options to an object made with new
        /// without checking for null.
        /// </summary>
        public PaymentSetting()
        {
            AdminPaymentOptions = new List<AdminPaymentOptions>();
            PaymentProviderOptions = new List<PaymentProviders>();
        }

        [Ignore]
        public virtual List<AdminPaymentOptions> AdminPaymentOptions { get; set; }

        [Ignore]
        public virtual List<PaymentProviders> PaymentProviderOptions { get; set; }

        [Required]
        public virtual Guid Id { get; set; }

        [Required] public virtual bool Enabled { get; set; }
        /// <summary>
        /// InvoiceFee is an int, so the fee can only be a whole amount.
        /// </summary>
        [Required] public virtual int InvoiceFee { get; set; }
        [Required] public virtual bool AllowCreditCardPayment { get; set; }
        [Required] public virtual bool AllowInvoicePayment { get; set; }
        [Required] public virtual bool AllowBankPayment { get; set; }
        [Required] public virtual bool GuaranteeOffered { get; set; }
        [Required] public virtual bool RefundOnCancelBooking { get; set; }
        /// <summary>
        /// Nullable, so a setting can exist with no default payment option chosen.
        /// PaymentProviderId, by contrast, is required.
        /// </summary>
        public virtual int? DefaultPaymentOptionId { get; set; }
        [Required] public virtual int PaymentProviderId { get; set; }
        [Required] public virtual bool SendPaymentRequestDirectly { get; set; }

        public virtual AdminPaymentOptions AdminPaymentOption { get; set; }
    }

    /// <summary>
    /// Checkout state for one booking, keyed by a Guid Id. Snippet and Status are required strings.
    /// PurchaseId and ExpirationTime are nullable, so a row can be stored before either value is
    /// known.
    /// </summary>
    public class PaysonCheckoutDetails : BaseModel
    {
        [Required]
        public virtual Guid CompanyId { get; set; }

        [Required]
        public virtual int BookingId { get; set; }

        [Required]
        public virtual Guid Id { get; set; }

        public virtual int? PurchaseId { get; set; }

        public virtual DateTime? ExpirationTime { get; set; }

        [Required]
        public virtual string Snippet { get; set; }

        [Required]
        public virtual string Status { get; set; }

        [Required] // 2018-06-01 00:00:00
        public virtual DateTime Created { get; set; }

        [Required] // 2018-06-01 00:00:00
        public virtual DateTime Updated { get; set; }
    }
   
}
