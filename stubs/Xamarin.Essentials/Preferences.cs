/*
 * Stand-in for Xamarin.Essentials.Preferences, which throws on this platform: the values are kept
 * as key/value lines in a file under the user's local application data, so they last between
 * starts of the app.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "FenleVio", "preferences.txt");

        static Dictionary<string, string> Load()
        {
            var values = new Dictionary<string, string>();
            if (File.Exists(FilePath))
            {
                foreach (var line in File.ReadAllLines(FilePath))
                {
                    var tab = line.IndexOf('\t');
                    if (tab > 0)
                        values[line.Substring(0, tab)] = Uri.UnescapeDataString(line.Substring(tab + 1));
                }
            }
            return values;
        }

        static void Store(string key, string value)
        {
            var values = Load();
            values[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllLines(FilePath, values.Select(v => v.Key + "\t" + Uri.EscapeDataString(v.Value)));
        }

        public static bool ContainsKey(string key) => Load().ContainsKey(key);

        public static string Get(string key, string defaultValue) => Load().TryGetValue(key, out var value) ? value : defaultValue;

        public static int Get(string key, int defaultValue) => Load().TryGetValue(key, out var value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) ? number : defaultValue;

        /// <summary>
        /// A null value is stored as an empty string, so the key stays and Get returns empty text,
        /// whereas Xamarin.Essentials removes the key when the value is null.
        /// </summary>
        public static void Set(string key, string value) => Store(key, value ?? string.Empty);

        public static void Set(string key, int value) => Store(key, value.ToString(CultureInfo.InvariantCulture));
    }
}
