/*
 * Stand-in for Xamarin.Forms.Maps, which is not served here: the map view keeps its pins and the
 * region it shows, and the geocoder hands on to the Essentials stand-in's address file.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms.Maps
{
    public struct Position
    {
        /// <summary>
        /// Both values are kept as given, whereas Xamarin.Forms.Maps clamps latitude to -90..90 and
        /// longitude to -180..180, so a latitude of 95 stays 95 here.
        /// </summary>
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public struct Distance
    {
        public double Kilometers { get; private set; }

        public static Distance FromKilometers(double kilometers) => new Distance { Kilometers = kilometers };
    }

    public class MapSpan
    {
        public Position Center { get; private set; }
        public Distance Radius { get; private set; }

        public static MapSpan FromCenterAndRadius(Position center, Distance radius) => new MapSpan { Center = center, Radius = radius };
    }

    public enum PinType
    {
        Generic,
        Place,
        SavedPin,
        SearchResult
    }

    public class Pin : Element
    {
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(Position), typeof(Pin), default(Position));
        public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(Pin), default(string));
        public static readonly BindableProperty AddressProperty = BindableProperty.Create(nameof(Address), typeof(string), typeof(Pin), default(string));

        public Position Position
        {
            get => (Position)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public string Address
        {
            get => (string)GetValue(AddressProperty);
            set => SetValue(AddressProperty, value);
        }

        public PinType Type { get; set; }
    }

    public class Map : View
    {
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(Map), default(DataTemplate));

        public IList<Pin> Pins { get; } = new ObservableCollection<Pin>();

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public MapSpan VisibleRegion { get; private set; }

        public void MoveToRegion(MapSpan mapSpan)
        {
            // VisibleRegion takes the span at once, whereas in Xamarin.Forms.Maps MoveToRegion
            // only asks the platform map to move, and the renderer updates VisibleRegion later.
            VisibleRegion = mapSpan;
            OnPropertyChanged(nameof(VisibleRegion));
        }
    }

    public class Geocoder
    {
        public async Task<IEnumerable<Position>> GetPositionsForAddressAsync(string address)
        {
            var locations = await Xamarin.Essentials.Geocoding.GetLocationsAsync(address);
            return locations.Select(l => new Position(l.Latitude, l.Longitude)).ToList();
        }
    }
}
