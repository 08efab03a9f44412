/*
 * The launcher entry: Android starts this activity, and it starts MainActivity, which hosts the
 * Xamarin.Forms app.
 */
using Android.App;
using Android.OS;

namespace FenleVio.Droid
{
    [Activity(Label = "FenleVio", Icon = "@mipmap/app_ic", Theme = "@style/MainTheme", MainLauncher = true, NoHistory = true)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            StartActivity(typeof(MainActivity));
        }
    }
}
