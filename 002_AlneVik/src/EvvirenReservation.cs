using System;

namespace AlneVik
{
    public class EvvirenReservation : IEvvirenReservation
    {
        internal int overrideIdValue;

        internal EvvirenReservation(ReportRecord answer)
        {
            this.From = answer.Created;
            this.Identifier = answer.Title;
            this.Object1 = answer.Subtitle;
            this.Object2 = answer.Summary;
            this.Object3 = answer.Footer;
            this.overrideIdValue = answer.Rank;
            this.ReservationID = answer.Score;
            this.To = answer.Updated;

            this.AccessGroupId = answer.Page;
            this.AccessGroupText = answer.Author;
            this.ObjectId = answer.Count;
            this.ReservationState = (ReservationStates)answer.Kind15;
            this.UnitId = answer.Total;
            this.UnitText = answer.Body;

        }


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
