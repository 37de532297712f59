namespace AlneVik
{
    /// <summary>
    /// Represents a card code.
    /// </summary>
    public class EvvirenCardCode : IEvvirenCardCode
    {
        private string m_CardCode;
        private int m_State;
        private int m_AssignedPersonId;
        private string m_Desc;

        /// <summary>
        /// Retrieves or sets the card code.
        /// </summary>
        public string CardCode
        {
            get { return m_CardCode; }
            set { m_CardCode = value; }
        }

        /// <summary>
        /// Retrieves or sets the state of the card code.
        /// </summary>
        public int State
        {
            get { return m_State; }
            set { m_State = value; }
        }

        /// <summary>
        /// Retrieves or sets the id of the person the card code is assigned to.
        /// </summary>
        public int AssignedPersonId
        {
            get { return m_AssignedPersonId; }
            set { m_AssignedPersonId = value; }
        }

        /// <summary>
        /// Retrieves or sets the description of the card code.
        /// </summary>
        public string Desc
        {
            get { return m_Desc; }
            set { m_Desc = value; }
        }

        /// <summary>
        /// Initializes a new instance of the EvvirenCardCode class.
        /// </summary>
        /// <param name="CardNumber">the card code</param>
        public EvvirenCardCode(string CardNumber)
        {
            // The public constructor sets State to 1. AssignedPersonId stays 0 and Desc stays null
            // until they are set.
            State = 1;
            CardCode = CardNumber;
        }

        /// <summary>
        /// Initializes a new instance from a card code returned by the Evviren Server.
        /// </summary>
        /// <param name="s"></param>
        internal EvvirenCardCode(CardCodeRecord s)
        {
            // All four values are copied, so ToRecord on this instance gives back the same values.
            CardCode = s.CardCode;
            State = s.State;
            AssignedPersonId = s.AssignedPersonId;
            Desc = s.Description;
        }

        public override string ToString()
        {
            // Returns only the code, so this is null if the instance was built with a null number.
            return CardCode;
        }

        internal CardCodeRecord ToRecord()
        {
            // Arguments go in the record's constructor order: code, state, person id, description.
            return new CardCodeRecord(CardCode, State, AssignedPersonId, Desc);
        }
    }
}
