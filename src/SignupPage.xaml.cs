/*
 * Collects the sign-up details, checks them in a fixed order and creates a Parse user, then opens
 * the events page modally if that succeeds. The signup button runs DoSignup, which stops at the
 * first failed check and shows an alert. Each time the page appears, the terms label is made
 * tappable with a URL read from the Parse config, replacing the tap handler it had.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FenleVio.Helpers;
using Parse;

namespace FenleVio
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SignupPage : ContentPage
	{
		public SignupPage()
		{
			InitializeComponent();

		}

		protected override async void OnAppearing()
		{
			base.OnAppearing();

			// Waits for the server's current config before the terms label gets its tap handler,
			// and reads the URL under the key termsAndConditionsUrl. If the config can't be had,
			// the label keeps the handler it had.
			try
			{
				ParseConfig config = await ParseConfig.GetCurrentConfigAsync();
				var termsUrl = config.Get<String>("termsAndConditionsUrl");

				var termsTap = new TapGestureRecognizer
				{
					NumberOfTapsRequired = 1
				};
				termsTap.Tapped += (s, e) => Device.OpenUri(new Uri(termsUrl));
				xTermsAndConditions.GestureRecognizers.Clear();
				xTermsAndConditions.GestureRecognizers.Add(termsTap);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		async void OnSignupTapped(object sender,EventArgs e)
        {
			// Only a true result, meaning every check and the sign-up passed, moves on. On
			// false the alert has already been shown and the user stays on this page.
			if (await DoSignup())
			{
				EventsPage nextPage = new EventsPage();
				await Navigation.PushModalAsync(nextPage);
			}
        }

        async void OnCancelTapped(object sender, EventArgs E)
        {
			await Navigation.PopModalAsync();
        }

		async System.Threading.Tasks.Task<bool> DoSignup()
		{
			// The first failing check shows its alert and returns false, so the spinner is only
			// started once every check has passed.
			if (xEmail.Text == null || xEmail.Text.Trim() == String.Empty)
			{
				await DisplayAlert("", "Indtast venligst en email adresse", "OK");
				return false;
			}

			if (!UserHelper.IsValidEmail(xEmail.Text.Trim()))
			{
				await DisplayAlert("", "Indtast venligst en gyldig email adresse", "OK");
				return false;
			}

			// Only the length is checked and the password is never trimmed, so four spaces pass.
			if (xPassword.Text == null || xPassword.Text.Length < 4)
			{
				await DisplayAlert("", "Indtast venligst en adgangskode på mindst 4 karakterer", "OK");
				return false;
			}

			// The two fields are compared exactly, so a trailing space in only one of them fails
			// the match.
			if (xRepeatPassword.Text == null || xPassword.Text != xRepeatPassword.Text)
			{
				await DisplayAlert("", "Adgangskoderne skal være ens", "OK");
				return false;
			}

			if (xFirstName.Text == null || xFirstName.Text.Trim() == String.Empty)
			{
				await DisplayAlert("", "Indtast venligst dit fornavn", "OK");
				return false;
			}

			if (xLastName.Text == null || xLastName.Text.Trim() == String.Empty)
			{
				await DisplayAlert("", "Indtast venligst dit efternavn", "OK");
				return false;
			}

			if (xProfileType.SelectedIndex == -1)
			{
				await DisplayAlert("", "Vælg venligst om du er privat eller virksomhed", "OK");
				return false;
			}

			if (!xAcceptTerms.IsToggled)
			{
				await DisplayAlert("", "Venligst acceptér betingelserne", "OK");
				return false;
			}

			try
			{
				LoadingCircle.IsRunning = true;
				var newUser = new ParseUser()
				{
					Username = xEmail.Text.Trim().ToLower(),
					Email = xEmail.Text.Trim().ToLower(),
					Password = xPassword.Text
				};
				// The profile fields are set before the account is created, so the sign-up
				// request saves them with it.
				newUser["firstName"] = xFirstName.Text;
				newUser["lastName"] = xLastName.Text;
				// Picker index 1 means company, and any other selected index is stored as false.
				var isCompany = (xProfileType.SelectedIndex == 1);
				newUser["isCompany"] = isCompany;
				await newUser.SignUpAsync();

				LoadingCircle.IsRunning = false;
				return true;
			}
			catch (ParseException ex)
			{
				// The error code's enum name is lowercased, so UsernameTaken becomes
				// "usernametaken".
				switch (ex.Code.ToString().ToLower())
				{
					case "usernametaken":
						await DisplayAlert("", "Brugernavnet er ikke ledigt. Hvis du har glemt din adgangskode kan du nulstille på log ind siden.", "OK");
						break;
					case "emailtaken":
						await DisplayAlert("", "Email adressen er i brug. Vælg venligst en anden.", "OK");
						break;
					default:
						await DisplayAlert("", "Ukendt fejl opstået. Prøv venligst igen.", "OK");
						break;
				}
			}

			// Reached only after a caught Parse error, so the spinner started above is stopped
			// before false is returned.
			LoadingCircle.IsRunning = false;
			return false;
		}
	}
}
