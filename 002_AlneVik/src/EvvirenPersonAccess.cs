/*
 * Holds one person's access on a unit as a list of access groups, identified by an external id.
 * Callers change the list through AddOrUpdateAccess and RemoveAccess. ApplyPersonAccess fills the
 * list, either when called directly or through OnPersonAccessEvent when a request's id matches the
 * one given to the constructor. Changes are recorded by setting a group's State rather than by
 * taking entries out, and lookups only consider groups of the Personal type.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlneVik
{
    public class EvvirenPersonAccess : IEvvirenPersonAccess
    {
        #region Properties

        public string ExternalId
        {
            get
            {
                return externalId;
            }
            private set
            {
                externalId = value;
            }
        }

        public IList<IEvvirenPersonAccessGroup> AccessGroups
        {
            get
            {
                return accessGroups;
            }
        }


		/// <summary>
		/// Lägg till eller sätt åtkomst för personen.
		/// </summary>
		/// <param name="accessGroupId">Det aktuella accessgroup'et som skall editeras eller skapas.</param>
		/// <param name="ctlChannelId">CtlChannelId är den id som åtkomsten gäller för.</param>
		/// <param name="validFrom">I Från</param>
		/// <param name="validTo">I Till</param>
		/// <returns></returns>
        public IEvvirenPersonAccessGroup AddOrUpdateAccess(int accessGroupId, int ctlChannelId, System.DateTime validFrom, System.DateTime validTo)
        {
            // Only Personal groups are found, so an id that belongs only to a group of another
            // type still leads to a new Personal group being added.
            IEvvirenPersonAccessGroup ag = GetPersonalAccessGroup(accessGroupId);

            if (ag != null)
            {
                ag.CtlChannelId = ctlChannelId;
                ag.ValidFrom = validFrom;
                ag.ValidTo = validTo;
            }
            else
            {
                // A new group returns here, before the State assignment below, so its state is
                // whatever the PersonAccessGroup constructor sets.
                ag = new PersonAccessGroup(accessGroupId, ctlChannelId, validFrom, validTo);
                accessGroups.Add(ag);
                return ag;
            }

            ag.State = EvvirenPersonAccessGroupState.AddOrUpdate;
            return ag;
        }

		/// <summary>
		/// Ta bort åtkomstgruppen om den skulle finnas.
		/// </summary>
		/// <param name="accessGroupId"></param>
        public void RemoveAccess(int accessGroupId)
        {
            IEvvirenPersonAccessGroup ag = GetPersonalAccessGroup(accessGroupId);

            // Removal only marks the group Delete and keeps it in the list; an unknown id, or a
            // group that is not Personal, is ignored.
            if (ag != null)
                ag.State = EvvirenPersonAccessGroupState.Delete;
        }

        private IEvvirenPersonAccessGroup GetPersonalAccessGroup(int accessGroupId)
        {
            // If several Personal groups share the id, the first one in list order is the one
            // returned and changed.
            return AccessGroups.FirstOrDefault(x => x.AccessGroupId == accessGroupId &&
                x.Type == EvvirenPersonAccessGroupType.Personal);
        }

        /// <summary>
        /// Unit Id för den aktuella åtkomsten
        /// </summary>
        public int UnitId
        {
            get
            {
                return unitId;
            }
            private set
            {
                unitId = value;
            }
        }

		/// <summary>
		/// Tiden åtkomsten ska börja gälla.
		/// </summary>
		public System.DateTime ValidFrom
		{
            get
            {
                return validFrom;
            }
            set
            {
                validFrom = value;
            }
		}

		/// <summary>
		/// Tiden åtkomsten ska upphöra att gälla.
		/// </summary>
		public System.DateTime ValidTo
		{
            get
            {
                return validTo;
            }
            set
            {
                validTo = value;
            }
		}

		/// <summary>
        /// Kontroll kanal som åtkomsten gäller för!
		/// </summary>
		public int ControlChannel
		{
            get
            {
                return controlChannel;
            }
            set
            {
                controlChannel = value;
            }
		}

        #endregion
        private List<IEvvirenPersonAccessGroup> accessGroups = new List<IEvvirenPersonAccessGroup>();        
		private PersonAccessRequest.AccessOperation operation;

		private int requestId;
		private string externalId;
		private int unitId;
		private System.DateTime validFrom;
		private System.DateTime validTo;
        private int controlChannel;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="requestId"></param>
        /// <param name="externalId"></param>
        /// <param name="unitId"></param>
        internal EvvirenPersonAccess(int requestId, string externalId, int unitId)
        {
            this.requestId = requestId;
            // ValidFrom, ValidTo and ControlChannel are not set here and keep their default values
            // until assigned.
            UnitId = unitId;
            ExternalId = externalId;
        }

        internal void OnPersonAccessEvent(object sender, ref PersonAccessRequest type)
        {
            // Requests with other ids are ignored, so each instance reacts only to the request id
            // it was created with.
            if (type.RequestId == requestId)
            {
                ApplyPersonAccess(type);
            }
        }

        internal void ApplyPersonAccess(PersonAccessRequest personAccess)
        {            
            operation = personAccess.Operation;

            ExternalId = personAccess.ExternalId;
            UnitId = personAccess.UnitId;

			// idx starts at zero and is passed by reference to ReadAccessGroup; the loop stops at
			// the first null record.
			int idx = 0;
            for (StateRecord agi; (agi = personAccess.ReadAccessGroup(ref idx)) != null; )
			{
                IEvvirenPersonAccessGroup ag = new PersonAccessGroup(agi);
                // Groups are appended without clearing the list first, so applying the same
                // request twice yields each group twice.
                accessGroups.Add(ag);
			}
        }
    }
}
