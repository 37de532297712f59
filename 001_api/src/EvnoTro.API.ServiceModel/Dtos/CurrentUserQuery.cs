/*
 * Request for the signed-in user's own profile, sent as GET /users. It needs an existing session
 * and returns the user id, optional favorites, and the customer and admin profiles.
 */
using ServiceStack;
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [ApiResponse(401, "Returned if the service was called without an existing session")]
    [Route("/users", "GET")]
    public partial class CurrentUserQuery : IReturn<CurrentUserQueryResponse>
    {
        [ApiMember(Description = "If you want to include the users favorites", ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeFavorites { get; set; }
    }

    public partial class CurrentUserQueryResponse
    {
        public CurrentUserQueryResponse()
        {
            // Favorites starts empty, so a response built without favorites still carries an empty
            // list rather than null.
            Favorites = new List<UserFavorites>();
        }

        [ApiMember(Description = "The user id for your profile.")]
        public virtual Guid UserId { get; set; }
        public virtual List<UserFavorites> Favorites { get; set; }
        public virtual UserProfileResponse CustomerProfile { get; set; }
        public virtual AdminProfile AdminProfile { get; set; }
    }
}
