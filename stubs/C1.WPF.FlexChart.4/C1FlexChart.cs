// Stand-in for C1.WPF.Chart.C1FlexChart (ComponentOne FlexChart for WPF, commercial, not served by any registry):
// a plain element that draws the header, one box and whisker per X value of its first BoxWhisker series, the axis
// titles and the text annotations, and saves what it shows as an image.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using C1.WPF.Chart.Annotation;

namespace C1.WPF.Chart
{
    public class C1FlexChart : FrameworkElement
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(C1FlexChart),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        private IEnumerable _itemsSource;

        public C1FlexChart()
        {
            Series = new SeriesCollection(this);
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public ChartStyle HeaderStyle { get; set; } = new ChartStyle();

        public Axis AxisX { get; } = new Axis();

        public Axis AxisY { get; } = new Axis();

        public string BindingX { get; set; }

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                _itemsSource = value;
                InvalidateVisual();
            }
        }

        public Collection<BoxWhisker> Series { get; }

        public List<AnnotationLayer> Layers { get; } = new List<AnnotationLayer>();

        // The values of the bound items, grouped by their BindingX value in the order first met.
        internal List<List<double>> GroupValues(string binding)
        {
            return GroupItems().Select(g => g.Select(item => ReadNumber(item, binding)).ToList()).ToList();
        }

        private List<IGrouping<object, object>> GroupItems()
        {
            if (_itemsSource == null)
                return new List<IGrouping<object, object>>();
            return _itemsSource.Cast<object>().GroupBy(item => ReadValue(item, BindingX)).ToList();
        }

        private static object ReadValue(object item, string name)
        {
            return item.GetType().GetProperty(name).GetValue(item, null);
        }

        private static double ReadNumber(object item, string name)
        {
            return Convert.ToDouble(ReadValue(item, name), CultureInfo.InvariantCulture);
        }

        public void SaveImage(Stream stream, ImageFormat format)
        {
            int width = Math.Max(1, (int)Math.Ceiling(ActualWidth));
            int height = Math.Max(1, (int)Math.Ceiling(ActualHeight));
            var bitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(this);

            BitmapEncoder encoder;
            if (format == ImageFormat.Jpeg)
                encoder = new JpegBitmapEncoder();
            else if (format == ImageFormat.Bmp)
                encoder = new BmpBitmapEncoder();
            else
                encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));

            if (format != ImageFormat.Svg)
            {
                encoder.Save(stream);
                return;
            }

            // SVG: the PNG picture embedded in an SVG document.
            using (var png = new MemoryStream())
            {
                // For SVG, this stub wraps the rendered PNG bitmap, as base64, in a single SVG
                // image element, so the file holds a raster picture. The library's FlexChart
                // writes the chart as vector SVG.
                encoder.Save(png);
                var svg = string.Format(CultureInfo.InvariantCulture,
                    "<svg xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" width=\"{0}\" height=\"{1}\">" +
                    "<image width=\"{0}\" height=\"{1}\" xlink:href=\"data:image/png;base64,{2}\"/></svg>",
                    width, height, Convert.ToBase64String(png.ToArray()));
                var bytes = Encoding.UTF8.GetBytes(svg);
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// This stub draws no legend. The library's FlexChart shows a legend by default.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            double width = ActualWidth, height = ActualHeight;
            dc.DrawRectangle(Brushes.White, null, new Rect(0, 0, width, height));

            var header = MakeText(Convert.ToString(Header, CultureInfo.CurrentCulture), HeaderStyle, Brushes.Black);
            dc.DrawText(header, new Point(Math.Max(0, (width - header.Width) / 2), 5));

            var plot = new Rect(70, header.Height + 15, Math.Max(1, width - 90), Math.Max(1, height - header.Height - 110));
            var axisPen = new Pen(Brushes.Black, 1);
            dc.DrawLine(axisPen, plot.BottomLeft, plot.BottomRight);
            dc.DrawLine(axisPen, plot.BottomLeft, plot.TopLeft);

            // Only the first series in the collection is drawn here; any later BoxWhisker is
            // ignored. The library's FlexChart draws every series in its Series collection.
            var series = Series.FirstOrDefault();
            var stats = series != null ? series.GetValues(0) : new double[0];
            var names = GroupItems().Select(g => Convert.ToString(g.Key, CultureInfo.CurrentCulture)).ToList();
            int count = stats.Length / BoxWhisker.ValuesPerPoint;

            double xMin = double.IsNaN(AxisX.Min) ? -0.5 : AxisX.Min;
            double xMax = double.IsNaN(AxisX.Max) ? count - 0.5 : AxisX.Max;
            double yMin = double.IsNaN(AxisY.Min) ? (count > 0 ? stats.Where((v, i) => i % BoxWhisker.ValuesPerPoint == 1).Min() : 0) : AxisY.Min;
            double yMax = double.IsNaN(AxisY.Max) ? (count > 0 ? stats.Where((v, i) => i % BoxWhisker.ValuesPerPoint == 2).Max() : 1) : AxisY.Max;
            if (!(xMax > xMin) || !(yMax > yMin) || double.IsInfinity(yMax - yMin))
                return;

            Func<double, double> x = v => plot.Left + (v - xMin) / (xMax - xMin) * plot.Width;
            Func<double, double> y = v => plot.Bottom - (v - yMin) / (yMax - yMin) * plot.Height;

            var style = series != null ? series.Style : new ChartStyle();
            var pen = new Pen(style.Stroke ?? Brushes.Black, style.StrokeThickness > 0 ? style.StrokeThickness : 1);
            double half = plot.Width / (xMax - xMin) * 0.3;
            for (int i = 0; i < count; i++)
            {
                int o = i * BoxWhisker.ValuesPerPoint;
                double cx = x(i);
                dc.DrawLine(pen, new Point(cx, y(stats[o + 7])), new Point(cx, y(stats[o + 8])));
                dc.DrawRectangle(style.Fill, pen, new Rect(new Point(cx - half, y(stats[o + 4])), new Point(cx + half, y(stats[o + 3]))));
                dc.DrawLine(pen, new Point(cx - half, y(stats[o + 6])), new Point(cx + half, y(stats[o + 6])));

                var label = MakeText(i < names.Count ? names[i] : "", AxisX.Style, Brushes.Black);
                dc.PushTransform(new RotateTransform(AxisX.LabelAngle, cx, plot.Bottom + 4));
                dc.DrawText(label, new Point(cx - label.Width / 2, plot.Bottom + 4));
                dc.Pop();
            }

            // The Y axis gets only two labels, the range ends yMin and yMax, and no tick marks or
            // gridlines. The library's FlexChart labels its axes at major-unit steps across the
            // whole range.
            var yMaxLabel = MakeText(yMax.ToString("0.##", CultureInfo.CurrentCulture), AxisY.Style, Brushes.Black);
            dc.DrawText(yMaxLabel, new Point(plot.Left - yMaxLabel.Width - 4, plot.Top - yMaxLabel.Height / 2));
            var yMinLabel = MakeText(yMin.ToString("0.##", CultureInfo.CurrentCulture), AxisY.Style, Brushes.Black);
            dc.DrawText(yMinLabel, new Point(plot.Left - yMinLabel.Width - 4, plot.Bottom - yMinLabel.Height / 2));

            var xTitle = MakeText(AxisX.Title, AxisX.TitleStyle, Brushes.Black);
            dc.DrawText(xTitle, new Point(plot.Left + (plot.Width - xTitle.Width) / 2, height - xTitle.Height - 5));
            var yTitle = MakeText(AxisY.Title, AxisY.TitleStyle, Brushes.Black);
            dc.PushTransform(new RotateTransform(-90, 5, plot.Top + plot.Height / 2));
            dc.DrawText(yTitle, new Point(5 - yTitle.Width / 2, plot.Top + plot.Height / 2));
            dc.Pop();

            foreach (var text in Layers.SelectMany(l => l.Annotations))
            {
                var content = MakeText(text.Content, text.Style, text.Style.Stroke ?? Brushes.Black);
                dc.DrawText(content, new Point(x(text.Location.X) - content.Width, y(text.Location.Y)));
            }
        }

        private FormattedText MakeText(string text, ChartStyle style, Brush brush)
        {
            var typeface = new Typeface(style.FontFamily ?? new FontFamily("Segoe UI"), FontStyles.Normal,
                style.FontWeight == default(FontWeight) ? FontWeights.Normal : style.FontWeight, FontStretches.Normal);
            return new FormattedText(text ?? "", CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface,
                style.FontSize > 0 ? style.FontSize : 12, brush, VisualTreeHelper.GetDpi(this).PixelsPerDip);
        }

        private class SeriesCollection : Collection<BoxWhisker>
        {
            private readonly C1FlexChart _chart;

            public SeriesCollection(C1FlexChart chart)
            {
                _chart = chart;
            }

            protected override void InsertItem(int index, BoxWhisker item)
            {
                item.Chart = _chart;
                base.InsertItem(index, item);
            }
        }
    }
}
