/*
 * Lets a user ask for a password-reset e-mail. OnResetTapped checks the trimmed address, asks
 * Parse to send the reset mail, confirms this and closes the modal page. Cancel just closes the
 * page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Parse;
using FenleVio.Helpers;
using System.Net.Mail;
using System.Net.Http;

namespace FenleVio
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordPage : ContentPage
    {
        public ForgotPasswordPage()
        {
            InitializeComponent();
        }

    /// <summary>
    /// Lukker siden hvis man trykker "Aneullér"
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="E"></param>
    private async void OnCancelTapped(object sender, EventArgs E)
    {
        await Navigation.PopModalAsync();
    }


    /// <summary>
    /// Sendes en email til den opgivet emailadresse med instruks i hvordan man nulstiller passwordet. 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    async void OnResetTapped(object sender, EventArgs e)
        {
            // A null or invalid address returns silently with no alert. Trimming stops stray
            // spaces from failing the check, and the same trimmed text is sent to Parse.
            if (this.xEmail.Text != null && UserHelper.IsValidEmail(this.xEmail.Text.Trim()))
            {
                try
                {
                    await ParseUser.RequestPasswordResetAsync(this.xEmail.Text.Trim());
                    await DisplayAlert("", "Vi har sendt dig en email med instrukser om hvordan du nulstiller din adgangskode", "OK");
                    // The page closes only after the user has dismissed the confirmation.
                    await Navigation.PopModalAsync();
                }
                catch (ParseException)
                {
                    // Only a ParseException reaches this alert, and the page stays open so the
                    // user can correct the address and try again.
                    await DisplayAlert("", "Vi kunne ikke nulstille din adgangskode. Måske er email adressen ikke korrekt. Prøv igen,", "OK");
                }
            }

        }
    }
}
