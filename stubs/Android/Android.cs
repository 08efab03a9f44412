/*
 * Stand-in for the parts of Android and of the Xamarin.Forms Android platform that the app's
 * Android head calls: no Android runs here. Activities are created and started by ActivityThread
 * on the one UI thread, and the pages are shown by the text screen (Screen.cs).
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity
    {
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        public void StartActivity(Type activityType)
        {
            ActivityThread.Current.Post(() => ActivityThread.Launch(activityType));
        }

        internal void Start()
        {
            OnCreate(null);
            OnResume();
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        protected void LoadApplication(Application application)
        {
            Screen.Current.Load(application);
        }
    }
}

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init(Activity activity, Bundle bundle)
        {
            Device.PlatformServices = new PlatformServices(ActivityThread.Current);
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<Internals.ISystemResourcesProvider, SystemResourcesProvider>();
        }
    }
}

namespace Xamarin
{
    public static class FormsMaps
    {
        /// <summary>
        /// The map view here needs no platform set-up.
        /// </summary>
        public static void Init(Activity activity, Bundle bundle)
        {
        }
    }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        /// <summary>
        /// Preferences and Geocoding here need no activity.
        /// </summary>
        public static void Init(Activity activity, Bundle bundle)
        {
        }

        /// <summary>
        /// No permission is ever asked for here, so there is no pending request to complete.
        /// </summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
