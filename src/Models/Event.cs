/*
 * Client-side model of a gathering. For creation, it is filled through the long constructor and
 * passed to EventHelper.Create with its list of EventTimeSpan items. When read back, the
 * ParseObject constructor merges one event object with one of its time spans. Such an instance
 * then stands for a single occurrence, and its date fields come from that span instead of from
 * EventTimeSpans.
 */
using FenleVio.Helpers;
using Parse;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FenleVio.Models
{
    public class Event
    {

        /// <summary>
        /// These fields are set only by the ParseObject constructor, already converted to local
        /// time. Otherwise they keep DateTime's default value.
        /// </summary>
        private DateTime _fromDateTime, _toDateTime;

        /// <summary>
        /// When built from Parse, this is the event's ObjectId, so occurrences of the same
        /// gathering share one Id.
        /// </summary>
        public string Id { get; set; }

        public string Title { get; set; }
        public string Description { get; set; }
        public string Street { get; set; }
        public string Floor { get; set; }
        public string Zip { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string LocationDescription { get; set; }
        public List<EventTimeSpan> EventTimeSpans { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public bool IsCommercialEvent { get; set; }
        public string ReadMoreLink { get; set; }
        public string Organizer { get; set; }
        /// <summary>
        /// The field already holds local time. Calling ToLocalTime on a local-kind value leaves it
        /// unchanged, so this string matches ToDateAndTimeString's formatting.
        /// </summary>
        public String FromDateAndTimeString => $"{_fromDateTime.ToLocalTime().ToShortDateString()} {_fromDateTime.ToLocalTime().ToShortTimeString()}";
        public DateTime FromDateAndTime => _fromDateTime;
        public String ToDateAndTimeString => $"{_toDateTime.ToShortDateString()} {_toDateTime.ToShortTimeString()}";
        public DateTime ToDateAndTime => _toDateTime;
        /// <summary>
        /// Floor and Country are left out. For example, Street S, Zip Z and City C give "S, Z C".
        /// </summary>
        public string FullAddress => $"{Street}, {Zip} {City}";
    
        public Event()
        {
        }

        /// <summary>
        /// Leaves Id, Organizer and both occurrence dates unset. Those are filled only when an
        /// event is read back from the backend.
        /// </summary>
        public Event(string title, string description, string street, string floor, string zip, string city, string country, string locationDescription, double latitude, double longitude, bool isCommercialEvent, string readMoreLink, List<EventTimeSpan> timespans)
        {
            Title = title;
            Description = description;
            Street = street;
            Floor = floor;
            Zip = zip;
            City = city;
            Country = country;
            LocationDescription = locationDescription;
            Latitude = latitude;
            Longitude = longitude;
            IsCommercialEvent = isCommercialEvent;
            ReadMoreLink = readMoreLink;
            EventTimeSpans = timespans;
        }

        /// <summary>
        /// Any key missing on either object leaves its property at the default value (null, 0,
        /// false or the default DateTime) instead of throwing.
        /// </summary>
        public Event(ParseObject eventPO, ParseObject timespanPO)
        {
            Id = eventPO.ObjectId;
            //First get info from event po and then from timespan po

            if (eventPO.ContainsKey("title"))
            {
                Title = eventPO.Get<string>("title");
            }
            if (eventPO.ContainsKey("description"))
            {
                Description = eventPO.Get<string>("description");
            }
            if (eventPO.ContainsKey("street"))
            {
                Street = eventPO.Get<string>("street");
            }
            if (eventPO.ContainsKey("floor"))
            {
                Floor = eventPO.Get<string>("floor");
            }
            if (eventPO.ContainsKey("zip"))
            {
                Zip = eventPO.Get<string>("zip");
            }
            if (eventPO.ContainsKey("city"))
            {
                City = eventPO.Get<string>("city");
            }
            if (eventPO.ContainsKey("country"))
            {
                Country = eventPO.Get<string>("country");
            }
            if (eventPO.ContainsKey("locationDescription"))
            {
                LocationDescription = eventPO.Get<string>("locationDescription");
            }
            // A missing location leaves Latitude and Longitude at 0.
            if (eventPO.ContainsKey("location"))
            {
                var location = eventPO.Get<ParseGeoPoint>("location");
                Latitude = location.Latitude;
                Longitude = location.Longitude;
            }
            if (eventPO.ContainsKey("isCommercialEvent"))
            {
                IsCommercialEvent = eventPO.Get<bool>("isCommercialEvent");
            }
            if (eventPO.ContainsKey("readMoreLink"))
            {
                ReadMoreLink = eventPO.Get<string>("readMoreLink");
            }
            if (eventPO.ContainsKey("organizer"))
            {
                Organizer = eventPO.Get<string>("organizer");
            }
            // Only these two fields come from the time-span object. All other values come from the
            // event object.
            if (timespanPO.ContainsKey("fromDate"))
            {
                _fromDateTime = timespanPO.Get<DateTime>("fromDate").ToLocalTime();
            }
            if (timespanPO.ContainsKey("toDate"))
            {
                _toDateTime = timespanPO.Get<DateTime>("toDate").ToLocalTime();
            }
        }

        /// <summary>
        /// The event with this object id, merged with its earliest time span. Throws a
        /// ParseException when either is not found.
        /// </summary>
        public static async Task<Event> GetEventAsyncByObjId(string id)
        {
            var eventPO = await ParseObject.GetQuery("Event").GetAsync(id);
            var timespanPO = await ParseObject.GetQuery("EventTimeSpan").WhereEqualTo("event", eventPO).OrderBy("fromDate").FirstAsync();
            return new Event(eventPO, timespanPO);
        }
    }
}
