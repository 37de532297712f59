using System;
using System.Collections.Generic;

namespace AlneVik
{
    /// <summary>
    /// The exception that is thrown when an error openrating the EvvirenCom interface occurs.
    /// </summary>
    public class EvvirenComException : Exception
    {
        public EvvirenPersonRegistry.ErrorCodes ErrorCode
        {
            get { return m_ErrorCode; }
        }

        private EvvirenPersonRegistry.ErrorCodes m_ErrorCode = EvvirenPersonRegistry.ErrorCodes.NotSpecified;

        public EvvirenComException()
        {
        }

        public EvvirenComException(EvvirenPersonRegistry.ErrorCodes Err) : base(Err.ToString())
        {
            m_ErrorCode = Err;
        }

        public EvvirenComException(EvvirenPersonRegistry.ErrorCodes Err, string s) : base(s)
        {
            m_ErrorCode = Err;
        }

        public EvvirenComException(EvvirenPersonRegistry.ErrorCodes Err, string s, System.Exception ex) : base(s, ex)
        {
            m_ErrorCode = Err;
        }
    }

    /// <summary>
    /// The exception that is thrown when an error in the AlneVik occurs.
    /// </summary>
    public class AlneVikException : Exception
    {
        public EvvirenSession.ErrorCodes ErrorCode
        {
            get { return m_ErrorCode; }
        }

        private EvvirenSession.ErrorCodes m_ErrorCode = EvvirenSession.ErrorCodes.NotSpecified;

        public AlneVikException()
        {
        }

        public AlneVikException(EvvirenSession.ErrorCodes Err) : base(Err.ToString())
        {
            m_ErrorCode = Err;
        }

        public AlneVikException(EvvirenSession.ErrorCodes Err, string s) : base(s)
        {
            m_ErrorCode = Err;
        }

        public AlneVikException(EvvirenSession.ErrorCodes Err, string s, System.Exception ex) : base(s, ex)
        {
            m_ErrorCode = Err;
        }
    }

    /// <summary>
    /// Represents a Evviren Department.
    /// </summary>
    public class EvvirenDepartment : IEvvirenDepartment
    {
        /// <summary>
        /// Specifies the id of the organization the department is a child of.
        /// </summary>
        public int OrganizationId
        {
            get { return m_OrganizationId; }
            set { m_OrganizationId = value; }
        }

        /// <summary>
        /// Sets or retrieves the parent department id
        /// </summary>
        public int ParentDepartmentId
        {
            get { return m_ParentDepartmentId; }
            set { m_ParentDepartmentId = value; }
        }

        /// <summary>
        /// Retrieves or sets the name of the department.
        /// </summary>
        public String Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Identifies a Department.
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        private string m_Name;
        private int m_Id;
        private IList<EvvirenDepartment> m_Departments;

        internal IList<EvvirenDepartment> SubDepartments
        {
            get { return m_Departments; }
            set { m_Departments = value; }
        }

        private int m_OrganizationId = -1;
        private int m_ParentDepartmentId = -1;

        /// <summary>
        /// Initializes a new instance of the EvvirenDepartment class.
        /// </summary>
        /// <param name="OrganizationId">the ID of the organization the department is a child of</param>
        /// <param name="DepartmentId">the ID of the department</param>
        /// <param name="Name">the name of the department</param>
        public EvvirenDepartment(int OrganizationId, int DepartmentId, string Name)
        {
            this.Name = Name;
            this.Id = DepartmentId;
            this.OrganizationId = OrganizationId;
            m_Departments = new List<EvvirenDepartment>();
        }

        /// <summary>
        /// Initializes a new instance of the EvvirenDepartment class from a department returned
        /// by the Evviren Server.
        /// </summary>
        /// <param name="s"></param>
        internal EvvirenDepartment(DepartmentRecord s)
        {
            m_OrganizationId = -1;
            m_ParentDepartmentId = -1;
            Name = s.Name;
            Id = s.DepartmentId;
            ParentDepartmentId = s.ParentDepartmentId;
            OrganizationId = s.OrganizationId;
            m_Departments = new List<EvvirenDepartment>();
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Represents a Evviren Organization
    /// </summary>
    public class EvvirenOrganization : IEvvirenOrganization
    {
        /// <summary>
        /// Retrieves or sets the name of the organization.
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Retrieves or sets the id of the organization.
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        
        private string m_Name;
        private IList<EvvirenDepartment> m_Departments;
        private int m_Id = -1;

        internal IList<EvvirenDepartment> Departments
        {
            get { return m_Departments; }
            set { m_Departments = value; }
        }

        /// <summary>
        /// Initializes a new instance of the EvvirenOrganization class.
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="Name"></param>
        public EvvirenOrganization(int Id, string Name)
        {
            this.Name = Name;
            this.Id = Id;
            this.m_Departments = new List<EvvirenDepartment>();
        }

        /// <summary>
        /// Initializes a new instance of the EvvirenOrganization class from a organization returned
        /// by the Evviren Server.
        /// </summary>
        /// <param name="s"></param>
        internal EvvirenOrganization(OrganizationRecord s)
        {
            m_Id = -1;
            Name = s.Name;
            Id = s.OrganizationId;
            m_Departments = new List<EvvirenDepartment>();
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Represents a list of EvvirenOrganization objects.
    /// </summary>
    public class EvvirenOrganizations : List<IEvvirenOrganization>
    {
        int requestId;

        internal EvvirenOrganizations(int requestId)
        {
            this.requestId = requestId;
        }

        internal void AddMatchingOrganization(object sender, ref OrganizationRecord args)
        {
            if (args.RequestId == requestId)
            {
                EvvirenOrganization u = new EvvirenOrganization(args);
                base.Add(u);
            }
        }
    }

    /// <summary>
    /// Represents a list of EvvirenDepartment objects
    /// </summary>
    public class EvvirenDepartments : List<IEvvirenDepartment>
    {
        int requestId;

        internal EvvirenDepartments(int requestId)
        {
            this.requestId = requestId;
        }

        internal void AddMatchingDepartment(object sender, ref DepartmentRecord args)
        {
            if (args.RequestId == requestId)
            {
                EvvirenDepartment u = new EvvirenDepartment(args);
                base.Add(u);
            }
        }
    }

    /// <summary>
    /// Represents the query conditions of a person query.
    /// </summary>
    public class EvvirenPersonQuery
    {
        private string m_Firstname;
        private string m_Lastname;
        private int m_Organization;
        private int m_Department;
        private QueryOption m_qFromDate;
        private DateTime m_fromDate;
        private QueryOption m_qToDate;
        private DateTime m_toDate;
        private string m_Identifier;
        private string m_ExternalID = "";

        /// <summary>
        /// Initializes a new instance of the EvvirenPersonQuery class.
        /// </summary>
        public EvvirenPersonQuery()
        {
        }

        /// <summary>
        /// Sets or retrieves the external id.
        /// </summary>
        public string ExternalId
        {
            get { return m_ExternalID; }
            set { m_ExternalID = value; }
        }

        /// <summary>
        /// Sets or retrieves the first name of person.
        /// </summary>
        public string FirstName
        {
            get { return m_Firstname; }
            set { m_Firstname = value; }
        }

        /// <summary>
        /// Sets or retrieves the last name of person.
        /// </summary>
        public string LastName
        {
            get { return m_Lastname; }
            set { m_Lastname = value; }
        }

        /// <summary>
        /// Sets or retrieves the organization Id.
        /// </summary>
        public int Organization
        {
            get { return m_Organization; }
            set { m_Organization = value; }
        }

        /// <summary>
        /// Sets or retrieves the department Id.
        /// </summary>
        public int Department
        {
            get { return m_Department; }
            set { m_Department = value; }
        }

        public void SetFrom(QueryOption QDates, DateTime From)
        {
            m_qFromDate = QDates;
            m_fromDate = From;
        }

        public DateTime From
        {
            get { return m_fromDate; }
        }

        public QueryOption QFrom
        {
            get { return m_qFromDate; }
        }

        public void SetTo(QueryOption QDates, DateTime To)
        {
            m_qToDate = QDates;
            m_toDate = To;
        }

        public DateTime To
        {
            get { return m_toDate; }
        }

        public QueryOption QTo
        {
            get { return m_qToDate; }
        }

        /// <summary>
        /// Sets or retrieves the Identifier of the person.
        /// </summary>
        public string Identifier
        {
            get { return m_Identifier; }
            set { m_Identifier = value; }
        }
    }
}
