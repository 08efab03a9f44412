// Starts the app as the launcher does, in this process, and acts on it through the text screen
// the way a person types; also the few calls to the local Parse Server that tests need.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Parse;
using Xamarin.Forms.Platform.Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenleVio.Tests
{
    public class AppDriver
    {
        public const string MasterKey = "fenlevio-local-master-key";
        public string DataHome { get; }
        public Screen Screen { get; private set; }
        /// <summary>
        /// What the UI thread wrote to stderr: there an unhandled exception, which ends an Android app.
        /// </summary>
        public StringWriter Errors { get; } = new StringWriter();

        public AppDriver(string dataHome = null)
        {
            DataHome = dataHome ?? Path.Combine(Path.GetTempPath(), "fenlevio-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataHome);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
        }

        public static string RepositoryRoot
        {
            get
            {
                var folder = AppContext.BaseDirectory;
                while (!File.Exists(Path.Combine(folder, "FenleVio.sln")))
                    folder = Path.GetDirectoryName(folder.TrimEnd('/'));
                return folder;
            }
        }

        public static string NewEmail() => "t" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@example.com";

        /// <summary>
        /// Starts the app as the launcher does and waits for the first page.
        /// </summary>
        public AppDriver Start(string firstPage = "MainPage")
        {
            Console.SetError(Errors);
            ActivityThread.Start(typeof(FenleVio.Droid.MainActivity).Assembly, echo: false);
            Wait(() => Screen.Current?.Application != null);
            Screen = Screen.Current;
            WaitFor("=== " + firstPage);
            return this;
        }

        public string Shown => Screen.Show();

        public string WaitFor(string text, int seconds = 15)
        {
            string shown = null;
            Wait(() => (shown = Shown).Contains(text), seconds, () => "'" + text + "' never showed; the screen:\n" + shown);
            return shown;
        }

        public static void Wait(Func<bool> condition, int seconds = 15, Func<string> why = null)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.UtcNow > end)
                    throw new TimeoutException(why?.Invoke() ?? "condition never held");
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The number of the first numbered line that is the text, else that holds it.
        /// </summary>
        public int Find(string text, int skip = 0)
        {
            var lines = Shown.Split('\n').Select(l => Regex.Match(l, @"^\s*\[(\d+)\] (.*)$")).Where(m => m.Success && m.Groups[2].Value.Contains(text)).OrderBy(m => m.Groups[2].Value.Trim() != text).ToList();
            Assert.True(lines.Count > skip, "no numbered line holds '" + text + "':\n" + Shown);
            return int.Parse(lines[skip].Groups[1].Value);
        }

        public void Tap(string text, int skip = 0) => Assert.True(Screen.Type(Find(text, skip).ToString()));

        public void Enter(string text, string value, int skip = 0) => Assert.True(Screen.Type(Find(text, skip) + " " + value));

        /// <summary>
        /// Waits for an alert with this text and answers it with its first button.
        /// </summary>
        public string Answer(string text, string button = "1")
        {
            var shown = WaitFor(text);
            Assert.Contains("--- ", shown);
            Screen.Type(button);
            return shown;
        }

        /// <summary>
        /// Signs up a user through the Parse stand-in, the way SignupPage does, and leaves it logged in.
        /// </summary>
        public static async Task<ParseUser> SignUp(string email, string password = "hemmelig", bool isCompany = false)
        {
            ParseClient.Initialize(new ParseClient.Configuration { ApplicationId = "YOUR_PARSE_APPLICATION_ID", WindowsKey = "YOUR_PARSE_CLIENT_KEY" });
            var user = new ParseUser { Username = email, Email = email, Password = password };
            await user.SignUpAsync();
            user["firstName"] = "Anne";
            user["lastName"] = "Hansen";
            user["isCompany"] = isCompany;
            await user.SaveAsync();
            return user;
        }

        /// <summary>
        /// A new user who exists on the server but is not logged in on this device.
        /// </summary>
        public static async Task<string> ExistingUser()
        {
            var email = NewEmail();
            new AppDriver();
            await SignUp(email);
            await ParseUser.LogOutAsync();
            return email;
        }

        /// <summary>
        /// Approving an event is the admins' work: one REST call with the master key.
        /// </summary>
        public static async Task Approve(string className, string objectId)
        {
            var content = new StringContent("{\"approved\":true}", Encoding.UTF8, "application/json");
            (await AsMaster(HttpMethod.Put, "classes/" + className + "/" + objectId, content)).EnsureSuccessStatusCode();
        }

        public static async Task Delete(string path) => (await AsMaster(HttpMethod.Delete, path)).EnsureSuccessStatusCode();

        public static async Task<string> Get(string path) => await (await AsMaster(HttpMethod.Get, path)).Content.ReadAsStringAsync();

        static async Task<HttpResponseMessage> AsMaster(HttpMethod method, string path, HttpContent content = null)
        {
            using var http = new HttpClient();
            var request = new HttpRequestMessage(method, ParseClient.ServerUrl + path) { Content = content };
            request.Headers.Add("X-Parse-Application-Id", "YOUR_PARSE_APPLICATION_ID");
            request.Headers.Add("X-Parse-Master-Key", MasterKey);
            return await http.SendAsync(request);
        }
    }
}
