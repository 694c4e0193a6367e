// Stand-in for C1.WPF.Chart.ChartStyle, Axis and ImageFormat (ComponentOne FlexChart for WPF, commercial, not served
// by any registry): plain holders of the style, axis and image-format values that 011's BoxPlotView sets.
using System.Windows;
using System.Windows.Media;

namespace C1.WPF.Chart
{
    public class ChartStyle
    {
        public FontFamily FontFamily { get; set; }

        public double FontSize { get; set; }

        public FontWeight FontWeight { get; set; }

        public Brush Fill { get; set; }

        public Brush Stroke { get; set; }

        public double StrokeThickness { get; set; }
    }

    public class Axis
    {
        // NaN: the range is taken from the data.
        public double Min { get; set; } = double.NaN;

        public double Max { get; set; } = double.NaN;

        public double LabelAngle { get; set; }

        public string Title { get; set; }

        public ChartStyle TitleStyle { get; set; } = new ChartStyle();

        public ChartStyle Style { get; set; } = new ChartStyle();
    }

    public enum ImageFormat
    {
        Png,
        Jpeg,
        Bmp,
        Svg
    }
}
