/*
 * One data cell: the value for one ensemble, storm and AEP.
 */
namespace Elvafen.BoxPlot.Lib.Model
{
    public class ChartDataItem
    {
        public string EnsembleName { get; set; }

        public string StormName { get; set; }

        public double Value { get; set; }

        public string AEP { get; set; }
    }
}
