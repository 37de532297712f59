namespace AlneVik
{
    /// <summary>
    /// Represents the data stored in a person share
    /// </summary>
    public class EvvirenPersonShare
    {
        private string m_ExternalId;
        private int m_PersonType;

        /// <summary>
        /// The external id
        /// </summary>
        public string ExternalID
        {
            get { return m_ExternalId; }
            set { m_ExternalId = value; }
        }

		/// <summary>
		/// Retrieves or sets the person type to be used.
		/// </summary>
        public int PersonType
        {
            get { return m_PersonType; }
            set { m_PersonType = value; }
        }

        private int m_Organization;
        private int m_Department;

        /// <summary>
        /// The organization Id the person belongs to.
        /// </summary>
        public int Organization
        {
            get { return m_Organization; }
            set { m_Organization = value; }
        }

        /// <summary>
        /// The department Id the person belongs to.
        /// </summary>
        public int Department
        {
            get { return m_Department; }
            set { m_Department = value; }
        }

        /// <summary>
        /// Constructor for EvvirenPersonShare.
        /// </summary>
        /// <param name="ExternalId">The external id of the person.</param>
        /// <param name="Organization">The organization Id the person belongs to.</param>
        /// <param name="Department">The department Id the person belongs to.</param>
        /// <param name="PersonType">The person type to be used.</param>
        public EvvirenPersonShare(string ExternalId, int Organization, int Department, int PersonType)
        {
            this.ExternalID = ExternalId;
            this.Organization = Organization;
            this.Department = Department;
            this.PersonType = PersonType;
        }

        /// <summary>
        /// Initializes a new instance from a person share returned by the Evviren Server.
        /// </summary>
        /// <param name="s"></param>
        internal EvvirenPersonShare(PersonShareRecord s)
        {
            // Only these four values are kept. The record's first constructor value is not stored
            // on the share.
            this.ExternalID=s.ExternalId;
            this.Organization = s.OrganizationId;
            this.Department = s.DepartmentId;
            this.PersonType = s.PersonType;
        }

        internal PersonShareRecord ToRecord()
        {
            // The share holds no value for the record's first constructor argument, so it is
            // always built with -1 here. ExternalId is not a constructor argument, so it is set in
            // the initializer.
            return new PersonShareRecord(-1,Organization,Department,PersonType)
                {
                    ExternalId=ExternalID
                };
        }

        public override string ToString()
        {
            // The format is "Organization;Department;PersonType". For example, 3, 12 and 1 give
            // "3;12;1". ExternalID is left out.
            return string.Format("{0};{1};{2}", Organization, Department, PersonType);
        }
    }
}
