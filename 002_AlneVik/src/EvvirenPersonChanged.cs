/*
 * Public event value saying that a person changed, holding the person's external id and
 * modification time. The internal constructor copies both from a SubscriptionRequest; after the
 * parameterless constructor they are set through the public properties.
 */
using System;

namespace AlneVik
{
    public class EvvirenPersonChanged : IEvvirenPersonEvent
    {
        private DateTime dateModified;
        private string externalId;

        /// <summary>
        /// For serializing
        /// </summary>
        public EvvirenPersonChanged()
        { }
        
        /// <summary>
        /// Only these two fields of the request are kept.
        /// </summary>
        internal EvvirenPersonChanged(SubscriptionRequest eventData)
        {
            ExternalId = eventData.ExternalId;
            DateModified = eventData.DateModified;
        }

        /// <summary>
        /// Spåra dåtumet då personen uppdaterades.
        /// </summary>
        public DateTime DateModified
        {
            get
            {
                return dateModified;
            }
            set
            {
                dateModified = value;
            }
        }

        /// <summary>
        /// PersonnummerID
        /// </summary>
        public string ExternalId
        {
            get
            {
                return externalId;
            }
            set
            {
                externalId = value;
            }
        }
    }
}
