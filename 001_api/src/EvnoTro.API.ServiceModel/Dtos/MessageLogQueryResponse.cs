/*
 * Describes one logged outgoing message: its receiver, title and body, the booking it belongs to
 * if any, when it was created, planned for and sent, how many retries it took, and whether it went
 * by email or SMS.
 */
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{

    public class MessageLogQueryResponse
    {
        [ApiMember(Description = "The message log id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The booking id for the message (if connected to a booking).")]
        public virtual int? BookingId { get; set; }

        [ApiMember(Description = "The message receiver. Either a email or a mobile phone number.")]
        public virtual string Receiver { get; set; }

        [ApiMember(Description = "Nessage Title.")]
        public virtual string MessageTitle { get; set; }

        [ApiMember(Description = "Nessage Body.")]
        public virtual string MessageBody { get; set; }

        [ApiMember(Description = "When message was created.")]
        public virtual DateTime Created { get; set; }
        
        /// <summary>
        /// Not nullable, so every logged message has a planned send time.
        /// </summary>
        [ApiMember(Description = "When the message will be sent.")]
        public virtual DateTime ToSendDate { get; set; }

        /// <summary>
        /// Nullable, so a message not yet sent has no SentDate, and the Sent flag tells the two
        /// cases apart.
        /// </summary>
        [ApiMember(Description = "When the message was sent.")]
        public virtual DateTime? SentDate { get; set; }

        [ApiMember(Description = "If Message is sent")]
        public virtual bool Sent { get; set; }

        [ApiMember(Description = "Number of retries to send the message")]
        public virtual int MessageRetries { get; set; }

        /// <summary>
        /// Uses the same numbers as the send methods from GET /messages/templates/sendmethods: 1
        /// for email and 2 for SMS.
        /// </summary>
        [ApiMember(Description = "Send Method. 1 = Email, 2 = SMS")]
        public virtual int SendMethodId { get; set; }
    }
}
