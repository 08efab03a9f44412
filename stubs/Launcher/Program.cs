/*
 * Does Android's part here: starts the activity of the app marked MainLauncher = true on the one
 * UI thread and passes each typed line to the text screen until quit or the end of the input.
 */
using System;
using System.Reflection;
using Android.App;
using Xamarin.Forms.Platform.Android;

var ui = ActivityThread.Start(Assembly.Load("FenleVio.Droid"), echo: true);
string line;
while (true)
{
    ui.WaitForIdle(800);
    if ((line = Console.ReadLine()) == null || !Screen.Current.Type(line))
        break;
}
ui.WaitForIdle(800);
