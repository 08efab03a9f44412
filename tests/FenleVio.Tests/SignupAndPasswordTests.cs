/*
 * Tests sign-up validation, creating an account, opening the terms, and the forgotten-password
 * page. OpenSignup and Fill bring the form to a ready state. Mails finds reset mails by the
 * address in the file name, in MAIL_DIR or the repository's stub mail folder, and the reset tests
 * poll it with AppDriver.Wait.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Parse;
using Xunit;

namespace FenleVio.Tests
{
    public class SignupAndPasswordTests
    {
        static AppDriver OpenSignup()
        {
            var app = new AppDriver().Start();
            app.Tap("Opret bruger");
            // The unchecked terms box shows the page is ready.
            app.WaitFor("] Jeg accepterer betingelserne");
            return app;
        }

        static void Fill(AppDriver app, string email)
        {
            app.Enter("Email", email);
            app.Enter("Adgangskode:", "hemmelig");
            app.Enter("Gentag adgangskode", "hemmelig");
            app.Enter("Fornavn", "Anne");
            app.Enter("Efternavn", "Hansen");
            app.Enter("Privat eller virksomhed", "Virksomhed");
            // Ticks the terms box last, after every field is filled.
            app.Tap("[ ]");
        }

        [Fact]
        public void Each_signup_check_shows_its_alert_in_order()
        {
            var app = OpenSignup();
            // Taps create and answers the alert. Each step fixes only the last complaint, so the
            // checks must run in this order.
            void Expect(string alert)
            {
                app.Tap("Opret bruger");
                app.Answer(alert);
            }
            Expect("Indtast venligst en email adresse");
            app.Enter("Email", "anne@example");
            Expect("Indtast venligst en gyldig email adresse");
            app.Enter("Email", AppDriver.NewEmail());
            app.Enter("Adgangskode:", "abc");
            // Three characters is one short of the four-character minimum.
            Expect("Indtast venligst en adgangskode på mindst 4 karakterer");
            app.Enter("Adgangskode:", "hemmelig");
            // A trailing space makes the repeat differ, so passwords are compared untrimmed.
            app.Enter("Gentag adgangskode", "hemmelig ");
            Expect("Adgangskoderne skal være ens");
            app.Enter("Gentag adgangskode", "hemmelig");
            Expect("Indtast venligst dit fornavn");
            app.Enter("Fornavn", "Anne");
            Expect("Indtast venligst dit efternavn");
            app.Enter("Efternavn", "Hansen");
            Expect("Vælg venligst om du er privat eller virksomhed");
            app.Enter("Privat eller virksomhed", "Privat");
            Expect("Venligst acceptér betingelserne");
            Assert.Contains("=== SignupPage", app.Shown);
        }

        [Fact]
        public async Task Signup_creates_the_user_and_opens_the_events_page()
        {
            // A four-letter suffix, which IsValidEmail accepts.
            var email = AppDriver.NewEmail().Replace(".com", ".info");
            var app = OpenSignup();
            // Typed in upper case, but the lookup and assertions below use lower case, so sign-up
            // lowercases the address.
            Fill(app, email.ToUpper());
            app.Tap("Opret bruger");
            app.WaitFor("=== EventsPage");

            var user = await AppDriver.Get("users?where=" + Uri.EscapeDataString("{\"email\":\"" + email + "\"}"));
            Assert.Contains("\"username\":\"" + email + "\"", user);
            Assert.Contains("\"firstName\":\"Anne\"", user);
            Assert.Contains("\"lastName\":\"Hansen\"", user);
            // Choosing "Virksomhed" is saved as isCompany true.
            Assert.Contains("\"isCompany\":true", user);
        }

        [Fact]
        public void Signup_page_opens_when_Parse_Config_cannot_be_fetched()
        {
            var app = new AppDriver().Start();
            var server = Environment.GetEnvironmentVariable("PARSE_SERVER_URL");
            // Port 9 on localhost gives the Parse Config fetch a server that cannot answer. The
            // finally block restores the old URL so later tests reach the real server.
            Environment.SetEnvironmentVariable("PARSE_SERVER_URL", "http://127.0.0.1:9/parse/");
            try
            {
                app.Tap("Opret bruger");
                app.WaitFor("=== SignupPage");
                // Gives pending UI work up to 1000 ms before the URL is restored.
                Android.App.ActivityThread.Current.WaitForIdle(1000);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PARSE_SERVER_URL", server);
            }
            // The failed fetch must be handled, with no unhandled exception in the log.
            Assert.DoesNotContain("Unhandled exception", app.Errors.ToString());
        }

        [Fact]
        public async Task Taken_username_shows_its_alert_and_terms_open_from_Parse_Config()
        {
            var email = await AppDriver.ExistingUser();
            var app = OpenSignup();
            app.Tap("Jeg accepterer betingelserne");
            // Tapping the terms label opens the link taken from Parse Config.
            Assert.Contains("* Åbner https://example.com/betingelser", app.Shown);

            Fill(app, email);
            app.Tap("Opret bruger");
            app.Answer("Brugernavnet er ikke ledigt");
            Assert.Contains("=== SignupPage", app.Shown);
        }

        [Fact]
        public async Task Forgot_password_sends_the_reset_mail_and_closes()
        {
            var email = await AppDriver.ExistingUser();
            var app = new AppDriver().Start();
            app.Tap("Glemt adgangskode?");
            app.WaitFor("=== ForgotPasswordPage");
            // The spaces around the address are trimmed before the reset is requested.
            app.Enter("Email", " " + email + " ");
            app.Tap("Nulstil");
            app.Answer("Vi har sendt dig en email med instrukser");
            app.WaitFor("=== MainPage");
            AppDriver.Wait(() => Mails(email).Length == 1);
            var mail = File.ReadAllText(Mails(email).Single());
            Assert.Contains("To: " + email, mail);
            // The stub server writes the mail as text, containing the recipient and the reset
            // request path.
            Assert.Contains("request_password_reset", mail);
        }

        [Fact]
        public void Forgot_password_for_an_unknown_address_shows_the_error_alert()
        {
            var app = new AppDriver().Start();
            app.Tap("Glemt adgangskode?");
            app.WaitFor("=== ForgotPasswordPage");
            app.Enter("Email", AppDriver.NewEmail());
            app.Tap("Nulstil");
            app.Answer("Vi kunne ikke nulstille din adgangskode");
            Assert.Contains("=== ForgotPasswordPage", app.Shown);
        }

        public static string[] Mails(string email)
        {
            // MAIL_DIR overrides the default stub mail folder.
            var folder = Environment.GetEnvironmentVariable("MAIL_DIR") ?? Path.Combine(AppDriver.RepositoryRoot, "stubs", "server", "mail");
            // File names end in the address plus ".txt". A missing folder yields an empty array,
            // so a polling Wait keeps waiting instead of throwing.
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*" + email + ".txt") : new string[0];
        }
    }
}
