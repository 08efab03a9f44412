/*
 * Writes gatherings to the Parse backend and reads them back. Create saves one Event object and
 * then one EventTimeSpan object per date range. Each EventTimeSpan points back to the event and
 * carries the same geopoint and ACL. GetEvents calls the getEvents cloud function, which returns
 * time-span objects. It turns each one whose linked event is approved into one Event model, so a
 * gathering with several matching ranges appears once per range.
 */
using FenleVio.Models;
using Parse;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace FenleVio.Helpers
{
    public static class EventHelper
    {
        public static async Task<bool> Create(Event evt)
        {
            // A gathering needs at least one date range, because firstDate and lastDate are
            // derived from the ranges below. With none, nothing is saved.
            if (evt.EventTimeSpans == null || evt.EventTimeSpans.Count == 0)
            {
                return false;
            }

            try
            {
                var user = ParseUser.CurrentUser;
                // The current user becomes the owner with read and write access. The following
                // lines add public read access, deny public write access and grant the SysAdmin
                // role both read and write access.
                var evtACL = new ParseACL(ParseUser.CurrentUser);
                // Make publicly readable, writable for admin
                evtACL.PublicReadAccess = true;
                evtACL.PublicWriteAccess = false;
                evtACL.SetRoleReadAccess("SysAdmin", true);
                evtACL.SetRoleWriteAccess("SysAdmin", true);

                // The event and every time span share this point, so a location query on time
                // spans finds the same position as the event.
                ParseGeoPoint geopoint = new ParseGeoPoint(evt.Latitude, evt.Longitude);

                var eventPO = new ParseObject("Event");
                eventPO["title"] = evt.Title;
                eventPO["description"] = evt.Description;
                eventPO["locationDescription"] = evt.LocationDescription;
                eventPO["street"] = evt.Street;
                eventPO["floor"] = evt.Floor;
                eventPO["zip"] = evt.Zip;
                eventPO["city"] = evt.City;
                eventPO["country"] = evt.Country;
                eventPO["user"] = user;
                // The organizer name is copied as text at save time, so it does not follow later
                // changes to the user's name fields.
                eventPO["organizer"] = $"{user["firstName"]} {user["lastName"]}";
                eventPO["location"] = geopoint;
                eventPO["isCommercialEvent"] = evt.IsCommercialEvent;
                eventPO["readMoreLink"] = evt.ReadMoreLink;
                // Spans are sorted separately for the two bounds. For spans (from 3, to 5) and
                // (from 1, to 9), firstDate is 1 and lastDate is 9, even when one span does not
                // hold both.
                eventPO["firstDate"] = evt.EventTimeSpans.OrderBy(ts => ts.FromDate).First().FromDate.ToUniversalTime();
                eventPO["lastDate"] = evt.EventTimeSpans.OrderBy(ts => ts.ToDate).Last().ToDate.ToUniversalTime();
                eventPO["approved"] = false;
                eventPO["rejected"] = false;
                eventPO.ACL = evtACL;
                // The event must be saved before its spans, because each span stores a pointer to
                // it. If a later span save throws, the event and the spans already saved stay
                // stored and the method returns false.
                await eventPO.SaveAsync();

                foreach (var ts in evt.EventTimeSpans)
                {
                    var timespanPO = new ParseObject("EventTimeSpan");
                    timespanPO["fromDate"] = ts.FromDate.ToUniversalTime();
                    timespanPO["toDate"] = ts.ToDate.ToUniversalTime();
                    timespanPO["event"] = eventPO;
                    timespanPO["location"] = geopoint;
                    timespanPO.ACL = evtACL;
                    await timespanPO.SaveAsync();
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }

        public static async Task<List<Event>> GetEvents(DateTime fromDate, DateTime toDate, double latitude, double longitude, double distance)
        {
            try
            {
                // The window is widened by one second at the start and one full day at the end
                // before it is sent. For example, a toDate at midnight becomes the following
                // midnight.
                fromDate = fromDate.AddSeconds(-1);
                toDate = toDate.AddDays(1);

                var data = new Dictionary<string, object>
                {
                    { "fromDate", fromDate },
                    { "toDate", toDate },
                    { "latitude", latitude },
                    { "longitude", longitude },
                    { "distance", distance }
                };

                // Each result item is expected to be a ParseObject whose "event" field holds the
                // gathering. A different item type fails the cast in the loop below.
                var timespans = await ParseCloud.CallFunctionAsync<List<object>>("getEvents", data);
                var events = new List<Event>();
                foreach (ParseObject timespan in timespans)
                {
                    var eventPO = timespan.Get<ParseObject>("event");

                    // Only add events that has been approved.
                    if (eventPO.ContainsKey("approved") && eventPO.Get<bool>("approved"))
                    {
                        // The model takes its text and location from the event object and its
                        // dates from this particular span.
                        var evt = new Event(eventPO, timespan);
                        events.Add(evt);
                    }
                }

                return events;

            }
            catch (ParseException e)
            {
                throw e;
            }
        }

    }
}
