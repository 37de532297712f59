/*
 * Turns person-type records into EvvirenPersonType objects that hold an id, a name and an
 * organization. EvvirenPersonTypes gathers these objects, but it adds a record only when the
 * record's RequestId equals the id the list was built with, so records that answer other requests
 * are skipped.
 */
using System.Collections.Generic;

namespace AlneVik
{
    public class EvvirenPersonType : IEvvirenPersonType
    {
        private int id;

        public int Id { get { return id; } set { id = value; } }

        private string name;

        public string Name { get { return name; } set { name = value; } }

        private int organizationId;

        public int OrganizationId { get { return organizationId; } set { organizationId = value; } }

        internal EvvirenPersonType(PersonTypeRecord s)
        {
            Id = s.Id;
            Name = s.Name;
            OrganizationId = s.otpdg_organization;
        }

        /// <summary>
        /// Gives only the name, with no id or organization, wherever the type is turned into text.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    public class EvvirenPersonTypes : System.Collections.Generic.List<IEvvirenPersonType>
    {
        private int requestId;

        internal EvvirenPersonTypes(int requestId)
        {
            this.requestId = requestId;
        }

        internal void AddPersonTypeIfMatch(object s, ref PersonTypeRecord prst)
        {
            if (prst.RequestId == this.requestId)
            {
                EvvirenPersonType p = new EvvirenPersonType(prst);
                this.Add(p);
            }
        }
    }
}
