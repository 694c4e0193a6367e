/*
 * The statistics a user can choose to print above each box; with None, no annotations are shown.
 */
using System.ComponentModel;

namespace Elvafen.BoxPlot.Lib.Model
{
    public enum StatDisplayTypes
    {
        [Description("None")]
        None,
        [Description("Min")]
        Min,
        [Description("Median")]
        Median,
        [Description("Mean")]
        Mean,
        [Description("Max")]
        Max,
        [Description("Third Quartile")]
        ThirdQuartile,
        [Description("First Quartile")]
        FirstQuartile
    }
}
