/*
 * One selectable scheduler field offered to a client: its Id, name, description and an integer
 * SortOrder for ordering the list.
 */
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
	public class HomepageSchedulerFieldOptionsResponse
	{

		[ApiMember(Description = "The field id.")]
		public virtual int Id { get; set; }


		[ApiMember(Description = "The field name.")]
		public virtual string Name { get; set; }


		[ApiMember(Description = "The field description.")]
		public virtual string Description { get; set; }


		[ApiMember(Description = "The field sort order when listing.")]
		public virtual int SortOrder { get; set; }
	}
}
