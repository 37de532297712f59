/*
 * Public value for one access group item of a unit, built from an AccessGroupItemRecord. Its ids
 * and name stay settable afterwards, and ToString shows the group id and name.
 */
using System;

namespace AlneVik
{
    public class EvvirenAccessGroupItem : IEvvirenAccessGroupItem
    {
        private EvvirenUnitControl api;
        private int accessGroupId;
        private int unitId;
        private string name;

        /// <summary>
        /// The record's ObjectId becomes AccessGroupId. The api is only stored; nothing in this
        /// class reads it.
        /// </summary>
        internal EvvirenAccessGroupItem(EvvirenUnitControl api, AccessGroupItemRecord apiAccessGroup)
        {
            Name = apiAccessGroup.Name;
            UnitID = apiAccessGroup.UnitId;
            AccessGroupId = apiAccessGroup.ObjectId;
			this.api = api;
		}

		public override string ToString()
		{
            // Uses the same format as EvvirenAccessGroup.ToString, so both kinds print alike.
            return String.Format("Access group id: {0}, Name: {1}", AccessGroupId, Name);
		}

		/// <summary>
		/// Access grupp id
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
        /// Unit Id för access gruppen
        /// </summary>
        public int UnitID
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
		/// Namnet på åtkomsten
		/// </summary>
		public string Name
		{
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
		}
	}
}
