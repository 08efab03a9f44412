/*
 * Holds one from/to range of a gathering. Each instance gets a new Guid in its constructor, which
 * Create does not send to the backend. The two Pretty properties join the short date and the short
 * time with " - ".
 */
using Parse;
using System;

namespace FenleVio.Models
{
    public class EventTimeSpan
    {
        public Guid Id { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public String FromDatePretty => $"{FromDate.ToShortDateString()} - {FromDate.ToShortTimeString()}";
        public String ToDatePretty => $"{ToDate.ToShortDateString()} - {ToDate.ToShortTimeString()}";

        public EventTimeSpan()
        {
            Id = Guid.NewGuid();
        }
    }
}
