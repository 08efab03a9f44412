/*
 * Tests app start-up and login, both in-process through AppDriver and as a separate launcher
 * process. RunLauncher feeds the launcher typed lines with a chosen data folder. Two launcher runs
 * on the same folder show that a session saved by one run signs the next run in by itself.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Microsoft.AppCenter;
using Parse;
using Xunit;

namespace FenleVio.Tests
{
    public class StartAndLoginTests
    {
        /// <summary>
        /// Runs the launcher program as a person does, with the given data folder and typed lines.
        /// </summary>
        static string RunLauncher(string dataHome, string input)
        {
            // Runs Launcher.dll through dotnet with stdin and stdout redirected, as the shell is
            // not used.
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Launcher.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            // Points the process at the test's data folder, where the app's stored files, such as
            // the session, live.
            start.Environment["XDG_DATA_HOME"] = dataHome;
            using var process = Process.Start(start);
            process.StandardInput.Write(input);
            // Closing stdin marks the end of input after the typed lines.
            process.StandardInput.Close();
            // Reading starts before waiting, so a full output pipe cannot stall the child.
            var output = process.StandardOutput.ReadToEndAsync();
            // Fails after 60 seconds instead of hanging the test run.
            Assert.True(process.WaitForExit(60000), "the launcher did not end");
            return output.Result;
        }

        [Fact]
        public void Launcher_starts_the_app_at_the_login_page()
        {
            var output = RunLauncher(new AppDriver().DataHome, "quit\n");
            Assert.Contains("=== MainPage ===", output);
            Assert.Contains("] Log ind", output);
        }

        [Fact]
        public void Start_runs_App_Center_and_Danish_culture_on_the_UI_thread()
        {
            var app = new AppDriver().Start();
            // Start has started App Center with the Crashes service.
            Assert.Contains(typeof(Microsoft.AppCenter.Crashes.Crashes), AppCenter.Services);
            Assert.Contains("android=", AppCenter.AppSecret);
            // The culture is read on the UI thread, where the app's Danish culture is expected.
            Assert.Equal("da-DK", ActivityThread.Current.Invoke(() => CultureInfo.CurrentCulture.Name));
            Assert.Contains("Adgangskode", app.Shown);
        }

        [Fact]
        public async Task Wrong_password_shows_its_alert()
        {
            var email = await AppDriver.ExistingUser();
            var app = new AppDriver().Start();
            // An upper-case address with a trailing space, so the only mismatch the server sees is
            // the password.
            app.Enter("Email", email.ToUpper() + " ");
            app.Enter("Adgangskode", "forkert");
            app.Tap("Log ind");
            app.Answer("Ugyldigt brugernavn eller adgangskode");
            Assert.Contains("=== MainPage", app.Shown);
        }

        [Fact]
        public async Task Login_opens_the_events_page_and_a_restart_logs_in_by_itself()
        {
            var email = await AppDriver.ExistingUser();
            var app = new AppDriver().Start();
            app.Enter("Email", email);
            app.Enter("Adgangskode", "hemmelig");
            app.Tap("Log ind");
            app.WaitFor("=== EventsPage");

            // A fresh launcher run on the same data folder opens EventsPage directly, because the
            // session saved by this login is reused.
            var output = RunLauncher(app.DataHome, "quit\n");
            Assert.Contains("=== EventsPage ===", output);
        }
    }
}
