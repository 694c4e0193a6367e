// Stand-in for Mapsui.UI.Wpf.MapControl (Mapsui, not served by any registry): a plain grey area that draws no
// tiles; on load it runs the map's Home action on its viewport, so a click still maps to a world position.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Mapsui.UI.Wpf
{
    public class MapControl : Border
    {
        public MapControl()
        {
            Map = new Map();
            Viewport = new Viewport();
            Background = Brushes.LightGray;
            Child = new TextBlock
            {
                Text = "Map (no tiles in this build): click to pick a location",
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
            Loaded += (s, e) => Map.Home(Viewport);
            SizeChanged += (s, e) =>
            {
                Viewport.Width = ActualWidth;
                Viewport.Height = ActualHeight;
            };
        }

        public Map Map { get; set; }

        public Viewport Viewport { get; }
    }
}
