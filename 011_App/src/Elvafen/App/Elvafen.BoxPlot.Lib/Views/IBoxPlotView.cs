/*
 * The actions the box-plot view model asks its attached view to perform.
 */
namespace Elvafen.BoxPlot.Lib.Views
{
    public interface IBoxPlotView
    {
        void SaveAs();

        void OpenCsv();
    }
}
