/*
 * Holds chart appearance settings: the title and axis fonts, the X-axis label angle, and the box
 * fill, stroke colour and stroke thickness. The nested objects are created up front, so callers
 * can set their members without null checks. BoxPlotView reads these values when it initialises
 * the chart.
 */
using System.Windows;
using System.Windows.Media;

namespace Elvafen.BoxPlot.Lib.Infrastructure
{
    public class ChartSettings
    {
        public double AxisXLabelAngle { get; set; }

        public BoxSettings Box { get; set; } = new BoxSettings();

        public FontSettings TitleFont { get; set; } = new FontSettings();

        public FontSettings AxisXTitleFont { get; set; } = new FontSettings();

        public FontSettings AxisXLabelFont { get; set; } = new FontSettings();

        public FontSettings AxisYTitleFont { get; set; } = new FontSettings();

        public FontSettings AxisYLabelFont { get; set; } = new FontSettings();

        public class FontSettings
        {
            public double Size { get; set; }

            public FontFamily Family { get; set; }

            public FontWeight Weight { get; set; }
        }

        public class BoxSettings
        {
            public Color StrokeColor { get; set; }

            /// <summary>
            /// An int that is assigned to the chart's stroke thickness.
            /// </summary>
            public int StrokeThickness { get; set; }

            public Color FillColor { get; set; }
        }
    }
}
