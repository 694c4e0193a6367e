/*
 * Starts a WPF application and, when it starts, passes the command-line arguments and fixed chart
 * settings to BootStrapper.Start. The settings tilt the x-axis labels by -45, give the box a dark
 * blue outline and a light steel blue fill, and use one font family throughout, bold for titles
 * and normal for labels.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Elvafen.BoxPlot.Lib;
using Elvafen.BoxPlot.Lib.Infrastructure;

namespace BoxPlot
{
    // The host's part: a WPF Application that starts the viewer with the chart settings a host supplies.
    class Program
    {
        /// <summary>
        /// WPF requires the UI thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            var app = new Application();
            app.Startup += (sender, e) => new BootStrapper().Start(e.Args, CreateSettings());
            // Run blocks until the application shuts down.
            app.Run();
        }

        private static ChartSettings CreateSettings()
        {
            var family = new FontFamily("Segoe UI");
            return new ChartSettings
            {
                AxisXLabelAngle = -45,
                Box = new ChartSettings.BoxSettings { StrokeColor = Colors.DarkBlue, StrokeThickness = 1, FillColor = Colors.LightSteelBlue },
                TitleFont = new ChartSettings.FontSettings { Family = family, Size = 16, Weight = FontWeights.Bold },
                AxisXTitleFont = new ChartSettings.FontSettings { Family = family, Size = 14, Weight = FontWeights.Bold },
                AxisXLabelFont = new ChartSettings.FontSettings { Family = family, Size = 11, Weight = FontWeights.Normal },
                AxisYTitleFont = new ChartSettings.FontSettings { Family = family, Size = 14, Weight = FontWeights.Bold },
                AxisYLabelFont = new ChartSettings.FontSettings { Family = family, Size = 11, Weight = FontWeights.Normal }
            };
        }
    }
}
