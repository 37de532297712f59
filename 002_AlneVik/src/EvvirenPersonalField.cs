namespace AlneVik
{
	/// <summary>
	/// Represents a Evviren Personal field definition
	/// </summary>
    public class EvvirenPersonalField : IEvvirenPersonalField
	{		
		/// <summary>
		/// Sets or retrieves the value of the personal field
		/// </summary>
		public string Text
		{
            get { return m_Text; }
            set { m_Text = value; }
		}


        /// <summary>
        /// Sets or retrieves the name of the personal field.
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Sets or retrieves the id of the personal field
        /// </summary>
        public int FieldId
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        private int m_Id;
        private string m_Name;
        private string m_Text;

        int m_FieldOrder;
        int m_OrganizationId;
        string m_FieldFormat;
        int m_FieldKind;
        int m_DepartmentId;

        /// <summary>
        /// These members are internal, so callers outside the assembly cannot change them. They are
        /// filled only from a server record or left at their defaults.
        /// </summary>
        internal int FieldKind
        {
            get { return m_FieldKind; }
            set { m_FieldKind = value; }
        }

        internal string FieldFormat
        {
            get { return m_FieldFormat; }
            set { m_FieldFormat = value; }
        }
        
        internal int OrganizationId
        {
            get { return m_OrganizationId; }
            set { m_OrganizationId = value; }
        }

        internal int FieldOrder
        {
            get { return m_FieldOrder; }
            set { m_FieldOrder = value; }
        }

        internal int DepartmentId
        {
            get { return m_DepartmentId; }
            set { m_DepartmentId = value; }
        }

		/// <summary>
		/// Initializes a new instance of the EvvirenPersonalField class.
		/// </summary>
        /// <param name="Name">the internal name of the personal field in the server</param>
        /// <param name="Text">the value of the personal field</param>
		public EvvirenPersonalField(string Name, string Text)
		{
            // Only Name and Text are set here. FieldId, FieldKind, OrganizationId, DepartmentId
            // and FieldOrder stay 0, and FieldFormat stays null. ToRecord passes those defaults on
            // unchanged.
            this.Name = Name;
            this.Text = Text;
		}

        /// <summary>
        /// Initializes a new instance of the EvvirenPersonalField class from a personal field definition
        /// returned by the Evviren Server.
        /// </summary>
        /// <param name="s"></param>
        internal EvvirenPersonalField(PersonalFieldRecord s)
        {
            // All eight values are copied, so ToRecord returns the record's values as they came
            // in.
            Name = s.Name;
            Text = s.Text;
            FieldId = s.Id;
            FieldKind = s.FieldKind;
            FieldFormat = s.FieldFormat;
            OrganizationId = s.OrganizationId;
            FieldOrder = s.FieldOrder;
            DepartmentId = s.DepartmentId;
        }

        public override string ToString()
        {
            // Returns the value (Text), not the Name, so this is null when no value was given.
            return Text;
        }

        internal PersonalFieldRecord ToRecord()
        {
            // Text is not a constructor argument of the record, so it is set in the initializer.
            return new PersonalFieldRecord(FieldId, Name, FieldKind, FieldFormat, OrganizationId, DepartmentId, FieldOrder)
                {
                    Text = Text
                };
        }
    }
}
