/*
 * Tests event creation, reading events back, event search, building an Event from Parse objects,
 * the fixed view model and email validation, against a Parse server reached through AppDriver.
 * CreateEvent is shared with EventPagesTests. It calls EventHelper.Create as the signed-in user
 * and then reads the saved Event row back by title, so each caller puts a Guid in the title to
 * keep it unique. Every test that writes to the server first constructs an AppDriver and signs up,
 * because Create links the event to the current user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FenleVio.Helpers;
using FenleVio.Models;
using FenleVio.ViewModel;
using Parse;
using Xunit;

namespace FenleVio.Tests
{
    public class EventHelperTests
    {
        /// <summary>
        /// Relative to today, so every range built from it lies five days in the future whenever
        /// the tests run.
        /// </summary>
        static readonly DateTime Day = DateTime.Today.AddDays(5);

        /// <summary>
        /// Creates an event through EventHelper.Create as the logged-in user and reads it back.
        /// </summary>
        public static async Task<ParseObject> CreateEvent(string title, double latitude, double longitude, params (DateTime from, DateTime to)[] spans)
        {
            // Each (from, to) tuple becomes one EventTimeSpan, in the order the caller passed
            // them.
            var timespans = spans.Select(s => new EventTimeSpan { FromDate = s.from, ToDate = s.to }).ToList();
            // Create reports success as a bool, and the assert stops the caller here rather than
            // at the query below. Every field except title, coordinates and ranges is fixed, so
            // events made here share one address whatever their coordinates.
            Assert.True(await EventHelper.Create(new Event(title, "Beskrivelse", "Torvet 1", "1. sal", "6700", "Esbjerg", "Danmark", "Ved springvandet", latitude, longitude, false, "", timespans)));
            // Matching on title relies on the caller making it unique; FirstAsync takes whichever
            // row comes first.
            return await ParseObject.GetQuery("Event").WhereEqualTo("title", title).FirstAsync();
        }

        [Fact]
        public async Task Create_saves_the_event_and_one_time_span_per_range_and_refuses_no_ranges()
        {
            // The instance is not used; it is only constructed before SignUp, as in every server
            // test here.
            new AppDriver();
            var user = await AppDriver.SignUp(AppDriver.NewEmail());
            // An empty range list makes Create return false instead of saving.
            Assert.False(await EventHelper.Create(new Event("Ingen tider", "", "", "", "", "", "", "", 55, 12, false, "", new List<EventTimeSpan>())));

            var title = "Ny " + Guid.NewGuid().ToString("N");
            // The ranges are given out of order, 03:00–05:00 then 01:00–09:00. The checks below
            // expect firstDate 01:00 and lastDate 09:00, so Create takes the earliest start and
            // the latest end, not the first range.
            var evt = await CreateEvent(title, 55.4678, 8.45066, (Day.AddHours(3), Day.AddHours(5)), (Day.AddHours(1), Day.AddHours(9)));
            Assert.Equal("Anne Hansen", evt.Get<string>("organizer"));
            // Parse hands dates back in UTC, so the local expected value is converted before
            // comparing.
            Assert.Equal(Day.AddHours(1).ToUniversalTime(), evt.Get<DateTime>("firstDate"));
            Assert.Equal(Day.AddHours(9).ToUniversalTime(), evt.Get<DateTime>("lastDate"));
            // New events start unapproved and need Approve before searches show them.
            Assert.False(evt.Get<bool>("approved"));
            Assert.Equal(user.ObjectId, evt.Get<ParseObject>("user").ObjectId);
            // Compared to four decimal places.
            Assert.Equal(55.4678, evt.Get<ParseGeoPoint>("location").Latitude, 4);

            // The raw REST reply includes the ACL, which the checks below read as JSON text.
            var raw = await AppDriver.Get("classes/Event/" + evt.ObjectId);
            Assert.Contains("\"*\":{\"read\":true}", raw);
            Assert.Contains("\"role:SysAdmin\":{\"read\":true,\"write\":true}", raw);
            Assert.Contains("\"" + user.ObjectId + "\":{\"read\":true,\"write\":true}", raw);

            // The result pairs the event with its 01:00–09:00 range, the one with the earliest
            // start. Its times come back in local time, with no UTC conversion.
            var earliest = await Event.GetEventAsyncByObjId(evt.ObjectId);
            Assert.Equal(title, earliest.Title);
            Assert.Equal(evt.ObjectId, earliest.Id);
            Assert.Equal(Day.AddHours(1), earliest.FromDateAndTime);
            Assert.Equal(Day.AddHours(9), earliest.ToDateAndTime);
            // FullAddress joins street, postal code and city as "street, code city".
            Assert.Equal("Torvet 1, 6700 Esbjerg", earliest.FullAddress);
            // An unknown id throws ParseException instead of returning null.
            await Assert.ThrowsAsync<ParseException>(() => Event.GetEventAsyncByObjId("ingenting"));
        }

        [Fact]
        public async Task GetEvents_finds_approved_events_once_per_range_within_the_window_and_radius()
        {
            new AppDriver();
            await AppDriver.SignUp(AppDriver.NewEmail());
            // Stændertorvet, Roskilde, on a day far ahead; events of earlier runs are left out by id.
            var day = DateTime.Today.AddDays(400 + new Random().Next(3000));
            // "twice" has two ranges on the same day, 10–11 and 20–22. "late" is two days later.
            // "far" sits about 225 km from the search centre used below, while the others are
            // about 7 km away.
            var twice = await CreateEvent("To " + Guid.NewGuid().ToString("N"), 55.64205, 12.08087, (day.AddHours(10), day.AddHours(11)), (day.AddHours(20), day.AddHours(22)));
            var late = await CreateEvent("Sen " + Guid.NewGuid().ToString("N"), 55.64205, 12.08087, (day.AddDays(2).AddHours(10), day.AddDays(2).AddHours(11)));
            var far = await CreateEvent("Fjern " + Guid.NewGuid().ToString("N"), 55.4678, 8.45066, (day.AddHours(10), day.AddHours(11)));
            // Never approved, so it must stay out of every search.
            var waiting = await CreateEvent("Venter " + Guid.NewGuid().ToString("N"), 55.64205, 12.08087, (day.AddHours(10), day.AddHours(11)));
            foreach (var evt in new[] { twice, late, far })
                await AppDriver.Approve("Event", evt.ObjectId);
            var ours = new[] { twice, late, far, waiting }.Select(e => e.ObjectId).ToList();

            // The window's end widens by a day, so the second range ending at 22:00 is found.
            var found = (await EventHelper.GetEvents(day, day, 55.6, 12.0, 25)).Where(e => ours.Contains(e.Id)).ToList();
            // Only "twice" is found, once per range. "late" is outside the one-day window, "far"
            // is outside 25 km, and "waiting" is unapproved.
            Assert.Equal(new[] { twice.ObjectId, twice.ObjectId }, found.Select(e => e.Id));
            Assert.Equal(new[] { day.AddHours(10), day.AddHours(20) }, found.Select(e => e.FromDateAndTime));
            // City comes from the stored address fields, not the coordinates, so it is the fixed
            // city from CreateEvent even for an event placed elsewhere.
            Assert.Equal("Esbjerg", found[0].City);

            // A window of day to day+2 and 250 km takes in both ranges of "twice" plus "late" and
            // "far", for 4 results. Approval still keeps "waiting" out.
            var wide = (await EventHelper.GetEvents(day, day.AddDays(2), 55.6, 12.0, 250)).Where(e => ours.Contains(e.Id)).ToList();
            Assert.Equal(4, wide.Count);
            Assert.DoesNotContain(wide, e => e.Id == waiting.ObjectId);
        }

        [Fact]
        public void Event_from_Parse_objects_leaves_missing_keys_at_their_defaults()
        {
            var eventPO = new ParseObject("Event");
            eventPO["title"] = "Strik";
            eventPO["location"] = new ParseGeoPoint(56.1, 10.2);
            var timespanPO = new ParseObject("EventTimeSpan");
            timespanPO["fromDate"] = new DateTime(2026, 12, 24, 13, 0, 0, DateTimeKind.Utc);

            // Reads fields from the Event object and times from the EventTimeSpan object. Keys
            // that are absent fall back to defaults instead of throwing.
            var evt = new Event(eventPO, timespanPO);
            Assert.Equal("Strik", evt.Title);
            Assert.Null(evt.Street);
            Assert.Equal(56.1, evt.Latitude);
            Assert.False(evt.IsCommercialEvent);
            // The stored UTC time is converted to local time.
            Assert.Equal(new DateTime(2026, 12, 24, 13, 0, 0, DateTimeKind.Utc).ToLocalTime(), evt.FromDateAndTime);
            // toDate was never set, so ToDateAndTime stays default(DateTime).
            Assert.Equal(default(DateTime), evt.ToDateAndTime);
        }

        [Fact]
        public void EventViewModel_holds_its_four_fixed_events()
        {
            // The constructor fills Events with four hard-coded entries, ids "1" to "4", all with
            // the same title.
            var model = new EventViewModel();
            Assert.Equal(new[] { "1", "2", "3", "4" }, model.Events.Select(e => e.Id));
            Assert.All(model.Events, e => Assert.Equal("Strikathon", e.Title));
        }

        [Theory]
        [InlineData("anne.hansen@example.dk", true)]
        [InlineData("a-b_c@mit-firma.co.uk", true)]
        [InlineData("anne@example.info", true)]
        [InlineData("anne@example", false)]
        [InlineData("anne hansen@example.dk", false)]
        [InlineData("anne.example.dk", false)]
        [InlineData(null, false)]
        public void IsValidEmail_takes_suffixes_of_two_or_more_letters(string email, bool valid)
        {
            Assert.Equal(valid, UserHelper.IsValidEmail(email));
        }
    }
}
