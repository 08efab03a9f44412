/*
 * Loads the signed-in Parse user's first name, last name and email into the entry fields whenever
 * the page appears, and saves edits back to the server. Saving checks each field in order and
 * stops with an alert at the first failure. It asks the server whether an email is in use only
 * when the email has actually changed. Both sign-out paths log out, close the modal page and then
 * raise SignoutClicked, so the host page can react.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Parse;
using FenleVio.Helpers;
using System.Collections.Generic;

namespace FenleVio {
    public delegate void Signout();

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfilePage : ContentPage {

        #region events & overrides
        /// <summary>
        /// Raised after logout and PopModalAsync, both when the user taps sign-off and when loading
        /// the profile fails.
        /// </summary>
        public event Signout SignoutClicked;

        public ProfilePage() {
            InitializeComponent();
        }

        protected async override void OnAppearing() {
            base.OnAppearing();
            // GetUserInfo is async void and is not awaited, so the entries fill in only when the
            // fetch finishes. Because this runs on every appearance, any unsaved edits are
            // replaced with server data.
            GetUserInfo();
        }
        #endregion

        #region methods
        async void OnSaveTapped(object sender, EventArgs e) {
            // Shows an alert only on success, because each false path in SaveUser has already
            // shown its own message.
            if (await SaveUser()) {
                await DisplayAlert("Oplysninger gemt", "Dine oplysninger er blevet gemt", "OK");
            }
        }

        async Task<bool> SaveUser() {
            // The finally block stops the spinner on every exit, including the early validation
            // returns.
            LoadingCircle.IsRunning = true;
            try {
                ParseUser currentUser = ParseUser.CurrentUser;

                if (string.IsNullOrEmpty(xFirstNameEntry.Text)) {
                    await DisplayAlert("", "Indtast venligst dit fornavn", "OK");
                    return false;
                }

                if (string.IsNullOrEmpty(xLastNameEntry.Text)) {
                    await DisplayAlert("", "Indtast venligst dit efternavn", "OK");
                    return false;
                }

                // Email empty?
                if (string.IsNullOrEmpty(xEmailEntry.Text)) {
                    await DisplayAlert("", "Indtast venligst en email adresse", "OK");
                    return false;
                }

                // Email valid?
                if (!UserHelper.IsValidEmail(xEmailEntry.Text.Trim())) {
                    await DisplayAlert("", "Indtast venligst en gyldig email adresse", "OK");
                    return false;
                }

                // Check if email has been changed
                if (currentUser.Email.ToLower() != xEmailEntry.Text.Trim().ToLower()) {
                    // Check if email is already in use
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    param.Add("email", xEmailEntry.Text.Trim().ToLower());
                    if(await ParseCloud.CallFunctionAsync<bool>("isEmailUsed", param)) {
                        await DisplayAlert("", "Email adressen er brugt af en anden bruger", "OK");
                        return false;
                    }
                }

                // Update user
                currentUser["firstName"] = xFirstNameEntry.Text.Trim();
                currentUser["lastName"] = xLastNameEntry.Text.Trim();
                currentUser.Email = xEmailEntry.Text.Trim().ToLower();
                // Username is kept equal to the lowercased email, so the login name changes
                // whenever the email does.
                currentUser.Username = xEmailEntry.Text.Trim().ToLower();
                await currentUser.SaveAsync();

                return true;

            } catch (ParseException e) {
                // Matches on the lowercased enum name, so a code named UsernameTaken becomes
                // "usernametaken".
                switch(e.Code.ToString().ToLower()) {
                    case "usernametaken":
                        await DisplayAlert("", "Brugernavnet er ikke ledigt. Hvis du har glemt din adgangskode kan du nulstille den herunder.", "OK");
                        break;

                    case "emailtaken":
                        await DisplayAlert("", "Email adressen er i brug. Vælg venligst en anden.", "OK");
                        break;

                    default:
                        await DisplayAlert("", "Ukendt fejl opstået. Prøv venligst igen.", "OK");
                        break;
                }
            } finally {
                LoadingCircle.IsRunning = false;
            }

            // Reached only after a ParseException was handled above; other exception types are not
            // caught here.
            return false;
        }

        async void OnResetPwTapped(object sender, EventArgs e) {
            try {
                // Uses the trimmed text in the entry rather than the stored email, so the reset
                // goes to whatever address is typed, even if it is unsaved.
                await ParseUser.RequestPasswordResetAsync(xEmailEntry.Text.Trim());
                await DisplayAlert("Nulstil adgangskode", $"Vi har sendt dig en email med instruktioner om hvordan du nulstiller din adgangskode. Næste gang du logger ind i FenleVio app'en, skal du bruge den nye kode.", "OK");
            } catch (ParseException ex) {
                Console.WriteLine(ex.Message);
                await DisplayAlert("", "Vi kunne ikke nulstille din adgangskode. Måske er email adressen ikke korrekt. Prøv igen,", "OK");
            }
        }

        async void OnSignoffTapped(object sender, EventArgs e) {

            try {
                await ParseUser.LogOutAsync();
                // The modal is closed before the event fires, so subscribers run once this page is
                // already gone.
                await Navigation.PopModalAsync();
                SignoutClicked.Invoke();
            } catch (ParseException ex) {
                await DisplayAlert("Der opstod en fejl", ex.Code.ToString(), "OK");
            }
        }

        async void OnBackTapped(object sender, EventArgs e) {
            await Navigation.PopModalAsync();
        }

        async void GetUserInfo() {
            try {
                ParseUser parseUser = ParseUser.CurrentUser;

                // Refresh data from server
                await parseUser.FetchAsync();

                xFirstNameEntry.Text = parseUser.Get<string>("firstName");
                xLastNameEntry.Text = parseUser.Get<string>("lastName");
                xEmailEntry.Text = parseUser.Email;
            } catch (ParseException e) {
                Console.WriteLine(e.Message);
                await DisplayAlert("Der er opstået en fejl", "Vi bliver nød til at genstarte app'en. Log venligst på igen. Vi beklager ulejligheden.", "OK");
                // Any Parse failure while loading forces a full sign-out, the same sequence as
                // OnSignoffTapped.
                await ParseUser.LogOutAsync();
                await Navigation.PopModalAsync();
                SignoutClicked.Invoke();
            }
        }

        #endregion

    }
}
