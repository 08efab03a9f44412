/*
 * Decides on each appearance whether Parse already holds an authenticated user: if so it tags App
 * Center with the username, hides the login grid and pushes the events page modally, otherwise it
 * shows the login grid. A login tap runs DoLogin with the spinner running, then rechecks
 * ParseUser.CurrentUser, not DoLogin's bool, before pushing the events page. Signup and password
 * reset each push their own page modally.
 */
using Parse;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace FenleVio
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // The null test must come first because IsAuthenticated is read from CurrentUser.
            if (ParseUser.CurrentUser != null && ParseUser.CurrentUser.IsAuthenticated)
            {
                Microsoft.AppCenter.AppCenter.SetUserId(ParseUser.CurrentUser.Username);
                this.BackgroundColor = Color.Black;
                this.LoginGrid.IsVisible = false;

                await LoadEventsPage();
            }
            else
            {
                this.BackgroundColor = Color.White;
                this.LoginGrid.IsVisible = true;
            }
        }

        private async void OnLoginTapped(object sender, EventArgs e)
        {
            LoadingCircle.IsRunning = true;
            await DoLogin();
            LoadingCircle.IsRunning = false;

            if (ParseUser.CurrentUser != null && ParseUser.CurrentUser.IsAuthenticated)
            {
                await LoadEventsPage();
            }
        }

        private async void OnResetPassword(object sender, EventArgs e)
        {
            ForgotPasswordPage lForgotPasswordPage = new ForgotPasswordPage();
            await Navigation.PushModalAsync(lForgotPasswordPage);
        }

        private async void OnSignupTapped(object sender, EventArgs e)
        {
            await LoadSignupPage();
        }

        /// <summary>
        /// Returns true only for a non-null authenticated user from Parse; a null or
        /// unauthenticated user, or a ParseException, gives false.
        /// </summary>
        private async Task<bool> DoLogin()
        {

            var lUsername = (xEmail.Text ?? string.Empty).Trim().ToLower();
            var lPassword = xPassword.Text;

            try
            {
                var lUser = await ParseUser.LogInAsync(lUsername, lPassword);
                if (lUser != null && lUser.IsAuthenticated)
                    return true;
            }
            catch (ParseException ex)
            {
                // Only this message text, matched case-insensitively, shows an alert; other Parse
                // errors go only to the console.
                if (ex.Message.ToLower().Contains("invalid username/password."))
                    await DisplayAlert("", "Ugyldigt brugernavn eller adgangskode", "OK");
                Console.WriteLine(ex.Message);

            }

            return false;
        }

        private async Task LoadEventsPage()
        {
            var lEventsPage = new EventsPage();
            await Navigation.PushModalAsync(lEventsPage);
        }

        private async Task LoadSignupPage()
        {
            var lSignupPage = new SignupPage();
            await Navigation.PushModalAsync(lSignupPage);
        }

    }
}
