/*
 * Describes a custom field as a Table, Column and DataType combination with a description and an
 * Active flag. All four text values are Required strings.
 */
namespace EvnoTro.API.ServiceModel.Db
{
    public class CustomField : BaseModel
    {
        public virtual int Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Table { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Column { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string DataType { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Description { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool Active { get; set; }
    }
}
