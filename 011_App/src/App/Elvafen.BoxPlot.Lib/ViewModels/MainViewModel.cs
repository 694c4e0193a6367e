/*
 * Root view model of the main window; it only creates and holds the box-plot view model, which
 * loads the file.
 */
using Elvafen.BoxPlot.Lib.Infrastructure;

namespace Elvafen.BoxPlot.Lib.ViewModels
{
    public class MainViewModel
    {        
        public BoxPlotViewModel BoxPlotViewModel { get; set; }

        public MainViewModel(string statsCsvFileName, ChartSettings settings)
        {
            BoxPlotViewModel = new BoxPlotViewModel(settings, statsCsvFileName);
        }
    }
}
