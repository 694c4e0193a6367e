/*
 * Parsed CSV contents: axis labels, every data cell, the storm names from the header, and the
 * distinct ensemble and AEP names in first-seen order.
 */
using System;
using System.Collections.Generic;

namespace Elvafen.BoxPlot.Lib.Model
{
    public class ChartDetails
    {
        public string XAxisLabel { get; set; }

        public string YAxisLabel { get; set; }

        public double RangeMin { get; set; }        

        public double RangeMax { get; set; }        

        public List<ChartDataItem> Items { get; set; } = new List<ChartDataItem>();

        public List<string> StormNames { get; set; } = new List<string>();

        public List<string> EnsembleNames { get; set; } = new List<string>();

        public List<string> Aeps { get; set; } = new List<string>();

        public ChartDetails()
        {
            // The range starts inverted so that the first value read sets both bounds.
            RangeMin = Double.MaxValue;
            RangeMax = Double.MinValue;
        }
    }
}
