/*
 * Declares two data shapes used for time exceptions. TimeException describes a blocked span with a
 * recurrence flag and internal and public reason texts; its From and To satisfy both
 * ITimeException and IInterval. TimeExceptionReosurceDetails describes a resource attached to an
 * exception and carries a ResponseStatus for error reporting.
 */
using System;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// Because it implements IInterval, code written against that interface can treat a time
    /// exception like any other From–To span.
    /// </summary>
    public class TimeException : ITimeException, IInterval
    {
        [ApiMember(Description = "Time exception id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "Indicates wheter or not the time exception is recurring")]
        public virtual bool IsRecurring { get; set; }

        /// <summary>
        /// ReasonText and ReasonTextPublic are separate so that a private reason can be stored next
        /// to a different text meant for customers.
        /// </summary>
        [ApiMember(Description = "The reason of the time exception, example: Vacation, doctors appointment, ...")]
        public virtual string ReasonText { get; set; }

        [ApiMember(Description = "The public reason of the time exception, example: Vacation, doctors appointment, ...")]
        public virtual string ReasonTextPublic { get; set; }

        /// <summary>
        /// From and To are non-nullable, so an exception missing either bound carries
        /// DateTime.MinValue instead of null.
        /// </summary>
        [ApiMember(Description = "Time exception start")]
        public virtual DateTime From { get; set; }

        [ApiMember(Description = "Time exception end")]
        public virtual DateTime To { get; set; }
    }

    /// <summary>
    /// Keep this type name exactly as spelled, since clients generated from the metadata refer to
    /// it by name.
    /// </summary>
    public class TimeExceptionReosurceDetails
    {
        [ApiMember(Description = "Ids of the resources that owns this exception")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "Name of the resource")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "Description of the resource")]
        public virtual string Description { get; set; }

        [ApiMember(Description = "Color of the resource")]
        public virtual string Color { get; set; }

        /// <summary>
        /// Typed as Uri rather than string, so an invalid URL fails when the value is parsed
        /// instead of being carried as text.
        /// </summary>
        [ApiMember(Description = "Image of the resource")]
        public virtual Uri ImageUrl { get; set; }

        /// <summary>
        /// By ServiceStack convention, error details are written into a ResponseStatus property
        /// when this type is returned as a response.
        /// </summary>
        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
