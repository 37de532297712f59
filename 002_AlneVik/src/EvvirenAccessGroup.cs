/*
 * Defines the public access group value: the id and text of a group and of the unit it belongs to.
 * The internal constructor copies these from an AccessGroupRecord. The public parameterless
 * constructor and the public setters let callers build or change instances directly.
 */
namespace AlneVik
{
    public class EvvirenAccessGroup : IEvvirenAccessGroup
    {
		private int unitId;
		private string unitText;
		private int accessGroupId;
		private string accessGroupText;

        /// <summary>
        /// Copies four fields. The unit id and text come from the same record as the group id and
        /// text.
        /// </summary>
        internal EvvirenAccessGroup(AccessGroupRecord t)
        {
            AccessGroupId = t.AccessGroupId;
            AccessGroupText = t.AccessGroupText;
            UnitId = t.UnitId;
            UnitText = t.UnitText;
        }

        /// <summary>
        /// Leaves both ids at 0 and both texts null until they are set.
        /// </summary>
        public EvvirenAccessGroup()
		{
		}


		/// <summary>
		/// Shows only the group id and text; the unit fields are left out.
		/// </summary>
		public override string ToString()
		{
            return string.Format("Access group id: {0}, Name: {1}", AccessGroupId, AccessGroupText);
		}

        /// <summary>
        /// Id till unit
        /// </summary>
        public int UnitId
        {
            get
            {
                return unitId;
            }
            set
            {
                unitId = value;
            }
        }

        /// <summary>
        /// Unittext
        /// </summary>
        public string UnitText
        {
            get
            {
                return unitText;
            }
            set
            {
                unitText = value;
            }
        }

        /// <summary>
        /// Id till Access grupp
        /// </summary>
        public int AccessGroupId
        {
            get
            {
                return accessGroupId;
            }
            set
            {
                accessGroupId = value;
            }
        }

        /// <summary>
        /// Access grupp text
        /// </summary>
        public string AccessGroupText
        {
            get
            {
                return accessGroupText;
            }
            set
            {
                accessGroupText = value;
            }
        }
	}
}
