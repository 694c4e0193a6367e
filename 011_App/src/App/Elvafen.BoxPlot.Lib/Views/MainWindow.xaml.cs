/*
 * Main window hosting the box-plot control; it sets the control as the view model's View before
 * assigning DataContext, which starts the chart setup.
 */
using System.Windows;
using Elvafen.BoxPlot.Lib.ViewModels;

namespace Elvafen.BoxPlot.Lib.Views
{
    public partial class MainWindow : Window
    {
        private readonly MainViewModel _viewModel;

        public MainWindow(MainViewModel viewModel)
        {
            _viewModel = viewModel;

            InitializeComponent();

            _viewModel.BoxPlotViewModel.View = boxPlotView;            
            boxPlotView.DataContext = _viewModel.BoxPlotViewModel;
        }
    }
}
