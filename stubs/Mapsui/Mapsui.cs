// Stand-in for Mapsui (map model, not served by any registry): the map, its layers and home action, a viewport
// that turns screen positions into spherical-mercator world positions, and the lon/lat projection that 002's
// MapView calls. Nothing is drawn: the stand-in MapControl (Mapsui.UI.Wpf) only turns clicks into positions.
using System;
using System.Collections.Generic;
using BruTile;
using Mapsui.Geometries;
using Mapsui.Layers;

namespace Mapsui
{
    public interface INavigator
    {
        void NavigateTo(Point center, double resolution);
    }

    public class Map
    {
        public Map()
        {
            Layers = new List<ILayer>();
            var resolutions = new List<double>();
            for (int level = 0; level < 20; level++)
                resolutions.Add(2 * Math.PI * 6378137 / 256 / Math.Pow(2, level));
            Resolutions = resolutions;
        }

        public IList<ILayer> Layers { get; }

        public IReadOnlyList<double> Resolutions { get; }

        public Action<INavigator> Home { get; set; } = n => { };
    }

    public class Viewport : INavigator
    {
        public Point Center { get; private set; } = new Point(0, 0);
        public double Resolution { get; private set; } = 1;
        public double Width { get; set; }
        public double Height { get; set; }

        public void NavigateTo(Point center, double resolution)
        {
            Center = center;
            Resolution = resolution;
        }

        public Point ScreenToWorld(double x, double y)
        {
            // No rotation is applied, unlike Mapsui's viewport; the screen y axis points down, so
            // y is subtracted.
            return new Point(Center.X + (x - Width / 2) * Resolution, Center.Y - (y - Height / 2) * Resolution);
        }
    }
}

namespace Mapsui.Geometries
{
    public class Point
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }
}

namespace Mapsui.Layers
{
    public interface ILayer
    {
        string Name { get; set; }
    }

    public class TileLayer : ILayer
    {
        public TileLayer(ITileSource tileSource)
        {
            TileSource = tileSource;
        }

        public ITileSource TileSource { get; }
        public string Name { get; set; }
    }
}

namespace Mapsui.Projection
{
    public static class SphericalMercator
    {
        private const double Radius = 6378137;

        public static Point FromLonLat(double lon, double lat)
        {
            var x = lon * Math.PI / 180 * Radius;
            var y = Math.Log(Math.Tan(Math.PI / 4 + lat * Math.PI / 360)) * Radius;
            return new Point(x, y);
        }

        public static Point ToLonLat(double x, double y)
        {
            var lon = x / Radius * 180 / Math.PI;
            var lat = (2 * Math.Atan(Math.Exp(y / Radius)) - Math.PI / 2) * 180 / Math.PI;
            return new Point(lon, lat);
        }
    }
}
