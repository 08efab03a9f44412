/*
 * Shows a list of events handed in by the caller and opens a details page for the one the user
 * picks. The caller must set Events before the page appears, and OnAppearing binds it to the list.
 * Choosing an item pushes the details page modally, and back pops this page.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FenleVio.Models;
using FenleVio.ViewModel;

namespace FenleVio
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class InDayEventsPage : ContentPage
	{
		public ObservableCollection<Event> Events { get; set; }

		public InDayEventsPage()
		{
			InitializeComponent();
		}

        protected override void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                // This runs on every appearance, so a replaced Events collection shows after
                // returning. If Events was never set, the list is empty.
                this.xEventList.ItemsSource = Events;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Get the event failed. Error: " + ex.Message);
            }
        }

        public async void OnBackTapped(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
        }

        async void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // The selected list item is cast to Event and passed to the details page.
            Event eventObj = (Event)e.SelectedItem;

            try
            {
                EventDetailsPage eventDetailsPage = new EventDetailsPage(eventObj);
                await Navigation.PushModalAsync(eventDetailsPage);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Go to page failed. Error: " + ex.Message);
            }
        }
    }
}
