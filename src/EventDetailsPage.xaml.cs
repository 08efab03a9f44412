/*
 * Shows one event's details on a modal page. InitLoadEventDetailsView fetches the event by its
 * object id and stores it in CurrentEvent, and OnAppearing then copies its fields into the page's
 * labels. The load must therefore finish before the page appears; otherwise the labels stay unset
 * and the failure only goes to the console. Tapping back pops the modal page.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Parse;
using FenleVio.Models;

namespace FenleVio
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventDetailsPage : ContentPage
    {
        /// <summary>
        /// The event handed to the constructor, or null until InitLoadEventDetailsView has
        /// finished awaiting its fetch.
        /// </summary>
        Event CurrentEvent;

        public EventDetailsPage()
        {
            InitializeComponent();

        }

        public EventDetailsPage(Event currentEvent) : this()
        {
            CurrentEvent = currentEvent;
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();

                try
                {

                    // If CurrentEvent is still null, this line throws, the catch below logs the
                    // message, and no label is filled.
                    this.xEventTitle.Text = CurrentEvent.Title;
                    this.xEventTimeLbl.Text = "Fra " + CurrentEvent.FromDateAndTimeString + " til " + CurrentEvent.ToDateAndTimeString;
                    // Joins the parts as "Street, Zip City, Country", e.g. "Nørregade 1", "1165",
                    // "København", "Danmark" gives "Nørregade 1, 1165 København, Danmark".
                    this.xAdressLbl.Text = CurrentEvent.Street + ", " + CurrentEvent.Zip + " " + CurrentEvent.City + ", " + CurrentEvent.Country;
                    this.xFloor.Text = CurrentEvent.Floor;
                    this.xLocationDescription.Text = CurrentEvent.LocationDescription;
                    this.xDescription.Text = CurrentEvent.Description;
                    this.xOrganizer.Text = CurrentEvent.Organizer;
                }
                catch (Exception e)
                {
                    Console.WriteLine("Get the event failed. Error: " + e.Message);
                }

        }

        /// <summary>
        /// Henter view'et der skal vise eventdetaljerne, når der bliver navigeret til denne side.
        /// </summary>
        /// <param name="id"></param>
        public async Task InitLoadEventDetailsView(string id)
        {
            this.LoadingCircle.IsRunning = true;
            CurrentEvent = await Event.GetEventAsyncByObjId(id);
            this.LoadingCircle.IsRunning = false;
        }


        /// <summary>
        /// Lukker siden, så man vender tilbage til "EventsViewPage"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnBackTapped(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
        }
    }
}
