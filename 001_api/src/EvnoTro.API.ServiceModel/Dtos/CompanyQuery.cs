/*
 * Defines the GET /companies search as a ServiceStack AutoQuery over the Company table, with each
 * matching row shaped into a CompanyQueryResponse. Callers can filter by id, category list, site
 * path, active state, free text, or a coordinate pair with a maximum distance. Four Include flags
 * ask for extra data on each result: booking agreements, booking settings and custom fields. The
 * response marks coordinates as strings, while the request takes them as doubles, so a value read
 * from a result must be parsed before it is sent back as a filter.
 */
using System;
using System.Collections.Generic;
using ServiceStack;
using EvnoTro.API.ServiceModel.Db;

namespace EvnoTro.API.ServiceModel.Dtos
{
  [Route("/companies", "GET")]
  public class CompanyQuery : QueryDb<Company, CompanyQueryResponse>, IReturn<QueryResponse<CompanyQueryResponse>>
  {
    public CompanyQuery()
    {
      // Starts as an empty array rather than null, so code can enumerate Categories without a null
      // check when the client sends none.
      Categories = Array.Empty<int>();
    }

    [ApiMember(Description = "Id for a specific company you want to retrieve.", ParameterType = "query")]
    public virtual Guid? Id { get; set; }

    [ApiMember(Description = "Include companies in these categories.", ParameterType = "query")]
    public virtual int[] Categories { get; set; }

    [ApiMember(Description = "Search nearby this latitude coordinate.", ParameterType = "query")]
    public virtual double? Latitude { get; set; }

    [ApiMember(Description = "Search nearby this longitude coordinate.", ParameterType = "query")]
    public virtual double? Longitude { get; set; }

    [ApiMember(Description = "The site path url for the company homepage", ParameterType = "query")]
    public virtual string SitePath { get; set; }

    [ApiMember(Description = "Search active companies. You're only allowed to search active companies.", ParameterType = "query")]
    public virtual bool Active { get; set; }
        
    [ApiMember(Description = "Maxium distance from the coordinates to be included in the result.", ParameterType = "query")]
    public virtual double? Distance { get; set; }

    [ApiMember(Description = "Will search by any company name or city that contains the searchstring provided.", ParameterType = "query")]
    public virtual string Search { get; set; }
    
    [ApiMember(DataType = "boolean", Description = "If you want to get the booking agreements loaded into the field BookingAgreements", ParameterType = "query")]
    public virtual bool IncludeBookingAgreements { get; set; }

    [ApiMember(DataType = "boolean", Description = "If you want to get the booking settings loaded into the field BookingSettings", ParameterType = "query")]
    public virtual bool IncludeBookingSettings { get; set; }

    [ApiMember(DataType = "boolean", Description = "If you want to include the connected custom fields for the customers", ParameterType = "query")]
    public virtual bool IncludeCustomerCustomFields { get; set; }

    [ApiMember(DataType = "boolean", Description = "If you want to include the connected custom fields", ParameterType = "query")]
    public virtual bool IncludeCustomFields { get; set; }
    
  }

  /// <summary>
  /// Shape of each company row. AutoQuery fills members whose names match Company fields; the rest
  /// keep their defaults unless something else sets them.
  /// </summary>
  public class CompanyQueryResponse
  {

    public CompanyQueryResponse()
    {
      // An empty list rather than null, so a result without customer custom fields serializes as
      // an empty array.
      CustomerCustomFields = new List<CustomFieldConfigData>();
    }
    public virtual Guid Id { get; set; }
        public virtual string Name { get; set; }

    [ApiMember(DataType = "string", Description = "The organisation number will only be visible if your owner to the company")]
    public virtual string OrganisationNumber { get; set; }


    [ApiMember(DataType = "int", Description = "What type of company. If it's used for personal use or as a company.")]
    public virtual int? TypeId { get; set; }
    public virtual string Details { get; set; }

    public virtual int CategoryId { get; set; }
    public virtual string Category { get; set; }
    public virtual System.Uri LogoType { get; set; }

    public virtual string Street1 { get; set; }
    public virtual string Street2 { get; set; }
    public virtual string ZipCode { get; set; }
    public virtual string City { get; set; }
    public virtual string Country { get; set; }
    /// <summary>
    /// Coordinates come back as strings here, while CompanyQuery takes doubles. A client must parse
    /// them before reusing them as filters.
    /// </summary>
    public virtual string Longitude { get; set; }
    public virtual string Latitude { get; set; }
    /// <summary>
    /// Nullable because a distance only makes sense when the request carried coordinates; otherwise
    /// it can stay null.
    /// </summary>
    public virtual double? Distance { get; set; }
    public virtual string Phone { get; set; }
    public virtual string Email { get; set; }
    public virtual string Homepage { get; set; }
    public virtual string SitePath { get; set; }
    public virtual bool Active { get; set; }
    public virtual int StatusId { get; set; }
    [ApiMember(DataType = "boolean", Description = "If the company is marked as favourite for the logged in user")]
    public virtual bool IsFavorite { get; set; }
    /// <summary>
    /// Booking agreements are carried as a single string, not as a structured list.
    /// </summary>
    public virtual string BookingAgreements { get; set; }
    public virtual CompanyBookingSettings BookingSettings { get; set; }
    public virtual List<CustomFieldConfigData> CustomerCustomFields { get; set; }


    public virtual ResponseStatus ResponseStatus { get; set; }

  }
}
