/*
 * The text screen: a plain stand-in for the Forms Android renderers. It shows the top page as
 * lines of text, numbering each element a person can act on, and takes typed commands:
 *   N          tap element N (a label's or frame's tap, a button, a switch, a list row)
 *   N value    give element N a value (text, picker item, date dd-MM-yyyy, time HH:mm, calendar day)
 *   back       the page's back handling, else close the page
 *   quit       end the app
 * It is also the platform's modal navigation and shows DisplayAlert with its buttons.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Syncfusion.SfCalendar.XForms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Maps;

namespace Xamarin.Forms.Platform.Android
{
    public sealed class Screen : INavigation
    {
        static readonly string[] DateFormats = { "dd-MM-yyyy", "d-M-yyyy", "yyyy-MM-dd" };

        readonly ActivityThread ui;
        readonly List<Page> modals = new List<Page>();
        readonly Queue<AlertArguments> alerts = new Queue<AlertArguments>();
        readonly List<object> actions = new List<object>();
        string lastShown;

        class Row
        {
            public ListView List;
            public int Index;
            public Cell Cell;
        }

        public Screen(ActivityThread ui)
        {
            this.ui = ui;
        }

        public static Screen Current { get; internal set; }

        public bool Echo { get; set; }

        /// <summary>
        /// A line from the platform, such as the address it would open.
        /// </summary>
        public string Notice { get; set; }

        public Application Application { get; private set; }

        public Page Top => modals.Count > 0 ? modals[modals.Count - 1] : Application?.MainPage;

        internal void Load(Application application)
        {
            Application = application;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => alerts.Enqueue(alert));
            application.NavigationProxy.Inner = this;
            application.MainPage.IsPlatformEnabled = true;
            application.SendStart();
            application.MainPage.SendAppearing();
        }

        internal void OnIdle()
        {
            if (!Echo || Application == null)
                return;
            var shown = Render();
            if (shown != lastShown)
                Console.WriteLine(shown);
            lastShown = shown;
        }

        /// <summary>
        /// The screen as text, read on the UI thread.
        /// </summary>
        public string Show() => ui.Invoke(Render);

        /// <summary>
        /// Carries out one typed command on the UI thread; false once the app should end.
        /// </summary>
        public bool Type(string command) => ui.Invoke(() => Execute(command.TrimStart().TrimEnd('\r', '\n')));

        string Render()
        {
            actions.Clear();
            var text = new StringBuilder();
            var page = Top;
            if (page == null)
                return string.Empty;
            text.AppendLine("=== " + page.GetType().Name + " ===");
            Walk(page, text, 0, alerts.Count == 0);
            if (Notice != null)
                text.AppendLine("* " + Notice);
            if (alerts.Count > 0)
            {
                var alert = alerts.Peek();
                text.AppendLine("--- " + alert.Title + " ---");
                text.AppendLine(alert.Message);
                if (alert.Accept != null)
                    text.AppendLine("[1] " + alert.Accept);
                text.AppendLine((alert.Accept != null ? "[2] " : "[1] ") + alert.Cancel);
            }
            return text.ToString();
        }

        int Number(object element)
        {
            actions.Add(element);
            return actions.Count;
        }

        static bool Tappable(Element element) => element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();

        static string ImageName(ImageSource source) => (source as FileImageSource)?.File ?? source?.ToString();

        void Walk(Element element, StringBuilder text, int depth, bool numbered)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            var line = Describe(element, out var actionable, out var inner);
            if (line != null)
            {
                text.Append(' ', depth * 2).Append(actionable && numbered ? "[" + Number(element) + "] " : "    ").AppendLine(line);
                depth++;
            }
            if (element is ListView list)
            {
                for (var i = 0; i < list.TemplatedItems.Count; i++)
                {
                    var cell = list.TemplatedItems[i];
                    var row = new Row { List = list, Index = i, Cell = cell };
                    text.Append(' ', depth * 2).Append(numbered ? "[" + Number(row) + "] " : "    ").AppendLine(Inline(cell, false));
                    foreach (var button in Descendants(cell).Where(e => e is Button || e is ImageButton))
                        text.Append(' ', depth * 2 + 2).Append(numbered ? "[" + Number(button) + "] " : "    ").AppendLine(Inline(button));
                }
                return;
            }
            if (!inner)
                return;
            foreach (var child in ((IElementController)element).LogicalChildren)
                Walk(child, text, depth, numbered);
        }

        static IEnumerable<Element> Descendants(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(child => new[] { child }.Concat(Descendants(child)));

        /// <summary>
        /// The texts of an element and what it holds, on one line.
        /// </summary>
        static string Inline(Element element, bool buttons = true)
        {
            if (element is VisualElement visual && !visual.IsVisible || !buttons && (element is Button || element is ImageButton))
                return string.Empty;
            switch (element)
            {
                case Label label:
                    return label.Text ?? label.FormattedText?.ToString() ?? string.Empty;
                case Image image:
                    return "(" + ImageName(image.Source) + ")";
                case ImageButton imageButton:
                    return "<" + ImageName(imageButton.Source) + ">";
                case Button button:
                    return "<" + button.Text + ">";
                case TextCell textCell:
                    return textCell.Text + " " + textCell.Detail;
            }
            return string.Join("  ", ((IElementController)element).LogicalChildren.Select(child => Inline(child, buttons)).Where(s => s.Length > 0));
        }

        /// <summary>
        /// One line for an element, or null for a plain container; inner is false where the
        /// line already shows what the element holds.
        /// </summary>
        string Describe(Element element, out bool actionable, out bool inner)
        {
            actionable = true;
            inner = false;
            switch (element)
            {
                case Label label:
                    actionable = Tappable(label);
                    var labelText = Inline(label);
                    return labelText.Length > 0 || actionable ? labelText : null;
                case Entry entry:
                    return entry.Placeholder + ": " + (entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text);
                case Editor editor:
                    return editor.Placeholder + ": " + editor.Text;
                case Button _:
                case ImageButton _:
                    return Inline(element);
                case Picker picker:
                    return picker.Title + ": " + (picker.SelectedItem ?? "-") + "  (" + string.Join(" | ", picker.Items) + ")";
                case Switch toggle:
                    return toggle.IsToggled ? "[x]" : "[ ]";
                case DatePicker datePicker:
                    return "Dato: " + datePicker.Date.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
                case TimePicker timePicker:
                    return "Tid: " + timePicker.Time.ToString(@"hh\:mm", CultureInfo.InvariantCulture);
                case SfCalendar calendar:
                    var days = (calendar.DataSource ?? new CalendarEventCollection()).Select(e => "\n      " + e.StartTime.ToString("dd-MM-yyyy HH:mm", CultureInfo.InvariantCulture) + " " + e.Subject);
                    return "Kalender (skriv en dato for at trykke på dagen)" + (calendar.LicenseNotice == null ? "" : "\n      " + calendar.LicenseNotice) + string.Concat(days);
                case Map map:
                    actionable = false;
                    var region = map.VisibleRegion;
                    var pins = map.Pins.Select(p => "\n      nål: " + (p.Label + " " + p.Address).Trim() + " (" + p.Position.Latitude.ToString("F5", CultureInfo.InvariantCulture) + ", " + p.Position.Longitude.ToString("F5", CultureInfo.InvariantCulture) + ")");
                    return "Kort" + (region == null ? "" : ": midt " + region.Center.Latitude.ToString("F5", CultureInfo.InvariantCulture) + ", " + region.Center.Longitude.ToString("F5", CultureInfo.InvariantCulture) + ", radius " + region.Radius.Kilometers.ToString(CultureInfo.InvariantCulture) + " km") + string.Concat(pins);
                case ActivityIndicator indicator:
                    actionable = false;
                    return indicator.IsRunning ? "(arbejder ...)" : null;
                case Image image:
                    actionable = false;
                    return Inline(image);
                case View view when Tappable(view):
                    return Inline(view);
            }
            actionable = false;
            inner = true;
            return null;
        }

        bool Execute(string command)
        {
            Notice = null;
            var verb = command.Trim();
            if (verb == "quit")
                return false;
            if (alerts.Count > 0)
            {
                var alert = alerts.Peek();
                if (verb == "1" || verb == "2" && alert.Accept != null)
                {
                    alerts.Dequeue();
                    alert.SetResult(verb == "1" && alert.Accept != null);
                }
                else
                    Notice = "Vælg en af beskedens knapper";
                return true;
            }
            if (verb == "back")
            {
                if (!Top.SendBackButtonPressed())
                {
                    if (modals.Count == 0)
                        return false;
                    PopModalAsync();
                }
                return true;
            }
            Render();
            var parts = command.Split(new[] { ' ' }, 2);
            if (!int.TryParse(parts[0].Trim(), out var number) || number < 1 || number > actions.Count)
            {
                Notice = "Ukendt kommando: " + command;
                return true;
            }
            Act(actions[number - 1], parts.Length > 1 ? parts[1] : null);
            return true;
        }

        void Act(object element, string value)
        {
            switch (element)
            {
                case Row row:
                    row.List.NotifyRowTapped(row.Index, row.Cell);
                    break;
                case Entry entry:
                    entry.Text = value;
                    break;
                case Editor editor:
                    editor.Text = value;
                    break;
                case Button button:
                    button.SendClicked();
                    break;
                case ImageButton imageButton:
                    imageButton.SendClicked();
                    break;
                case Switch toggle:
                    toggle.IsToggled = !toggle.IsToggled;
                    break;
                case Picker picker:
                    var index = picker.Items.IndexOf(picker.Items.FirstOrDefault(i => string.Equals(i, value, StringComparison.OrdinalIgnoreCase)) ?? picker.Items.FirstOrDefault(i => value != null && i.StartsWith(value, StringComparison.OrdinalIgnoreCase)));
                    if (index >= 0)
                        picker.SelectedIndex = index;
                    else
                        Notice = "Vælg en af: " + string.Join(" | ", picker.Items);
                    break;
                case DatePicker datePicker when TryDate(value, out var date):
                    datePicker.Date = date;
                    break;
                case SfCalendar calendar when TryDate(value, out var day):
                    calendar.TapDay(day);
                    break;
                case TimePicker timePicker when TimeSpan.TryParseExact(value?.Replace('.', ':') ?? "", @"h\:mm", CultureInfo.InvariantCulture, out var time):
                    timePicker.Time = time;
                    break;
                case View view when Tappable(view):
                    foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                        tap.SendTapped(view);
                    break;
                default:
                    Notice = "Skriv en gyldig værdi (dato dd-MM-yyyy, tid HH:mm)";
                    break;
            }
        }

        static bool TryDate(string value, out DateTime date) =>
            DateTime.TryParseExact(value ?? "", DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);

        public IReadOnlyList<Page> ModalStack => modals.AsReadOnly();

        public IReadOnlyList<Page> NavigationStack => new List<Page>();

        public Task PushModalAsync(Page page) => PushModalAsync(page, true);

        public Task PushModalAsync(Page page, bool animated)
        {
            var previous = Top;
            previous?.SendDisappearing();
            page.IsPlatformEnabled = true;
            modals.Add(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            if (modals.Count == 0)
                throw new InvalidOperationException("There is no modal page to pop.");
            var page = modals[modals.Count - 1];
            modals.RemoveAt(modals.Count - 1);
            page.SendDisappearing();
            Top?.SendAppearing();
            return Task.FromResult(page);
        }

        static Exception NoNavigationPage() => new InvalidOperationException("PopAsync is not supported globally on Android, please use a NavigationPage.");

        public Task<Page> PopAsync() => throw NoNavigationPage();

        public Task<Page> PopAsync(bool animated) => throw NoNavigationPage();

        public Task PopToRootAsync() => throw NoNavigationPage();

        public Task PopToRootAsync(bool animated) => throw NoNavigationPage();

        public Task PushAsync(Page page) => throw new InvalidOperationException("PushAsync is not supported globally on Android, please use a NavigationPage.");

        public Task PushAsync(Page page, bool animated) => PushAsync(page);

        public void InsertPageBefore(Page page, Page before) => throw NoNavigationPage();

        public void RemovePage(Page page) => throw NoNavigationPage();
    }
}
