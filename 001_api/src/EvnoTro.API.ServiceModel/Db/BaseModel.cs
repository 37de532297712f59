/*
 * Empty common base class for most of the table entities in this namespace.
 */
using EvnoTro.API.ServiceModel;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
	public class BaseModel
	{
		public BaseModel()
		{
		}
	}
}
