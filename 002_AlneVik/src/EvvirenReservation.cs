/*
 * Holds one reservation, either built from a ReservationRecord answer or created empty by client
 * code. Building from a record copies every field, including the override id and state. An empty
 * reservation starts with the unit, access group and object ids at -1. Every value except
 * OverrideID is a settable property, and OverrideID reads an internal field that only code in this
 * assembly can set.
 */
using System;

namespace AlneVik
{
    public class EvvirenReservation : IEvvirenReservation
    {
        /// <summary>
        /// Internal so assembly code can set it while callers only read OverrideID; the public
        /// constructor leaves it 0.
        /// </summary>
        internal int overrideIdValue;

        internal EvvirenReservation(ReservationRecord answer)
        {
            this.From = answer.From;
            this.Identifier = answer.Identifier;
            this.Object1 = answer.Object1;
            this.Object2 = answer.Object2;
            this.Object3 = answer.Object3;
            this.overrideIdValue = answer.OverrideId;
            this.ReservationID = answer.ReservationId;
            this.To = answer.To;

            this.AccessGroupId = answer.AccessGroupId;
            this.AccessGroupText = answer.AccessGroupText;
            this.ObjectId = answer.ObjectId;
            // The enum cast keeps any State number, whether or not ReservationStates names it.
            this.ReservationState = (ReservationStates)answer.State;
            this.UnitId = answer.UnitId;
            this.UnitText = answer.UnitText;

        }


        /// <summary>
        /// The ids start at -1, while From and To stay DateTime.MinValue and all text fields stay
        /// null until set.
        /// </summary>
        public EvvirenReservation()
        {
            this.UnitId = -1;
            this.AccessGroupId = -1;
            this.ObjectId = -1;
        }

        #region IEvvirenReservation Members

        public DateTime From
        {
            get;
            set;
        }

        public string Identifier
        {
            get;
            set;
        }

        public string Object1
        {
            get;
            set;
        }

        public string Object2
        {
            get;
            set;
        }

        public string Object3
        {
            get;
            set;
        }

        public int OverrideID
        {
            get { return this.overrideIdValue; }
        }

        public int ReservationID
        {
            get;
            set;
        }

        public DateTime To
        {
            get;
            set;
        }

        /// <summary>
        /// Formats eleven values into one line; placeholders 0 to 10 follow the argument order.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ReservationID: {0}, Identifier: {1}, Object1: {2}, Object2: {3}, Object3: {4}, From: {5}, To: {6}, OverrideID: {7}, ReservationState: {8}, UnitTest: {9}, AccessGroupText: {10}",
                ReservationID, Identifier, Object1, Object2, Object3, From, To, OverrideID, ReservationState, UnitText, AccessGroupText);
        }

        public int ObjectId
        {
            get;
            set;
        }

        public int UnitId
        {
            get;
            set;
        }

        public int AccessGroupId
        {
            get;
            set;
        }

        public ReservationStates ReservationState
        {
            get;
            set; 
        }

        public string UnitText
        {
            get;
            set;
        }

        public string AccessGroupText
        {
            get;
            set;
        }

        #endregion
    }
}
