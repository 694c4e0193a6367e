/*
 * Shows an OpenStreetMap tile layer in a Mapsui control so the user can pick a location. Mouse
 * positions are turned into world coordinates through the current viewport, then into longitude
 * and latitude. Moving the mouse shows the rounded position as text. Releasing a button writes the
 * unrounded position into the MapViewModel that is the DataContext.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Mapsui.Geometries;
using Mapsui.Layers;
using Mapsui.Projection;
using Mapsui.UI.Wpf;
using ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.Dialogs.InputData;

namespace ObdeTo.StormGenerator.Presentation.Views.Projects.Arr.Dialogs.InputData {

    public partial class MapView {

        public MapView() {

            InitializeComponent();
            InitializeMap();

        }

        public static TileLayer CreateTileLayer() {

            return new TileLayer(CreateTileSource()) {
                Name = "OpenStreetMap"
            };

        }

        private static BruTile.Web.HttpTileSource CreateTileSource() {

            var attribution = new BruTile.Attribution(
                "© OpenStreetMap contributors",
                "https://www.openstreetmap.org/copyright");

            // Tiles follow the global spherical Mercator schema, with the subdomains a, b and c
            // substituted for {s} in the URL template.
            return new BruTile.Web.HttpTileSource(
                new BruTile.Predefined.GlobalSphericalMercator(),
                "https://{s}.tile.openstreetmap.org/{z}/{x}/{y}.png",
                new[] { "a", "b", "c" }, name: "OpenStreetMap", attribution: attribution,
                userAgent: "Lanbevel.ArrStormGenerator/1.3");

        }

        private void InitializeMap() {

            MapControl.Map.Layers.Add(CreateTileLayer());
            MapControl.MouseUp += LocatorMapOnMouseUp;
            MapControl.MouseMove += LocatorMapOnMouseMove;
            var homeCoord = SphericalMercator.FromLonLat(135, -30);
            // Home is a delegate run by the navigator. It centres on longitude 135, latitude -30,
            // at the fourth resolution level.
            MapControl.Map.Home = n => n.NavigateTo(homeCoord, MapControl.Map.Resolutions[3]);

        }

        private void LocatorMapOnMouseMove(object sender, MouseEventArgs mouseEventArgs) {

            var point = ScreenToLongLat(mouseEventArgs.GetPosition(MapControl));

            // Rounded only for display, so 135.12345 becomes 135.123. Latitude is shown first.
            var longitude = System.Math.Round(point.X, 3);
            var latitude = System.Math.Round(point.Y, 3);

            CurrentPositionTxt.Text = $"Lat. {latitude}, Long. {longitude}";

        }

        private void LocatorMapOnMouseUp(object sender, MouseButtonEventArgs mouseButtonEventArgs) {

            var point = ScreenToLongLat(mouseButtonEventArgs.GetPosition(MapControl));

            // Assumes the DataContext is a MapViewModel. Any other type makes the cast throw.
            var viewModel = (MapViewModel)DataContext;

            viewModel.Longitude = System.Convert.ToDecimal(point.X);
            viewModel.Latitude = System.Convert.ToDecimal(point.Y);

        }

        private Mapsui.Geometries.Point ScreenToLongLat(System.Windows.Point screenPosition) {

            // Screen pixels become spherical Mercator world coordinates for the current view, then
            // degrees.
            var worldPosition = MapControl.Viewport.ScreenToWorld(screenPosition.X, screenPosition.Y);
            return SphericalMercator.ToLonLat(worldPosition.X, worldPosition.Y);

        }
    }
}
