/*
 * Gives a language as a string id and a display name.
 */
using ServiceStack;
using EvnoTro.API.ServiceModel.Db;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class LanguageResponse
    {
        public virtual string Id { get; set; }

        public virtual string Name { get; set; }

    }
}
