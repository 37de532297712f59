/*
 * Describes one invoice line as returned to clients: the invoice it belongs to, the period it
 * covers, the article, the quantity, prices and rebate, and when it was created and last changed.
 * The prices are doubles and the rebate is a whole-number percent.
 */
using System;
using ServiceStack;
using EvnoTro.API.ServiceModel.Db;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class InvoiceLineResponse
    {
        [ApiMember(Description = "The invoice id")]
        public virtual int InvoiceId { get; set; }

        [ApiMember(Description = "The invoice line id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The invoice line period from date")]
        public virtual DateTime PeriodFrom { get; set; }

        [ApiMember(Description = "The invoice line period to date")]
        public virtual DateTime PeriodTo { get; set; }

        /// <summary>
        /// Nullable, so a line can have no article number.
        /// </summary>
        [ApiMember(Description = "The invoice line article number")]
        public virtual int? ArticleNumber { get; set; }

        [ApiMember(Description = "The invoice line article name")]
        public virtual string ArticleName { get; set; }

        [ApiMember(Description = "The invoice line article description")]
        public virtual string ArticleDescription { get; set; }

        [ApiMember(Description = "The invoice line quantity")]
        public virtual int Quantity { get; set; }

        /// <summary>
        /// A double, so amounts are binary floating point rather than exact decimals.
        /// </summary>
        [ApiMember(Description = "The invoice line unit price")]
        public virtual double UnitPrice { get; set; }

        [ApiMember(Description = "The invoice line sub total")]
        public virtual double SubTotal { get; set; }

        /// <summary>
        /// A whole-number percent, so 15 stands for 15 percent; fractions of a percent cannot be
        /// stored.
        /// </summary>
        [ApiMember(Description = "The invoice line rebate in percent")]
        public virtual int Rebate { get; set; }

        /// <summary>
        /// Both timestamps are nullable and can be empty.
        /// </summary>
        [ApiMember(Description = "The invoice line updated date")]
        public virtual DateTime? Updated { get; set; }

        [ApiMember(Description = "The invoice line created date")]
        public virtual DateTime? Created { get; set; }
    }
}
