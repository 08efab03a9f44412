/*
 * Stand-in for the Syncfusion calendar, which is not served here: a month view that holds its
 * inline events and raises OnCalendarTapped for the day it is told was tapped. There is no licence
 * server here, so no key is ever accepted: the calendar carries a licence notice wherever it is
 * shown and works on.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        /// <summary>
        /// Nothing here can validate a key, so every key is refused.
        /// </summary>
        public static bool IsLicensed { get; private set; }

        public static void RegisterLicense(string licenseKey)
        {
            IsLicensed = false;
        }
    }
}

namespace Syncfusion.SfCalendar.XForms
{
    public class CalendarInlineEvent
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string Subject { get; set; }
        public Color Color { get; set; }
    }

    public class CalendarEventCollection : ObservableCollection<CalendarInlineEvent>
    {
    }

    public class CalendarTappedEventArgs : EventArgs
    {
        public CalendarTappedEventArgs(DateTime dateTime)
        {
            DateTime = dateTime;
        }

        public DateTime DateTime { get; }
    }

    public class SfCalendar : View
    {
        public string LicenseNotice => Syncfusion.Licensing.SyncfusionLicenseProvider.IsLicensed ? null : "Kalenderen er ikke licenseret: ingen licensnøgle er godkendt.";

        public event EventHandler<CalendarTappedEventArgs> OnCalendarTapped;

        public int MaximumEventIndicatorCount { get; set; }

        public CalendarEventCollection DataSource { get; set; }

        /// <summary>
        /// What the platform view does when the user taps a day.
        /// </summary>
        public void TapDay(DateTime date)
        {
            OnCalendarTapped?.Invoke(this, new CalendarTappedEventArgs(date.Date));
        }
    }
}
