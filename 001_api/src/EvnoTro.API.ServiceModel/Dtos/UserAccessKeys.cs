/*
 * Access key record for a customer within a company, with a numeric key type, its value and a
 * description.
 */
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class UserAccessKeys
    {
        public Guid Id { get; set; }
        public Guid CompanyId { get; set; }
        public int AccessKeyTypeId { get; set; }
        public string Value { get; set; }
        public Guid CustomerId { get; set; }
        public string Description { get; set; }
    }
}
