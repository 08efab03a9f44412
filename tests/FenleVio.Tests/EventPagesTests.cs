/*
 * Drives the events list, map search, calendar, day list, details page, expired-session handling
 * and event creation through AppDriver. AppDriver starts a page, types into labelled fields, taps
 * controls, answers alerts, and exposes the screen text through Shown and WaitFor. Organizer signs
 * up one user, creates an approved and an unapproved event at the same place and time through
 * EventHelperTests.CreateEvent, and then opens EventsPage. That setup lets the search tests show
 * that approval alone decides what is listed. Saved data is checked over REST with AppDriver.Get.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using Android.App;
using System.Threading.Tasks;
using FenleVio.Helpers;
using FenleVio.Models;
using Parse;
using Xunit;

namespace FenleVio.Tests
{
    public class EventPagesTests
    {
        /// <summary>
        /// Three days ahead, so the events fall inside the near-term search windows.
        /// </summary>
        static readonly DateTime Day = DateTime.Today.AddDays(3);

        /// <summary>
        /// A logged-in organizer with one approved and one unapproved event at Torvet 1, Esbjerg.
        /// </summary>
        static async Task<(AppDriver app, string approved, string unapproved)> Organizer()
        {
            var app = new AppDriver();
            await AppDriver.SignUp(AppDriver.NewEmail());
            var approved = await EventHelperTests.CreateEvent("Godkendt " + Guid.NewGuid().ToString("N"), 55.4678, 8.45066, (Day.AddHours(14), Day.AddHours(16)));
            await AppDriver.Approve("Event", approved.ObjectId);
            var unapproved = await EventHelperTests.CreateEvent("Afventer " + Guid.NewGuid().ToString("N"), 55.4678, 8.45066, (Day.AddHours(14), Day.AddHours(16)));
            // The page starts only after both events exist and the user is signed in. The titles
            // are returned as the text to look for on screen.
            return (app.Start("EventsPage"), approved.Get<string>("title"), unapproved.Get<string>("title"));
        }

        [Fact]
        public async Task Search_lists_approved_events_with_pins_calendar_and_status_and_keeps_the_choices()
        {
            var (app, approved, unapproved) = await Organizer();
            app.Enter("Søg efter adresse", "Torvet 1 6700 Esbjerg");
            // Entering an address geocodes it. The map line shows the centre to five decimals and
            // the default 10 km radius until a distance is picked.
            app.WaitFor("Kort: midt 55.46780, 8.45066, radius 10 km");
            app.Enter("Afstand", "25 km");
            app.WaitFor("radius 25 km");
            app.Tap("Søg");
            // WaitFor returns the whole screen text once the approved title appears.
            var shown = app.WaitFor(approved);
            Assert.DoesNotContain(unapproved, shown);
            Assert.Contains("nål: " + approved, shown);
            // The count may be a number or "Ingen", because events from other runs can fall in the
            // same search.
            Assert.Matches(@"\n    (\d+|Ingen) begivenheder fundet", shown);
            // The list writes times as "14.00" with a period. The calendar checked below uses
            // dd-MM-yyyy and "14:00".
            Assert.Contains(Day.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) + " 14.00", shown);
            Assert.Contains("Torvet 1, 6700 Esbjerg", shown);

            // The calendar view lists date, time and title without the address, and switches its
            // toggle to the calendar icon.
            app.Tap("(calendar)");
            shown = app.WaitFor("Kalender");
            Assert.Contains(Day.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + " 14:00 " + approved, shown);
            Assert.Contains("ikke licenseret", shown);
            Assert.Contains("(white_calendar_icon)", shown);
            Assert.DoesNotContain("Torvet 1, 6700 Esbjerg", shown);
            // Switching back to the list removes the calendar and shows the list icon.
            app.Tap("(list)");
            Assert.DoesNotContain("Kalender", app.WaitFor("(white_list_icon)"));

            // A new AppDriver on the same DataHome acts as a restart. The address and distance
            // come back, so both are stored in the data folder.
            var restarted = new AppDriver(app.DataHome).Start("EventsPage");
            restarted.WaitFor("Søg efter adresse: Torvet 1 6700 Esbjerg");
            restarted.WaitFor("Afstand: 25 km");
        }

        [Fact]
        public async Task Calendar_day_opens_the_day_list_and_a_row_opens_the_details()
        {
            var (app, approved, _) = await Organizer();
            app.Enter("Søg efter adresse", "Torvet 1 6700 Esbjerg");
            app.WaitFor("Kort: midt 55.46780");
            app.Tap("Søg");
            app.WaitFor(approved);
            app.Tap("(calendar)");
            // A date with no event leaves the app on EventsPage.
            app.Enter("Kalender", Day.AddDays(1).ToString("dd-MM-yyyy", CultureInfo.InvariantCulture));
            Assert.Contains("=== EventsPage", app.Shown);
            // A date that has an event opens the day list.
            app.Enter("Kalender", Day.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture));
            app.WaitFor("=== InDayEventsPage");
            app.Tap(approved);
            // Details load asynchronously. The page header appears first, and the organizer name
            // only once the event has loaded.
            var shown = app.WaitFor("=== EventDetailsPage");
            shown = app.WaitFor("Anne Hansen");
            Assert.Contains(approved, shown);
            Assert.Contains("Torvet 1, 6700 Esbjerg, Danmark", shown);
            Assert.Contains("Fra " + Day.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) + " 14.00 til", shown);
            // Back returns to the day list the details were opened from.
            app.Tap("Tilbage");
            app.WaitFor("=== InDayEventsPage");
        }

        [Fact]
        public async Task Details_page_loads_an_event_by_its_object_id()
        {
            var (app, approved, _) = await Organizer();
            var id = (await ParseObject.GetQuery("Event").WhereEqualTo("title", approved).FirstAsync()).ObjectId;
            // The page and its load call are created on the UI thread. The load task is then
            // awaited off that thread before the page is pushed modally onto the top page's
            // Navigation.
            var (page, loading) = ActivityThread.Current.Invoke(() =>
            {
                var details = new EventDetailsPage();
                return (details, details.InitLoadEventDetailsView(id));
            });
            await loading;
            await ActivityThread.Current.Invoke(() => app.Screen.Top.Navigation.PushModalAsync(page));
            Assert.Contains(approved, app.WaitFor("Anne Hansen"));
        }

        [Fact]
        public async Task Search_with_an_ended_session_alerts_and_returns_to_the_login_page()
        {
            var (app, _, _) = await Organizer();
            using (var http = new HttpClient())
            {
                // Logging out over REST invalidates the session token while the app still holds
                // it, so the next search runs with a dead session.
                var logout = new HttpRequestMessage(HttpMethod.Post, ParseClient.ServerUrl + "logout");
                logout.Headers.Add("X-Parse-Application-Id", "YOUR_PARSE_APPLICATION_ID");
                logout.Headers.Add("X-Parse-Windows-Key", "YOUR_PARSE_CLIENT_KEY");
                logout.Headers.Add("X-Parse-Session-Token", ParseUser.CurrentUser.SessionToken);
                (await http.SendAsync(logout)).EnsureSuccessStatusCode();
            }
            app.Tap("Søg");
            // The app alerts that it must restart, goes to the login page and clears CurrentUser.
            app.Answer("Vi bliver nød til at genstarte app'en");
            app.WaitFor("] Log ind");
            Assert.Null(ParseUser.CurrentUser);
        }

        [Fact]
        public async Task Create_event_saves_the_event_with_its_remaining_time_ranges()
        {
            var app = new AppDriver();
            // A company user makes the event commercial, which is checked as isCommercialEvent
            // below.
            await AppDriver.SignUp(AppDriver.NewEmail(), isCompany: true);
            app.Start("EventsPage");
            app.Tap("Opret begivenhed");
            app.WaitFor("=== CreateEventPage");
            app.Enter("Søg efter adresse", "Algade 10 Aalborg");
            // The address lookup fills the street and postal code fields by itself.
            app.WaitFor("Vejnavn og nummer: Algade 10");
            Assert.Contains("Postnummer: 9000", app.WaitFor("Adressen er fundet på kortet"));
            var date = Day.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
            foreach (var (from, to) in new[] { ("10:00", "12:00"), ("13:00", "15:00"), ("18:00", "20:00") })
            {
                app.Enter("Dato:", date);
                app.Enter("Tid:", from);
                // Index 1 targets the second Dato and Tid fields, the end of the range.
                app.Enter("Dato:", date, 1);
                app.Enter("Tid:", to, 1);
                app.Tap("<+>");
            }
            // Closing row 1 removes the 13:00–15:00 range, so two of the three ranges remain.
            app.Tap("<close>", 1);
            var shown = app.Shown;
            Assert.DoesNotContain("13.00", shown);
            var title = "Strik " + Guid.NewGuid().ToString("N");
            app.Enter("Overskrift", title);
            app.Enter("Beskrivelse", "Vi strikker");
            app.Enter("Land", "Danmark");
            app.Enter("Link til mere information", "www.example.com/strik");
            app.Tap("Opret begivenhed");
            app.Answer("Er du sikker på at du vil oprette din begivenhed");
            app.Answer("Din begivenhed er nu oprettet");
            app.WaitFor("=== EventsPage");

            var saved = await AppDriver.Get("classes/Event?where=" + Uri.EscapeDataString("{\"title\":\"" + title + "\"}"));
            Assert.Contains("\"readMoreLink\":\"http://www.example.com/strik\"", saved);
            Assert.Contains("\"isCommercialEvent\":true", saved);
            Assert.Contains("\"approved\":false", saved);
            Assert.Contains("\"street\":\"Algade 10\"", saved);
            var id = System.Text.RegularExpressions.Regex.Match(saved, "\"objectId\":\"(\\w+)\"").Groups[1].Value;
            // count=1 with limit=0 asks the server for the count only, and 2 matches the ranges
            // left after the removal.
            var spans = await AppDriver.Get("classes/EventTimeSpan?count=1&limit=0&where=" + Uri.EscapeDataString("{\"event\":{\"__type\":\"Pointer\",\"className\":\"Event\",\"objectId\":\"" + id + "\"}}"));
            Assert.Contains("\"count\":2", spans);
        }

        [Fact]
        public async Task Create_event_checks_show_their_alerts_in_order()
        {
            var app = new AppDriver();
            await AppDriver.SignUp(AppDriver.NewEmail());
            app.Start("EventsPage");
            app.Tap("Opret begivenhed");
            app.WaitFor("=== CreateEventPage");
            // Taps create and answers the alert it raises. Each call below fills only the field
            // just complained about, so the alerts must come in exactly this order.
            void Expect(string alert)
            {
                app.Tap("Opret begivenhed");
                app.Answer(alert);
            }
            Expect("Tilføj venligst mindst ét tidspunkt");
            // Adding one range with its fields untouched is enough to pass the first check.
            app.Tap("<+>");
            Expect("Indtast venligst en overskrift");
            app.Enter("Overskrift", "Strik");
            Expect("Beskriv venligst din begivenhed");
            app.Enter("Beskrivelse", "Vi strikker");
            Expect("Indtast venligst et vejnavn og nummer");
            app.Enter("Vejnavn og nummer", "Ukendtvej 1");
            Expect("Indtast venligst et postnummer");
            app.Enter("Postnummer", "9999");
            Expect("Indtast venligst en by");
            app.Enter("By", "Ingenby");
            // An unknown address sets the not-found status, and create is then refused with its
            // own alert.
            app.WaitFor("Adressen blev ikke fundet på kortet");
            Expect("Din adresse er ikke fundet på kortet");
            app.Enter("Vejnavn og nummer", "Algade 20");
            app.Enter("Postnummer", "4000");
            app.Enter("By", "Roskilde");
            app.WaitFor("Adressen er fundet på kortet");
            app.Enter("Link til mere information", "ikke et link");
            Expect("Linket er ikke gyldigt");
            // An empty link passes, so the link is optional.
            app.Enter("Link til mere information", "");
            app.Tap("Opret begivenhed");
            // Answering "2" picks the second choice of the confirmation, and the create page stays
            // open.
            app.Answer("Er du sikker", "2");
            Assert.Contains("=== CreateEventPage", app.Shown);
        }
    }
}
