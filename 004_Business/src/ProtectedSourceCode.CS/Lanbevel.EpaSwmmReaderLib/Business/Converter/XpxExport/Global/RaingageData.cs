using System.Collections.Generic;

using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Global;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Global
{
    /// <summary>
    /// The rainfall arrays of one rain gauge, taken from its time series.
    /// </summary>
    public class RaingageData
    {
        #region public
        // rain value of each time series entry
        public List<double> Rain { get; } = new List<double>();
        // duration of each value in hours (the gauge's recording interval)
        public List<double> Drain { get; } = new List<double>();
        // time of each value in hours since the simulation start
        public List<double> Train { get; } = new List<double>();
        // volume form: date (yyyyddd), time of day in hours and volume of each entry
        public List<int> Bdate { get; } = new List<int>();
        public List<double> Btime { get; } = new List<double>();
        public List<double> Bvol { get; } = new List<double>();

        public void Load(EpaSwmmInpData data, Raingage raingage, Timeseries timeseries)
        {
            int startDate = data.Options.StartDate.JulianDate();
            Time startTime = data.Options.StartTime ?? new Time();
            // rows before the series' first dated row are timed from the simulation start
            bool dated = false;

            foreach (TimeseriesEntry entry in timeseries.Entries)
            {
                int date = entry.Date == null ? 0 : entry.Date.JulianDate();

                Rain.Add(entry.Value);
                Drain.Add(raingage.Intvl.DecimalHours);
                dated |= entry.DateWasFromInput;
                if (!dated)
                {
                    Train.Add(entry.Time.DecimalHours);
                }
                else if (startDate == 0 || date == 0)
                {
                    Train.Add(entry.Time.DecimalHours - startTime.DecimalHours);
                }
                else
                {
                    Train.Add(TimeUtil.JulianTime(startDate, startTime.TotalSecs, date, entry.Time.TotalSecs) / 3600.0);
                }

                Bdate.Add(date);
                Btime.Add(entry.Time.DecimalHours);
                Bvol.Add(entry.Value);
            }
        }
        #endregion public
    }
}
