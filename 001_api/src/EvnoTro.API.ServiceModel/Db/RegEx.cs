/*
 * Stores a named regular expression in RegExCode along with a description, and has no CompanyId,
 * unlike the schedule rows.
 */
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
    public class RegEx : BaseModel
    {
        public virtual int Id { get; set; }
 
        [Required]
        public virtual string Name { get; set; }
        [Required]
        public virtual string Description { get; set; }
        [Required]
        public virtual string RegExCode { get; set; }
        /// <summary>
        /// The only property without [Required], so it may be null.
        /// </summary>
        public virtual string ErrorMessage { get; set; }
    }
}
