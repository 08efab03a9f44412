/*
 * Runs a page where the user builds a new event: a list of start/end time ranges, text fields, an
 * address resolved to coordinates, and an optional read-more link. Address edits are throttled by
 * a shared cancellation source and then geocoded, which sets Latitude and Longitude and places a
 * map pin. OnCreateTapped checks each input in turn, asks for confirmation, and then CreateEvent
 * sends a snapshot of the form to EventHelper.Create. The page closes only if that call returns
 * true.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenleVio.Helpers;
using FenleVio.Models;
using Syncfusion.SfCalendar.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace FenleVio
{
    public partial class CreateEventPage : ContentPage
    {
        /// <summary>
        /// Time ranges added with the plus button; the page is its own BindingContext, so bindings
        /// read this collection.
        /// </summary>
        public ObservableCollection<EventTimeSpan> EventTimes { get; set; }

        /// <summary>
        /// Latitude and Longitude stay 0 until geocoding succeeds; OnCreateTapped treats 0 as
        /// "address not found".
        /// </summary>
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        Geocoder coder;

        /// <summary>
        /// Shared by both address handlers, so a keystroke in either one cancels the other's
        /// pending lookup.
        /// </summary>
        CancellationTokenSource throttleCts = new CancellationTokenSource();

        public CreateEventPage()
        {
            InitializeComponent();

            EventTimes = new ObservableCollection<EventTimeSpan>();

            Latitude = 0;
            Longitude = 0;

            // Rounds down to the current whole hour, e.g. 14:37 becomes 14:00, and the end time
            // starts equal to it.
            xStartTimePicker.Time = new TimeSpan(DateTime.Now.Hour, 0, 0);
            xEndTimePicker.Time = xStartTimePicker.Time;

            coder = new Geocoder();
            BindingContext = this;
        }

        async void OnBack_Tapped(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
        }

        async void AddEventTimeClicked(object sender, EventArgs e)
        {
            DateTime startDate = xStartDatePicker.Date;
            startDate = startDate.Add(xStartTimePicker.Time);

            DateTime endDate = xEndDatePicker.Date;
            endDate = endDate.Add(xEndTimePicker.Time);

            // Only a strictly earlier end is rejected, so a range where start and end are equal is
            // accepted.
            if (endDate < startDate)
            {
                await DisplayAlert("", "Sluttidspunktet kan ikke være før starttidspunktet", "OK");
                return;
            }

            EventTimeSpan myEventTimeSpan = new EventTimeSpan { FromDate = startDate, ToDate = endDate };
            EventTimes.Add(myEventTimeSpan);

            // Keeps the list hidden until it has at least one range.
            xEventTimes.IsVisible = EventTimes.Count > 0;
        }

        async void OnCreateTapped(object sender, EventArgs e)
        {
            // Checks run in a fixed order; the first failing one shows its alert and stops, so
            // only one problem is reported per tap.
            if (EventTimes.Count == 0)
            {
                await DisplayAlert("", "Tilføj venligst mindst ét tidspunkt for begivenheden. Husk at trykke på plus-tegnet for at tilføje.", "OK");
                return;
            }
            if (string.IsNullOrEmpty(xTitleEntry.Text))
            {
                await DisplayAlert("", "Indtast venligst en overskrift for din begivenhed", "OK");
                return;
            }
            if (string.IsNullOrEmpty(xDescription.Text))
            {
                await DisplayAlert("", "Beskriv venligst din begivenhed", "OK");
                return;
            }
            if (string.IsNullOrEmpty(xStreet.Text))
            {
                await DisplayAlert("", "Indtast venligst et vejnavn og nummer", "OK");
                return;
            }
            if (string.IsNullOrEmpty(xZip.Text))
            {
                await DisplayAlert("", "Indtast venligst et postnummer", "OK");
                return;
            }
            if (string.IsNullOrEmpty(xCity.Text))
            {
                await DisplayAlert("", "Indtast venligst en by", "OK");
                return;
            }
            if (Latitude == 0 || Longitude == 0)
            {
                await DisplayAlert("", "Din adresse er ikke fundet på kortet. Vi skal bruge den præcise placering for at din begivenhed kan blive fundet af andre", "OK");
                return;
            }

            // A link is optional; when given, it is normalised or the creation is refused.
            if (!string.IsNullOrEmpty(xReadMoreEntry.Text))
            {
                Uri uri;
                if (Uri.TryCreate(xReadMoreEntry.Text, UriKind.Absolute, out uri) ||
                    Uri.TryCreate($"http://{xReadMoreEntry.Text}", UriKind.Absolute, out uri) ||
                    Uri.TryCreate($"https://{xReadMoreEntry.Text}", UriKind.Absolute, out uri))
                {
                    // Writes the normalised link back, so CreateEvent sends the corrected form.
                    xReadMoreEntry.Text = uri.AbsoluteUri;
                }
                else
                {
                    await DisplayAlert("", "Linket er ikke gyldigt", "OK");
                    return;
                }
            }



            string btnYesText = "Ja - opret min begivenhed";
            if (await DisplayAlert("Opret begivenhed?", "Er du sikker på at du vil oprette din begivenhed og at alle informationerne er udfyldt korrekt? Du har ikke mulighed for at rette dem bagefter", btnYesText, "Nej - lad mig lige tjekke"))
            {
                LoadingCircle.IsRunning = true;
                // On a false result the page stays open with the loading indicator turned off, so
                // the user can try again.
                if (await CreateEvent())
                {
                    LoadingCircle.IsRunning = false;
                    await DisplayAlert("Begivenhed oprettet", "Din begivenhed er nu oprettet. Den bliver først offenliggjort når FenleVio har godkendt den.", "OK");
                    await Navigation.PopModalAsync();
                }

                LoadingCircle.IsRunning = false;

            }
        }

        async Task<bool> CreateEvent()
        {
            // Copies the bound collection, so the event gets its own list rather than the one the
            // UI edits.
            var myEventTimeSpans = new List<EventTimeSpan>(EventTimes);

            string readMoreUrl = string.Empty;
            if (xReadMoreEntry.Text != null)
            {
                readMoreUrl = xReadMoreEntry.Text;
            }

            // Defaults to false when the current Parse user has no "isCompany" key.
            var eventIsPublicForFenlevioers = false;
            if (Parse.ParseUser.CurrentUser.ContainsKey("isCompany"))
            {
                eventIsPublicForFenlevioers = Parse.ParseUser.CurrentUser.Get<bool>("isCompany");
            }

            return await EventHelper.Create(new Event(xTitleEntry.Text, xDescription.Text, xStreet.Text, xFloorEntry.Text, xZip.Text, xCity.Text, xCountry.Text, xLocationEntry.Text, Latitude, Longitude, eventIsPublicForFenlevioers, readMoreUrl, myEventTimeSpans));
        }

        void StartDateSelected(object sender, EventArgs e)
        {
            // Moves the other picker so the end date is never earlier than the start date; times
            // are not adjusted.
            if (xStartDatePicker.Date > xEndDatePicker.Date)
            {
                xEndDatePicker.Date = xStartDatePicker.Date;
            }
        }
        void EndDateSelected(object sender, EventArgs e)
        {
            if (xEndDatePicker.Date < xStartDatePicker.Date)
            {
                xStartDatePicker.Date = xEndDatePicker.Date;
            }
        }

        public void DeleteEventTimeClicked(object sender, EventArgs e)
        {
            var myButton = (ImageButton)sender;

            // The button's CommandParameter must hold the range's Id as Guid text, or the Guid
            // constructor throws.
            var guid = new Guid(myButton.CommandParameter.ToString());

            foreach (EventTimeSpan eventTimeSpan in EventTimes)
            {
                if (eventTimeSpan.Id == guid)
                {
                    EventTimes.Remove(eventTimeSpan);
                    // Stopping right after Remove is needed, because going on with the foreach
                    // after the collection has changed would throw.
                    break;
                }
            }
            xEventTimes.IsVisible = EventTimes.Count > 0;
        }

        public void AddressPartChanged(Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            string manualAddress = string.Empty;

            if (!string.IsNullOrEmpty(xStreet.Text))
            {
                // Joins the non-empty parts with spaces, e.g. "Main 1", "8000", "Aarhus" gives
                // "Main 1 8000 Aarhus Denmark".
                manualAddress += xStreet.Text;
            }
            if (!string.IsNullOrEmpty(xZip.Text))
            {
                manualAddress += " " + xZip.Text;
            }
            if (!string.IsNullOrEmpty(xCity.Text))
            {
                manualAddress += " " + xCity.Text;
            }

            //Always fetch as denmark
            manualAddress += " Denmark";

            // Swaps in a new source and cancels the old one, so only the last edit within 500 ms
            // leads to a lookup.
            Interlocked.Exchange(ref throttleCts, new CancellationTokenSource()).Cancel();

            // The continuation runs only if the delay finished uncancelled, and it runs on the UI
            // context because GetPosition updates controls.
            Task.Delay(TimeSpan.FromMilliseconds(500), throttleCts.Token)
              .ContinueWith(new Func<Task, Task>(async (t) => {
                  await GetPosition(manualAddress, false);
              }), CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.FromCurrentSynchronizationContext());
        }


        public void AddressChanged(Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {

            Interlocked.Exchange(ref throttleCts, new CancellationTokenSource()).Cancel();

            Task.Delay(TimeSpan.FromMilliseconds(500), throttleCts.Token)
              .ContinueWith(new Func<Task, Task>(async (t) => {
                  // Passes true so the reverse-geocoded street, zip and city replace the typed
                  // fields.
                  await GetPosition(e.NewTextValue, true);
              }), CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.FromCurrentSynchronizationContext());

        }


        public async Task<bool> GetPosition(string address, bool updateAddress)
        {
            var positions = await coder.GetPositionsForAddressAsync(address);
            // Position is a struct, so an empty result gives (0,0), which the check below treats
            // as not found.
            var position = positions.FirstOrDefault();

            // Old pins are cleared first, so a failed lookup leaves the map with no pin.
            map.Pins.Clear();

            if (position.Longitude == 0 && position.Latitude == 0)
            {
                // Resetting to 0 makes OnCreateTapped refuse to create until a later lookup
                // succeeds.
                Latitude = 0;
                Longitude = 0;

                lblAddressNotFound.IsVisible = true;
                lblAddressFound.IsVisible = false;

                return false;

            }

            Latitude = position.Latitude;
            Longitude = position.Longitude;

            lblAddressNotFound.IsVisible = false;
            lblAddressFound.IsVisible = true;


            if (updateAddress)
            {
                // Reverse-geocodes the found point and takes the first placemark to fill street,
                // zip and city; nothing changes if none is returned.
                var placemarks = await Geocoding.GetPlacemarksAsync(position.Latitude, position.Longitude);
                var placemark = placemarks?.FirstOrDefault();
                if (placemark != null)
                {
                    xStreet.Text = $"{placemark.Thoroughfare} {placemark.SubThoroughfare}";
                    xZip.Text = $"{placemark.PostalCode}";
                    xCity.Text = $"{placemark.Locality}";

                }
            }

            map.Pins.Add(new Pin
            {
                Position = position,
                Address = "Din placering",
                Label = "Din valgte placering"
            });

            // Centres the map on the pin with a 1 km radius.
            map.MoveToRegion(MapSpan.FromCenterAndRadius(position, Distance.FromKilometers(1)));
            return true;
        }

    }
}
