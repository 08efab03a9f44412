/*
 * Android entry activity that hosts the Xamarin.Forms app. OnCreate sets the tab and toolbar
 * layouts, starts App Center analytics and crash reporting, and initialises Parse. It then
 * initialises Essentials, Forms and Maps before loading App. This order ensures the backend and
 * the platform services are ready before any page runs.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.OS;
using Syncfusion.SfCalendar.XForms;
using Xamarin.Essentials;

using Parse;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter;

namespace FenleVio.Droid
{
    /// <summary>
    /// Orientation and screen-size changes are handled by the running activity instead of
    /// recreating it. MainLauncher is false, so this is not the launcher entry itself.
    /// </summary>
    [Activity(Label = "FenleVio", Icon = "@mipmap/app_ic", Theme = "@style/MainTheme", MainLauncher = false, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // These resources must be assigned before base.OnCreate, because the Forms AppCompat
            // activity uses them while it sets up its layout.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(savedInstanceState);

            AppCenter.Start("YOUR_APPCENTER_APP_SECRET",
                  typeof(Analytics), typeof(Crashes));
            Analytics.TrackEvent("My custom event", new System.Collections.Generic.Dictionary<string, string> {
                        { "Category", "Music" },
                        { "Wifi", "On" }
            });

            // Parse must be configured before LoadApplication, because EventHelper uses ParseUser,
            // ParseObject and ParseCloud from the pages.
            ParseClient.Initialize(new ParseClient.Configuration
            {
                ApplicationId = "YOUR_PARSE_APPLICATION_ID",
                Server = "https://parseapi.back4app.com/",
                WindowsKey = "YOUR_PARSE_CLIENT_KEY"
            });

            // Essentials has to be initialised with this activity so that its permission requests
            // can be completed in OnRequestPermissionsResult below.
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            Xamarin.FormsMaps.Init(this, savedInstanceState);
            LoadApplication(new App());
        }

        /// <summary>
        /// Permission results are passed to Xamarin.Essentials first so its pending requests
        /// complete, and then to the base activity.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
