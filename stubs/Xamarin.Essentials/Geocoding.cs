/*
 * Stand-in for Xamarin.Essentials.Geocoding, whose web service can't be had here. Both directions
 * work on the small file of real Danish addresses in stubs/addresses.csv: forward gives the rows
 * that best match the words of an address, reverse the row nearest to a point.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class Placemark
    {
        public string Thoroughfare { get; set; }
        public string SubThoroughfare { get; set; }
        public string PostalCode { get; set; }
        public string Locality { get; set; }
        public Location Location { get; set; }
    }

    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public static class Geocoding
    {
        static List<Placemark> addresses;

        static List<Placemark> Addresses => addresses ?? (addresses = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "addresses.csv"))
            .Skip(1)
            .Select(line => line.Split(','))
            .Select(f => new Placemark
            {
                Thoroughfare = f[0],
                SubThoroughfare = f[1],
                PostalCode = f[2],
                Locality = f[3],
                Location = new Location(double.Parse(f[4], CultureInfo.InvariantCulture), double.Parse(f[5], CultureInfo.InvariantCulture))
            })
            .ToList());

        public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude)
        {
            var nearest = Addresses.OrderBy(p => Math.Pow(p.Location.Latitude - latitude, 2) + Math.Pow((p.Location.Longitude - longitude) * Math.Cos(latitude * Math.PI / 180), 2)).First();
            return Task.FromResult<IEnumerable<Placemark>>(new[] { nearest });
        }

        /// <summary>
        /// Street and house number weigh most, then the street alone, then postcode or city.
        /// </summary>
        public static Task<IEnumerable<Location>> GetLocationsAsync(string address)
        {
            var words = Regex.Split((address ?? string.Empty).ToLowerInvariant(), @"[\s,]+").Where(w => w.Length > 0).ToList();
            var text = " " + string.Join(" ", words) + " ";
            int Score(Placemark p)
            {
                var street = text.Contains(" " + p.Thoroughfare.ToLowerInvariant() + " ");
                var number = street && words.Contains(p.SubThoroughfare);
                var area = words.Contains(p.PostalCode) || text.Contains(" " + p.Locality.ToLowerInvariant() + " ");
                return (number ? 4 : 0) + (street ? 2 : 0) + (area ? 1 : 0);
            }
            var best = Addresses.Select(Score).DefaultIfEmpty(0).Max();
            return Task.FromResult(best == 0 ? Enumerable.Empty<Location>() : Addresses.Where(p => Score(p) == best).Select(p => p.Location).ToList());
        }
    }
}
