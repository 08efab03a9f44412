/*
 * Sets up the application. The constructor registers the Syncfusion licence before
 * InitializeComponent and before any page is built, then shows MainPage. OnStart starts App Center
 * analytics and crash reporting and switches the starting thread to Danish culture.
 */
using FenleVio.Helpers;
using Syncfusion.Licensing;

using Xamarin.Forms;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using System.Threading;
using System.Globalization;

namespace FenleVio
{
    public partial class App : Application
    {
        public App()
        {

            //Til Syncfusion Calendar
            SyncfusionLicenseProvider.RegisterLicense("<SYNCFUSION_LICENSE_KEY>");

            InitializeComponent();


            MainPage = new MainPage();

        }

        protected override void OnStart()
        {
            AppCenter.Start("ios=<IOS_APP_SECRET>;" +
                              "uwp={Your UWP App secret here};" +
                              "android=<ANDROID_APP_SECRET>",
                     typeof(Analytics), typeof(Crashes));

            // Only the current thread's formatting culture changes, so dates and numbers formatted
            // on this thread follow Danish conventions; the UI culture and other threads keep
            // theirs.
            var ci = new CultureInfo("da-dk");
            Thread.CurrentThread.CurrentCulture = ci;
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }



    }
}
