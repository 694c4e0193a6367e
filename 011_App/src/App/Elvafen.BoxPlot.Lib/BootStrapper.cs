/*
 * Resolves a CSV path from the command line or a file dialog and shuts the application down if
 * none is chosen. Otherwise it builds the view model, which loads the file, and shows the main
 * window.
 */
using System.Windows;
using Elvafen.BoxPlot.Lib.Infrastructure;
using Elvafen.BoxPlot.Lib.ViewModels;
using Elvafen.BoxPlot.Lib.Views;

namespace Elvafen.BoxPlot.Lib
{
    public class BootStrapper
    {
        public void Start(string[] args, ChartSettings settings)
        {
            var fileName = FileNameHelper.GetFileName(args);

            if (string.IsNullOrEmpty(fileName))
            {
                Application.Current.Shutdown();
                return;
            }

            var vm = new MainViewModel(fileName, settings);
            var view = new MainWindow(vm);
            view.Show();
        }
    }
}
