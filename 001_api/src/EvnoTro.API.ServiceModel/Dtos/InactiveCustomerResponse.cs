/*
 * Describes a customer in an inactive-customer result: an outer id alongside a nested block of
 * contact details and an image link.
 */
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class InactiveCustomerInfo
    {
        public virtual Guid Id { get; set; }

        public virtual string Firstname { get; set; }

        public virtual string Lastname { get; set; }

        public virtual string Email { get; set; }

        public virtual string Phone { get; set; }

        public virtual string FacebookUserName { get; set; }

        public virtual Uri ImageUrl { get; set; }

    }

    /// <summary>
    /// Id sits next to the nested Customer, which has its own Id field.
    /// </summary>
    public class InactiveCustomerResponse
    {
        public virtual Guid Id { get; set; }

        public virtual InactiveCustomerInfo Customer { get; set; }

    }
}
