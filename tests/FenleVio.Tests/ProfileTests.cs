/*
 * Tests the profile page opened from EventsPage: loading the user, saving a trimmed name,
 * requesting a password reset, signing out, handling a failed fetch and validating the email.
 * OpenProfile signs up a fresh user, taps Profil and waits until the first name has loaded, so
 * every test starts from a filled form.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Parse;
using Xunit;

namespace FenleVio.Tests
{
    public class ProfileTests
    {
        static async Task<AppDriver> OpenProfile(string email)
        {
            var app = new AppDriver();
            await AppDriver.SignUp(email);
            app.Start("EventsPage");
            app.Tap("Profil");
            // The first name given by AppDriver.SignUp shows that the fetch has finished.
            app.WaitFor("Fornavn: Anne");
            return app;
        }

        [Fact]
        public async Task Profile_loads_saves_asks_for_a_reset_and_signs_out()
        {
            var email = AppDriver.NewEmail();
            var app = await OpenProfile(email);
            Assert.Contains("Email: " + email, app.WaitFor("Efternavn: Hansen"));
            // The surrounding spaces are trimmed, and the server stores the bare name.
            app.Enter("Fornavn", " Bente ");
            app.Tap("Gem");
            app.Answer("Dine oplysninger er blevet gemt");
            Assert.Contains("\"firstName\":\"Bente\"", await AppDriver.Get("users/" + ParseUser.CurrentUser.ObjectId));

            app.Tap("Nulstil adgangskode");
            app.Answer("Vi har sendt dig en email med instruktioner");
            // Polls the mail folder until exactly one reset mail for this address exists.
            AppDriver.Wait(() => SignupAndPasswordTests.Mails(email).Length == 1);

            app.Tap("Log ud");
            app.WaitFor("] Log ind");
            Assert.Contains("=== MainPage", app.Shown);
            Assert.Null(ParseUser.CurrentUser);
            // Signing out also deletes the stored session file under the app's data folder.
            Assert.False(File.Exists(Path.Combine(app.DataHome, "FenleVio", "parse-session.json")));
        }

        [Fact]
        public async Task A_failed_fetch_of_the_profile_signs_out()
        {
            var app = new AppDriver();
            var user = await AppDriver.SignUp(AppDriver.NewEmail());
            app.Start("EventsPage");
            // Deleting the user on the server makes the profile fetch fail. The app then alerts,
            // signs out and returns to login.
            await AppDriver.Delete("users/" + user.ObjectId);
            app.Tap("Profil");
            app.Answer("Log venligst på igen");
            app.WaitFor("] Log ind");
            Assert.Contains("=== MainPage", app.Shown);
            Assert.Null(ParseUser.CurrentUser);
        }

        [Fact]
        public async Task Email_of_another_user_is_refused_and_an_invalid_one_alerts()
        {
            var other = AppDriver.NewEmail();
            await AppDriver.SignUp(other);
            var app = await OpenProfile(AppDriver.NewEmail());
            app.Enter("Email", "ugyldig@example");
            app.Tap("Gem");
            app.Answer("Indtast venligst en gyldig email adresse");
            // The other user's address in upper case is still refused, so the check ignores case.
            app.Enter("Email", other.ToUpper());
            app.Tap("Gem");
            app.Answer("Email adressen er brugt af en anden bruger");
            // Back still works after the refused saves.
            app.Tap("Tilbage");
            app.WaitFor("=== EventsPage");
        }
    }
}
