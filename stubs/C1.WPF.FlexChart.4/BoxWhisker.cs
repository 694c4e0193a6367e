// Stand-in for C1.WPF.Chart.BoxWhisker (ComponentOne FlexChart for WPF, commercial, not served by any registry):
// a box-and-whisker series whose statistics are computed here from the chart's bound items.
using System.Collections.Generic;
using System.Linq;

namespace C1.WPF.Chart
{
    public class BoxWhisker
    {
        // GetValues gives this many values per X value (per box):
        // 0 index of the box, 1 min, 2 max, 3 first quartile, 4 third quartile, 5 mean, 6 median,
        // 7 and 8 lower and upper whisker ends (the min and max: no outliers are split off here).
        public const int ValuesPerPoint = 9;

        internal C1FlexChart Chart { get; set; }

        public string Binding { get; set; }

        public bool ShowInnerPoints { get; set; }

        public bool ShowOutliers { get; set; }

        public bool ShowMeanLine { get; set; }

        public bool ShowMeanMarks { get; set; }

        public ChartStyle Style { get; set; } = new ChartStyle();

        // Quartiles and median by linear interpolation between the sorted values (position p * (n - 1)).
        public double[] GetValues(int dimension)
        {
            var groups = Chart == null ? new List<List<double>>() : Chart.GroupValues(Binding);
            var values = new double[groups.Count * ValuesPerPoint];
            for (int i = 0; i < groups.Count; i++)
            {
                var sorted = groups[i].OrderBy(v => v).ToList();
                int o = i * ValuesPerPoint;
                values[o] = i;
                values[o + 1] = values[o + 7] = sorted[0];
                values[o + 2] = values[o + 8] = sorted[sorted.Count - 1];
                values[o + 3] = Quantile(sorted, 0.25);
                values[o + 4] = Quantile(sorted, 0.75);
                values[o + 5] = sorted.Average();
                values[o + 6] = Quantile(sorted, 0.5);
            }
            return values;
        }

        private static double Quantile(List<double> sorted, double p)
        {
            double pos = p * (sorted.Count - 1);
            int lower = (int)pos;
            if (lower + 1 >= sorted.Count)
                return sorted[lower];
            return sorted[lower] + (pos - lower) * (sorted[lower + 1] - sorted[lower]);
        }
    }
}
