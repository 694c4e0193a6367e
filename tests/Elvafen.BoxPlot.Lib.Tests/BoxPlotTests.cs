using Elvafen.BoxPlot.Lib.ARR;
using Elvafen.BoxPlot.Lib.ViewModels;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Elvafen.BoxPlot.Lib.Tests
{
    // BootStrapper.Start and the views need WPF, which mono lacks: the tests enter at MainViewModel,
    // the first step of Start that is free of WPF types, and pass no ChartSettings (only the views read them).
    public class BoxPlotTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "boxplot-" + Guid.NewGuid().ToString("N"));

        public BoxPlotTests() => Directory.CreateDirectory(_dir);

        public void Dispose() => Directory.Delete(_dir, true);

        // Row 1: Y-axis label; row 2: storm names from column 2; then "ensemble,AEP,values...".
        private string WriteStatsCsv()
        {
            var path = Path.Combine(_dir, "stats.csv");
            File.WriteAllLines(path, new[]
            {
                "Peak flow (m3/s),,,",
                "Ensemble,AEP,TP01,TP02,TP03",
                "ECS_1pct_1hr,1%,10.5,12,14",
                "ECS_1pct_2hr,1%,20,x,24",
                "",
                "ECS_2pct_1hr,2%,5,6,7"
            });
            return path;
        }

        [Fact]
        public void Start_job_shows_the_items_of_the_first_aep()
        {
            var vm = new MainViewModel(WriteStatsCsv(), null).BoxPlotViewModel;

            Assert.Equal("1%", vm.SelectedAep);
            Assert.Equal(6, vm.CurrentDataItems.Count);
            Assert.All(vm.CurrentDataItems, item => Assert.Equal("1%", item.AEP));
            Assert.Equal(new[] { "ECS_1pct_1hr", "ECS_1pct_2hr" }, vm.CurrentEnsembleNames);
            Assert.Equal("Comparison of Storm Ensembles of different durations for AEP = 1%", vm.ChartTitle);
            Assert.Equal("Peak flow (m3/s)", vm.ChartData.YAxisLabel);
        }

        [Fact]
        public void Loader_reads_names_ensembles_aeps_and_values()
        {
            var data = new CsvStatsLoader().Load(WriteStatsCsv());

            Assert.Equal("Ensemble", data.XAxisLabel);
            Assert.Equal(new[] { "TP01", "TP02", "TP03" }, data.StormNames);
            Assert.Equal(new[] { "ECS_1pct_1hr", "ECS_1pct_2hr", "ECS_2pct_1hr" }, data.EnsembleNames);
            Assert.Equal(new[] { "1%", "2%" }, data.Aeps);
            Assert.Equal(9, data.Items.Count);
            var first = data.Items[0];
            Assert.Equal(("ECS_1pct_1hr", "TP01", 10.5, "1%"), (first.EnsembleName, first.StormName, first.Value, first.AEP));
            // A value that is not a number counts as 0.
            Assert.Equal(0, data.Items.Single(i => i.EnsembleName == "ECS_1pct_2hr" && i.StormName == "TP02").Value);
            // Range 0..24 padded by 10%: the lower end stays at 0 because it would drop below zero.
            Assert.Equal(0, data.RangeMin);
            Assert.Equal(26.4, data.RangeMax, 10);
        }

        [Fact]
        public void Selecting_another_aep_shows_only_its_items()
        {
            var vm = new MainViewModel(WriteStatsCsv(), null).BoxPlotViewModel;
            // The view redraws the boxes and their labels when the items change.
            string[] namesAtRedraw = null;
            vm.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(vm.CurrentDataItems)) namesAtRedraw = vm.CurrentEnsembleNames.ToArray(); };

            vm.SelectedAep = "2%";

            Assert.Equal(new[] { 5.0, 6, 7 }, vm.CurrentDataItems.Select(i => i.Value));
            Assert.Equal(new[] { "ECS_2pct_1hr" }, vm.CurrentEnsembleNames);
            Assert.Equal(new[] { "ECS_2pct_1hr" }, namesAtRedraw);
        }

        [Fact]
        public void Missing_csv_gives_an_empty_chart()
        {
            var vm = new MainViewModel(Path.Combine(_dir, "missing.csv"), null).BoxPlotViewModel;

            Assert.Null(vm.SelectedAep);
            Assert.Empty(vm.ChartData.Items);
            Assert.Empty(vm.CurrentDataItems);
        }
    }
}
