using System;
using System.Globalization;
using System.Linq;

using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;
using Lanbevel.EpaSwmmReaderLib.Business.Converter.EpaParser;
using Lanbevel.EpaSwmmReaderLib.Business.Model;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Global
{
    /// <summary>
    /// Writes the simulation options as XPX global data records. StartDate and EndDate must be
    /// non-null, and ToDate returns null for an empty value.
    /// </summary>
    public class OptionsWriter : XpxWriterBase
    {
        #region private
        private Options _opts;
        #endregion private

        #region ctor
        public OptionsWriter(XpxTextWriter writer, EpaSwmmInpData data)
            : base(writer, data)
        {
        }
        #endregion ctor

        #region writer

        /// <summary>
        /// _opts is stored first because every step below reads it. The start and stop dates are
        /// written twice from the same Options values, once as the zero/stop records and once as
        /// the R_ simulation records.
        /// </summary>
        public void Write(Options opts)
        {
            _opts = opts;
            WriteStart();
            WriteEnd();
            WriteSimulationStart();
            WriteSimulationEnd();
            WriteOtherOptions();
        }

        private void WriteStart()
        {
            // YZERO DATA 2005 Year Start Date
            _writer.WriteData("YZERO", _opts.StartDate.Year);
            // MOZERO DATA 2005 Month Start Date
            _writer.WriteData("MOZERO", _opts.StartDate.Month);
            // DZERO DATA 2005 Day Start Date
            _writer.WriteData("DZERO", _opts.StartDate.Day);

            // A missing start time is written as hour and minute zero. Seconds are always written
            // as 0 in this file.
            Time startTime = _opts.StartTime ?? new Time();
            // HZERO DATA 2005 Hour Start Date
            _writer.WriteData("HZERO", startTime.Hours);
            // MZERO DATA 2005 Minute Start Date
            _writer.WriteData("MZERO", startTime.Minutes);
            // SZERO DATA 2005 Second Start Date
            _writer.WriteData("SZERO", 0);
        }

        private void WriteEnd()
        {
            // YSL DATA 2005 Year Stop Date
            _writer.WriteData("YSL", _opts.EndDate.Year);
            // MOSL DATA 2005 Month Stop Date
            _writer.WriteData("MOSL", _opts.EndDate.Month);
            // DSL DATA 2005 Day Stop Date
            _writer.WriteData("DSL", _opts.EndDate.Day);

            Time endTime = _opts.EndTime ?? new Time();
            // HSL DATA 2005 Hour Stop Date
            _writer.WriteData("HSL", endTime.Hours);
            // MSL DATA 2005 Minute Stop Date
            _writer.WriteData("MSL", endTime.Minutes);
            // SSL DATA 2005 Second Stop Date
            _writer.WriteData("SSL", 0);
        }

        private void WriteSimulationStart()
        {
            // R_IYRSTR DATA 1975 Year Simulation Start Date
            _writer.WriteData("R_IYRSTR", _opts.StartDate.Year);
            // R_MONTH DATA 8 Month Simulation Start Date
            _writer.WriteData("R_MONTH", _opts.StartDate.Month);
            // R_NDAY DATA 12 Day in Month Simulation Start Date
            _writer.WriteData("R_NDAY", _opts.StartDate.Day);

            Time startTime = _opts.StartTime ?? new Time();
            // R_NHR DATA 0 Hour in Day Simulation Start Date
            _writer.WriteData("R_NHR", startTime.Hours);
            // R_NMN DATA 0 Minute in Hour Simulation Start Date
            _writer.WriteData("R_NMN", startTime.Minutes);
            // R_NSC DATA 0 Second in Minute Simulation Start Date
            _writer.WriteData("R_NSC", 0);
        }

        private void WriteSimulationEnd()
        {
            // R_IYRSTP DATA 9999 Year Simulation Stop Date
            _writer.WriteData("R_IYRSTP", _opts.EndDate.Year);
            // R_STPMON DATA 9 Month Simulation Stop Date
            _writer.WriteData("R_STPMON", _opts.EndDate.Month);
            // R_STPDAY DATA 12 Day in Month Simulation Stop Date
            _writer.WriteData("R_STPDAY", _opts.EndDate.Day);

            Time endTime = _opts.EndTime ?? new Time();
            // R_STPHR DATA 0 Hour of Day Simulation Stop Date
            _writer.WriteData("R_STPHR", endTime.Hours);
            // R_STPMN DATA 0 Minute in Hour Simulation Stop Date
            _writer.WriteData("R_STPMN", endTime.Minutes);
            // R_STPSC DATA 0 Second in Minute Simulation Stop Date
            _writer.WriteData("R_STPSC", 0);
        }

        private void WriteOtherOptions()
        {
            WriteRoutingStep();
            WriteReportStep();
            WriteDryStep();
            WriteWetStep();
            WriteKwaltyAndRecname();
        }

        private void WriteRoutingStep()
        {
            double routingSteps = 0;
            // A plain number such as "30" is parsed as seconds with the invariant culture, and
            // double.Parse throws on bad text. Only a value with ':' goes through ToTime. An empty
            // step writes DELT 0.
            if (!string.IsNullOrEmpty(_opts.RoutingStep))
            {
                if (!_opts.RoutingStep.Contains(":"))
                {
                    routingSteps = double.Parse(_opts.RoutingStep, CultureInfo.InvariantCulture);
                }
                else
                {
                    Time time = Converters.ToTime(_opts.RoutingStep, false);
                    routingSteps = time.TotalSecs;
                }
            }

            // DELT DATA 1 Delta T
            _writer.WriteData("DELT", routingSteps);
        }

        private void WriteReportStep()
        {
            // Nothing at all is written when the report step is empty, unlike the dry and wet
            // steps, which fall back to 0. SAVERES_TYPE 0 marks SAVERES as seconds, matching
            // TotalSecs.
            if (!string.IsNullOrEmpty(_opts.ReportStep))
            {
                Time time = Converters.ToTime(_opts.ReportStep, false);

                // SAVERES DATA 300 Time step interval to save Results
                _writer.WriteData("SAVERES", time.TotalSecs);
                // SAVERES_TYPE	Interval (0=sec or 1=min) to save the Results
                _writer.WriteData("SAVERES_TYPE", 0);
            }
        }

        private void WriteDryStep()
        {
            double totalSecs = 0;
            if (!string.IsNullOrEmpty(_opts.DryStep))
            {
                Time time = Converters.ToTime(_opts.DryStep, false);
                totalSecs = time.TotalSecs;
            }

            // R_DRY DATA 86400 Time step during dry weather
            _writer.WriteData("R_DRY", totalSecs);
        }

        /// <summary>
        /// R_WET and R_WETDRY both receive the wet step. An empty wet step writes 0 for each.
        /// </summary>
        private void WriteWetStep()
        {
            double totalSecs = 0;
            double totalSecsDryPeriod = 0;
            if (!string.IsNullOrEmpty(_opts.WetStep))
            {
                Time time = Converters.ToTime(_opts.WetStep, false);
                totalSecs = time.TotalSecs;
                totalSecsDryPeriod = time.TotalSecs;
            }

            // R_WET DATA 300 Time step during wet weather
            _writer.WriteData("R_WET", totalSecs);
            // R_WETDRY DATA 300 Min. time step during dry period with wet weather
            _writer.WriteData("R_WETDRY", totalSecsDryPeriod);
        }

        private void WriteKwaltyAndRecname()
        {
            // Quality records are written only when at least one coverage exists. _RECNAME
            // additionally needs a pollutant, and its names follow the dictionary's key order.
            if (_data.SubcatchmentData.Coverages.Count < 1)
            {
                // no subcatchments or pollutants specified, do not write them separately
                return;
            }

            // R_KWALTY DATA 1 Kwalties Simulated Flag (0=No, 1=Yes)
            _writer.WriteData("R_KWALTY", 1);
            // _RECNAME DATA M Concentration Kwalities
            if (_data.GlobalData.PollutantsByName.Count > 0)
            {
                var fields = _data.GlobalData.PollutantsByName.Keys.ToArray();
                _writer.WriteData("_RECNAME", fields);
            }
        }
        #endregion writer
    }
}
