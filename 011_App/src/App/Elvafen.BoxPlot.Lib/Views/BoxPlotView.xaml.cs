/*
 * Code-behind for the box-and-whisker chart control built on the C1 WPF chart library. When
 * DataContext is set to a BoxPlotViewModel, it subscribes to that view model's changes and applies
 * fonts and colours from ChartSettings. It then draws the current items. A change to
 * CurrentDataItems or CurrentStatDisplayType recomputes the Y range, rebinds the items and
 * rebuilds the text annotations. Those annotations print the chosen statistic above each box, read
 * from the series' value array in fixed-size blocks per box. As IBoxPlotView, the control also
 * opens a new CSV file for the view model and saves the chart as an image.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using C1.Chart.Annotation;
using C1.WPF.Chart;
using C1.WPF.Chart.Annotation;
using Microsoft.Win32;
using Elvafen.BoxPlot.Lib.Infrastructure;
using Elvafen.BoxPlot.Lib.Model;
using Elvafen.BoxPlot.Lib.ViewModels;

namespace Elvafen.BoxPlot.Lib.Views
{
    public partial class BoxPlotView : UserControl, IBoxPlotView
    {
        /// <summary>
        /// Null until DataContext is first set.
        /// </summary>
        private BoxPlotViewModel _viewModel;
        private ChartSettings _settings;

        /// <summary>
        /// Stride of the array from boxWhisker.GetValues: each box's statistics take this many
        /// consecutive entries, and GetBoxWhiskerValueOffset picks one entry within a block.
        /// </summary>
        private const int EnsembleStatValueOffset = 9;

        public BoxPlotView()
        {
            // All chart setup waits for the data context, because the settings and data come from
            // the view model.
            DataContextChanged += BoxPlotView_DataContextChanged;

            InitializeComponent();
        }

        private void BoxPlotView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A hard cast, so DataContext must be a BoxPlotViewModel; this handler runs again on
            // every DataContext change.
            _viewModel = (BoxPlotViewModel) DataContext;
            _viewModel.PropertyChanged += ViewModelPropertyChanged;
            _settings = _viewModel.Settings;
            InitChart();
        }

        /// <summary>
        /// Styling comes before OnUpdateChartData, which binds the data and reads the series'
        /// statistics.
        /// </summary>
        public void InitChart()
        {
            InitTitle();
            InitAxisX();
            InitAxisY();
            InitBoxWhisker();
            OnUpdateChartData();
        }

        private void InitTitle()
        {
            chart.HeaderStyle = new ChartStyle()
            {
                FontFamily = _settings.TitleFont.Family,
                FontSize = _settings.TitleFont.Size,
                FontWeight = _settings.TitleFont.Weight
            };
        }

        private void InitAxisX()
        {
            // Category positions start at 0, so a minimum of -0.5 leaves half a slot before the
            // first box.
            chart.AxisX.Min = -0.5;
            chart.BindingX = "EnsembleName";
            chart.AxisX.LabelAngle = _settings.AxisXLabelAngle;
            // Only InitChart sets the axis titles, so they show the ChartData present when it ran.
            chart.AxisX.Title = _viewModel.ChartData.XAxisLabel;
            chart.AxisX.TitleStyle = new ChartStyle()
            {
                FontFamily = _settings.AxisXTitleFont.Family,
                FontSize = _settings.AxisXTitleFont.Size,
                FontWeight = _settings.AxisXTitleFont.Weight
            };
            chart.AxisX.Style = new ChartStyle()
            {
                FontFamily = _settings.AxisXLabelFont.Family,
                FontSize = _settings.AxisXLabelFont.Size,
                FontWeight = _settings.AxisXLabelFont.Weight
            };
        }

        private void InitAxisY()
        {
            chart.AxisY.Title = _viewModel.ChartData.YAxisLabel;
            chart.AxisY.TitleStyle = new ChartStyle()
            {
                FontFamily = _settings.AxisYTitleFont.Family,
                FontSize = _settings.AxisYTitleFont.Size,
                FontWeight = _settings.AxisYTitleFont.Weight
            };
            chart.AxisY.Style = new ChartStyle()
            {
                FontFamily = _settings.AxisYLabelFont.Family,
                FontSize = _settings.AxisYLabelFont.Size,
                FontWeight = _settings.AxisYLabelFont.Weight
            };
        }

        private void InitBoxWhisker()
        {
            // Points, outliers and mean markers are hidden so only the boxes remain; the chosen
            // statistic is shown as text instead.
            boxWhisker.ShowInnerPoints = false;
            boxWhisker.ShowOutliers = false;
            boxWhisker.ShowMeanLine = false;
            boxWhisker.ShowMeanMarks = false;

            var settings = _viewModel.Settings;
            boxWhisker.Style = new ChartStyle()
            {
                Fill = new SolidColorBrush(settings.Box.FillColor),
                Stroke = new SolidColorBrush(settings.Box.StrokeColor),
                StrokeThickness = settings.Box.StrokeThickness,
            };
        }

        /// <summary>
        /// A SelectedAep change reaches this handler through the CurrentDataItems notification it
        /// raises.
        /// </summary>
        private void ViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(_viewModel.CurrentDataItems):
                case nameof(_viewModel.CurrentStatDisplayType):
                    OnUpdateChartData();
                    break;
            }
        }
        

        /// <summary>
        /// Pads by 20% of the span, e.g. values 10 to 20 give pad 2, so the axis runs 8 to 22. For
        /// values 1 to 11 (pad 2), the minimum stays 1 because 1 - 2 is not above zero, and the
        /// maximum becomes 13.
        /// </summary>
        private void CalculateAxisYRangeForCurrentDataItems()
        {
            double min = double.MaxValue;
            double max = double.MinValue;

            foreach (var item in _viewModel.CurrentDataItems)
            {
                if (item.Value < min)
                    min = item.Value;
                if (item.Value > max)
                    max = item.Value;
            }
            

            var pad = (max - min)*0.2;
            if (min - pad > 0)
                min = min - pad;

            max += pad;

            chart.AxisY.Min = min;
            chart.AxisY.Max = max;
        }

        private void OnUpdateChartData()
        {
            CalculateAxisYRangeForCurrentDataItems();
            // The axis range is set before the items are rebound.
            chart.ItemsSource = _viewModel.CurrentDataItems;

            // The annotations read statistics from the series, so they are rebuilt after the items
            // change.
            UpdateChartAnnotations();
        }

        private void UpdateChartAnnotations()
        {
            // Old labels are always removed first, so choosing None leaves the chart without
            // labels.
            annotationLayer.Annotations.Clear();
            if (_viewModel.CurrentStatDisplayType == StatDisplayTypes.None)
                return;

            double[] stats = boxWhisker.GetValues(0);
            // The largest value of the chosen statistic over all boxes; the boxes that reach it
            // are highlighted.
            var maxValue = GetMaxSelectedStatValue(stats);
            // One label per ensemble; this needs at least that many blocks in stats.
            for (int ensembleNameIndex = 0; ensembleNameIndex < _viewModel.CurrentEnsembleNames.Count; ensembleNameIndex++)
            {
                AddAnnotation(ensembleNameIndex, stats, maxValue);
            }
        }

        private double GetMaxSelectedStatValue(double[] stats)
        {
            var maxValue = double.MinValue;
            int offset = GetBoxWhiskerValueOffset();
            // Reads one entry per block, e.g. Mean (offset 5) reads indexes 5, 14, 23 and so on;
            // stats.Length must be a multiple of the stride so the index stays in range.
            for (int i = 0; i < stats.Length; i += EnsembleStatValueOffset)
            {                
                var index = i + offset;
                     
                var v = stats[index];
                if (v > maxValue)
                    maxValue = v;
            }

            return maxValue;
        }

        private double GetSelectedStatValue(int indexOfEnsemble, double[] stats)
        {
            int offset = GetBoxWhiskerValueOffset();

            // For example, the third ensemble (index 2) with Median selected reads 2*9+6 = 24.
            var index = indexOfEnsemble*EnsembleStatValueOffset + offset;

            return stats[index];
        }

        private int GetBoxWhiskerValueOffset()
        {
            // Median and any unlisted type map to 6; None never gets here because
            // UpdateChartAnnotations returns first.
            switch (_viewModel.CurrentStatDisplayType)
            {
                case StatDisplayTypes.Min:
                    return 1;
                case StatDisplayTypes.Max:
                    return 2;
                case StatDisplayTypes.FirstQuartile:
                    return 3;
                case StatDisplayTypes.ThirdQuartile:
                    return 4;
                case StatDisplayTypes.Mean:
                    return 5;
                case StatDisplayTypes.Median:
                default:
                    return 6;
            }
        }

        private void AddAnnotation(int index, double[] stats, double maxValue)
        {
            var v = GetSelectedStatValue(index, stats);

            // Each label is anchored at its box's X index and at the top of the Y axis, so the
            // labels form a row along the top.
            Text text = new Text
            {
                Attachment = AnnotationAttachment.DataIndex,
                Content = v.ToString("0.####"),
                Location = new Point
                {
                    X = index,
                    Y = chart.AxisY.Max
                },
                Position = AnnotationPosition.Left,
            };

            // Exact equality holds because maxValue was taken from the same array; tied boxes are
            // all highlighted.
            if (v == maxValue)
            {
                text.Style.Stroke = Brushes.Green;
                text.Style.FontWeight = FontWeights.Bold;                
            }
            
            text.Style.Fill = Brushes.Transparent;

            annotationLayer.Annotations.Add(text);
        }

        public void SaveAs()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog()
            {
                Filter = "PNG|*.png|JPEG |*.jpeg|BMP|*.bmp|SVG|*.svg",
            };

            var result = saveFileDialog.ShowDialog();
            if (result == true)
            {
                // OpenFile creates or overwrites the chosen file before the image is written.
                using (var stream = saveFileDialog.OpenFile())
                {
                    // The format comes from the extension, e.g. "chart.png" gives "png", which the
                    // case-insensitive Enum.Parse turns into the matching ImageFormat; an
                    // extension that names no member throws ArgumentException.
                    var fileType = System.IO.Path.GetExtension(saveFileDialog.SafeFileName).TrimStart('.');
                    var format = (ImageFormat)Enum.Parse(typeof(ImageFormat), fileType, true);
                    chart.SaveImage(stream, format);
                }
            }
        }

        public void OpenCsv()
        {
            var fileName = FileNameHelper.PromptForFileName();

            // A cancelled dialog returns "", which fails this check. ClearData empties the chart
            // before the new name triggers the reload.
            if (System.IO.File.Exists(fileName))
            {
                _viewModel.ClearData();
                _viewModel.CsvFileName = fileName;
            }
        }
    }
}
