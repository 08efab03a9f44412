/*
 * Searches for events within a chosen radius and date range around a geocoded address, and shows
 * them as a list, as month-calendar entries and as map pins. Typing in the address box is
 * debounced and then geocoded; the last position returned becomes CurrentPosition, and the map
 * recentres on it using the radius held in Km. The search button queries EventHelper with the
 * picker dates, that position and Km, then rebuilds all three views from the result. The radius
 * index and the searched address are kept in Preferences and restored when the page is built.
 */
using FenleVio.Helpers;
using FenleVio.Models;
using Syncfusion.SfCalendar.XForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;

namespace FenleVio
{
    public partial class EventsPage : ContentPage
    {
        /// <summary>
        /// True only while GetPosition awaits the geocoder; it is reset afterwards even if the
        /// lookup threw.
        /// </summary>
        public bool AddressSearchOngoing { get; set; }
        /// <summary>
        /// Search radius in kilometres, derived from the picker index; it sets both the map span
        /// and the event query radius.
        /// </summary>
        public double Km { get; set; }
        /// <summary>
        /// Centre of the search: the constructor's fixed default, or the last position geocoded
        /// from the address entry.
        /// </summary>
        public Position CurrentPosition { get; set; }
        /// <summary>
        /// Null until the first search completes.
        /// </summary>
        public ObservableCollection<Event> FoundEvents { get; set; }

        /// <summary>
        /// True while the list is shown and false while the month calendar is, so tapping the tab
        /// that is already active does nothing.
        /// </summary>
        bool EventListClicked = true;
        /// <summary>
        /// Holds the source for the pending address debounce delay.
        /// </summary>
        CancellationTokenSource throttleCts = new CancellationTokenSource();

        public EventsPage()
        {
            InitializeComponent();
            xCalendar.OnCalendarTapped += XCalendar_OnCalendarTapped;
            xCalendar.MaximumEventIndicatorCount = 4;
            xToDatePicker.Date = xFromDatePicker.Date.AddMonths(1);
            if (Preferences.ContainsKey("Radius"))
            {
                // The fallback of 1 is never used, because the key was checked first.
                RadiusPicker.SelectedIndex = Preferences.Get("Radius", 1);
            }
            else {
                RadiusPicker.SelectedIndex = 0;
                Km = 10;
            }
            if (Preferences.ContainsKey("Address"))
            {
                xAdressEntry.Text = Preferences.Get("Address", "");
            }
            else
            {
                // With no saved address, the map opens at this fixed position with the current Km
                // as its radius.
                CurrentPosition = new Position(55, 12);
                MapSpan s = MapSpan.FromCenterAndRadius(CurrentPosition, Distance.FromKilometers(Km));
                map.MoveToRegion(s);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning false keeps the platform's default back-button handling.
            return false;
        }

        async void OnCreateTapped(object sender, EventArgs e)
        {
            CreateEventPage p = new CreateEventPage();
            await Navigation.PushModalAsync(p);
        }
        async void XCalendar_OnCalendarTapped(object sender, CalendarTappedEventArgs e)
        {
            InDayEventsPage page = new InDayEventsPage();
            try
            {
                // Events are matched on the short date strings of their start and of the tapped
                // day; before any search FoundEvents is null, so Where throws and the empty catch
                // turns the tap into a no-op.
                page.Events = new ObservableCollection<Event>(FoundEvents.Where(i => i.FromDateAndTime.Date.ToShortDateString() == e.DateTime.ToShortDateString()));
                if (page.Events.Count > 0)
                {
                    await Navigation.PushModalAsync(page);
                }
            }
            catch (Exception)
            {
            }
        }
        void xFromDateSelected(object sender, EventArgs e)
        {
            // Keeps the range from inverting: a from-date of 10 March against a to-date of 5 March
            // moves the to-date to 10 March.
            if (xFromDatePicker.Date > xToDatePicker.Date)
            {
                xToDatePicker.Date = xFromDatePicker.Date;
            }
        }
        void xToDateSelected(object sender, EventArgs e)
        {
            // Mirror of the from-date rule: an earlier to-date pulls the from-date back to it.
            if (xToDatePicker.Date < xFromDatePicker.Date)
            {
                xFromDatePicker.Date = xToDatePicker.Date;
            }
        }
        void OnListViewTapped(object sender, EventArgs e)
        {
            if (!EventListClicked)
            {
                EventListClicked = true;
                xEventList.IsVisible = true;
                xCalendarMonthFrame.IsVisible = !xEventList.IsVisible;
                xListFrame.BackgroundColor = (Color)Application.Current.Resources["OrangeColor"];
                xListImg.Source = "white_list_icon";
                xCalendarFrame.BackgroundColor = Color.Transparent;
                xCalendarImg.Source = "calendar";
            }
        }
        void OnCalendarTapped(object sender, EventArgs e)
        {
            if (EventListClicked)
            {
                EventListClicked = false;
                xCalendarMonthFrame.IsVisible = true;
                xEventList.IsVisible = !xCalendar.IsVisible;
                xListFrame.BackgroundColor = Color.Transparent;
                xListImg.Source = "list";
                xCalendarFrame.BackgroundColor = (Color)Application.Current.Resources["OrangeColor"];
                xCalendarImg.Source = "white_calendar_icon";
            }
        }

        async void GetEvents()
        {
            try
            {
                LoadingCircle.IsRunning = true;
                if (!String.IsNullOrEmpty(xAdressEntry.Text))
                {
                    // Saved only when non-empty, so clearing the box keeps the previously saved
                    // address.
                    Preferences.Set("Address", xAdressEntry.Text);
                }
                // Uses the dates, centre and radius exactly as they stand when the search is
                // clicked.
                List<Event> events = await EventHelper.GetEvents(xFromDatePicker.Date, xToDatePicker.Date, CurrentPosition.Latitude, CurrentPosition.Longitude, Km);
                FoundEvents = new ObservableCollection<Event>(events);
                xEventList.ItemsSource = FoundEvents;
                // A fresh collection replaces the old one so calendar entries from earlier
                // searches don't pile up.
                xCalendar.DataSource = new CalendarEventCollection();
                // The previous search's event pins go; the address pin, which has no label, stays.
                foreach (Pin eventPin in map.Pins.Where(p => p.Label != string.Empty).ToList())
                {
                    map.Pins.Remove(eventPin);
                }
                foreach (Event e in events)
                {
                    CalendarInlineEvent calendarEvent = new CalendarInlineEvent();
                    calendarEvent.StartTime = e.FromDateAndTime.ToLocalTime();
                    calendarEvent.EndTime = e.ToDateAndTime.ToLocalTime();
                    calendarEvent.Subject = e.Title;
                    calendarEvent.Color = (Color)Application.Current.Resources["OrangeColor"];
                    xCalendar.DataSource.Add(calendarEvent);

                    Pin pn = new Pin();
                    Position position = new Position(e.Latitude, e.Longitude);
                    pn.Position = position;
                    // The title label is what tells event pins apart from the unlabelled address
                    // pins removed above.
                    pn.Label = e.Title;
                    pn.Type = PinType.Generic;
                    map.Pins.Add(pn);
                }
                string searchStatus;
                // Picks the status text by count: 0 gets its own wording, 1 a fixed string,
                // anything else the number itself.
                switch (FoundEvents.Count)
                {
                    case 0:
                        searchStatus = $"Ingen begivenheder fundet";
                        break;
                    case 1:
                        searchStatus = $"1 begivenheder fundet";
                        break;
                    default:
                        searchStatus = $"{FoundEvents.Count} begivenheder fundet";
                        break;
                }
                lblSearchStatus.Text = searchStatus;
                LoadingCircle.IsRunning = false;
            }
            catch (Parse.ParseException)
            {
                // A Parse failure shows an alert, logs the user out and pops the topmost modal
                // page.
                await DisplayAlert("Der er opstået en fejl", "Vi bliver nød til at genstarte app'en. Log venligst på igen. Vi beklager ulejligheden.", "OK");
                await Parse.ParseUser.LogOutAsync();
                await Navigation.PopModalAsync();
            }
        }

        async void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            Event ev = (Event)e.SelectedItem;
            try
            {
                EventDetailsPage page = new EventDetailsPage(ev);
                await Navigation.PushModalAsync(page);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Go to page failed. Error: " + ex.Message);
            }

        }
        
        async void OnBackTapped(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
        }
        async void OnProfileTapped(object sender, EventArgs e)
        {
            ProfilePage p = new ProfilePage();
            // When the profile page raises SignoutClicked, the handler below pops the topmost
            // modal page.
            p.SignoutClicked += ProfilePage_SignoutClicked;
            await Navigation.PushModalAsync(p);
        }
        async void ProfilePage_SignoutClicked()
        {
            await Navigation.PopModalAsync();
        }

        void SearchForEventsClicked(object sender, EventArgs e)
        {
            GetEvents();
        }
        public void AddressChanged(object sender, TextChangedEventArgs e)
        {
            CancellationTokenSource resetCts = new CancellationTokenSource();
            // Swaps in a new source and cancels the old one, so a keystroke cancels the delay
            // started by the previous keystroke.
            CancellationTokenSource previousCts = Interlocked.Exchange(ref throttleCts, resetCts);
            previousCts.Cancel();
            // The continuation runs only if the 500 ms delay finishes uncancelled, and on the UI
            // context because GetPosition touches the map; typing "ab" then "abc" within 500 ms
            // geocodes only "abc".
            Task.Delay(TimeSpan.FromMilliseconds(500), throttleCts.Token)
            .ContinueWith(async delegate
            {
                await GetPosition(e.NewTextValue);
            }, CancellationToken.None,
            TaskContinuationOptions.OnlyOnRanToCompletion,
            TaskScheduler.FromCurrentSynchronizationContext());
        }
        public async Task<bool> GetPosition(string address)
        {
            AddressSearchOngoing = true;
            // Clears every pin, event pins included, so a new address wipes the previous search's
            // results from the map.
            map.Pins.Clear();
            Geocoder geoCoder = new Geocoder();
            try
            {
                var approximateLocations = await geoCoder.GetPositionsForAddressAsync(address);
                // Clearing again after the await drops any pins added while the geocoder was
                // running.
                map.Pins.Clear();
                Pin pin = null;
                foreach (var position in approximateLocations)
                {

                    Pin pn = new Pin();
                    pn.Position = position;
                    pn.Label = string.Empty;
                    map.Pins.Add(pn);
                    // When several positions come back, each gets a pin but the last one wins as
                    // the centre.
                    pin = pn;
                }
                // With no results, CurrentPosition and the map view stay as they were.
                if (pin != null)
                {
                    CurrentPosition = pin.Position;
                    MapSpan s = MapSpan.FromCenterAndRadius(pin.Position, Distance.FromKilometers(Km));
                    map.MoveToRegion(s);
                }
            }
            catch (System.Exception lx)
            {
                Console.WriteLine(lx.Message);
            }
            AddressSearchOngoing = false;
            // Always returns true, whether or not geocoding succeeded.
            return true;
        }
        public void RadiusPickerChanged(object sender, EventArgs e)
        {
            Preferences.Set("Radius", RadiusPicker.SelectedIndex);
            // Maps index to kilometres: 0→10, 1→25, 2→50, 3→100, 4→250, and any other value to 25.
            switch (RadiusPicker.SelectedIndex)
            {
                case 0:
                    Km = 10;
                    break;
                case 1:
                    Km = 25;
                    break;
                case 2:
                    Km = 50;
                    break;
                case 3:
                    Km = 100;
                    break;
                case 4:
                    Km = 250;
                    break;
                default:
                    Km = 25;
                    break;
            }
            // Recentres on the unchanged CurrentPosition with the new radius; for example, index 2
            // shows a 50 km span.
            map.MoveToRegion(MapSpan.FromCenterAndRadius(CurrentPosition, Distance.FromKilometers(Km)));
        }
    }
}
