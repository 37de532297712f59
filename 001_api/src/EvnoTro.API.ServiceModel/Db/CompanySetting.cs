/*
 * Per-company settings record covering active state with an optional inactive message, search
 * visibility, analytics and pixel tracking ids, and language options. Its Id is a Guid, as
 * Company.Id is.
 */
using System;
using System.Collections.Generic;
using EvnoTro.API.ServiceModel.Dtos;

namespace EvnoTro.API.ServiceModel.Db
{
    public class CompanySetting : BaseModel
    {
        /// <summary>
        /// Languages starts as an empty list rather than null. It is marked Ignore, so it is filled
        /// after loading instead of being read from storage.
        /// </summary>
        public CompanySetting()
        {
            Languages = new List<LanguageResponse>();
        }

        [ServiceStack.DataAnnotations.Ignore]
        public virtual List<LanguageResponse> Languages { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool Active { get; set; }
        public virtual string InactiveMessage { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool Searchable { get; set; }
        public virtual string GATrackingId { get; set; }
        public virtual string FacebookPixelId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool MultiLanguage { get; set; }
        /// <summary>
        /// MultiLanguage, EnableAPITranslation and DefaultLanguage are all Required, so even a
        /// single-language company stores a default language value.
        /// </summary>
        [ServiceStack.DataAnnotations.Required]
        public virtual bool EnableAPITranslation { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string DefaultLanguage { get; set; }
    }
}
