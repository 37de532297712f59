using System;
using System.Collections.Generic;

namespace AlneVik
{
    internal class PersonalFieldCriterion
    {
        public int FieldId = 10000;
        public QueryOption Query = QueryOption.Query_EQ;
        public string Value = "";

        public PersonalFieldCriterion(int Id, QueryOption query, string value)
        {
            FieldId = Id;
            Query = query;
            Value = value;
        }
    }

    /// <summary>
    /// Used to query the database for profiles, with the use of persionalfields
    /// </summary>
    public class EvvirenPersonalFieldQuery : PersonalFieldQueryBase
    {
        IList<PersonalFieldCriterion> queries = new List<PersonalFieldCriterion>();

        private QueryOperationType _op = QueryOperationType.QueryType_OR;

        /// <summary>
        /// How to perform the query, by default it's an Or-operation.
        /// </summary>
        /// <remarks>Queries can be combined eg. LastName = bill OR FirstName = bill</remarks>
        public QueryOperationType OperationType { get { return _op; } set { _op = value; } }

        /// <summary>
        /// Constructs a new instance of the EvvirenPersonalFieldQuery class.
        /// </summary>
        public EvvirenPersonalFieldQuery()
            : base()
        {
        }

        /// <summary>
        /// Adds a new query to use when querying the database for profiles.
        /// </summary>
        /// <param name="FieldId">Field-Id to query on, get it from GetPersonalFields.</param>
        /// <param name="Query">What kind of query should be performed.</param>
        /// <param name="Value">What to match.</param>
        public void AddQuery(int FieldId, QueryOption Query, string Value)
        {
            Value = Value.ToUpper();
            queries.Add(new PersonalFieldCriterion(FieldId, Query, Value));
        }

        internal PersonalFieldQueryRecord BuildRecord()
        {
            PersonalFieldQueryRecord cq = new PersonalFieldQueryRecord("", -1);
            {
                cq.OperationType = (int)OperationType;
            }
            foreach (PersonalFieldCriterion q in queries)
            {
				PersonalFieldRecord p = new PersonalFieldRecord(q.FieldId, "", 0, "", 0, 0, 0);
				{
					p.otpdg_charvalue = q.Value;
					p.QueryMode = (EvvirenRecord.DateQueryMode)q.Query;
				}
				cq._otpdg_pfeAdd(p);
            }
            cq.otpdg_data_type = EvvirenRecord.RecordOperation.behaveAsQuery;
            return cq;
        }
    }
}
