/*
 * Writes one "Rainfall" GLDB entry for each rain gage whose time series can be found; any other
 * gage is reported on the console and skipped. For each gage written, RaingageData.Load builds the
 * value lists from the gage and its series. The start date and time come from the global options
 * rather than from the gage, and volume-form gages also get the B-series fields.
 */
using System;
using System.Linq;

using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Global;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Global
{
    public class RaingageWriter : XpxWriterBase
    {
        #region private
        private const string Rainfall = "Rainfall";
        /// <summary>
        /// Set in WriteRaingage for the gage currently being written and read by WriteRainfallGldb,
        /// so that method relies on WriteRaingage having set both fields first.
        /// </summary>
        private RaingageData _raingageData;
        private Raingage _raingage;
        #endregion private

        #region ctor
        public RaingageWriter(XpxTextWriter writer, EpaSwmmInpData data)
            : base(writer, data)
        {
        }
        #endregion ctor

        #region public
        public void WriteAll()
        {
            foreach (Raingage r in _data.GlobalData.RaingagesByName.Values)
            {
                // A gage is written only if its Tseries names a key in TimeSeriesByName; an empty
                // name or an unknown series skips the gage.
                if (!string.IsNullOrEmpty(r.Tseries) &&
                    _data.GlobalData.TimeSeriesByName.ContainsKey(r.Tseries))
                {
                    Timeseries timeseries = _data.GlobalData.TimeSeriesByName[r.Tseries];
                    WriteRaingage(r, timeseries);
                }
                else
                {
                    Console.WriteLine("COULDN'T find a TIMESERIES for GAGE: " + r.Name);
                }
            }
        }
        #endregion public

        #region private
        private void WriteRaingage(Raingage raingage, Timeseries timeseries)
        {
            // Both fields are replaced for each gage, so data from one gage does not carry over to
            // the next.
            _raingage = raingage;
            _raingageData = new RaingageData();
            _raingageData.Load(_data, raingage, timeseries);

            // always create a RAINFALL
            WriteRainfallGldb();
        }

        private void WriteRainfallGldb()
        {
            string rainfallName = _raingage.Name;
            _writer.WriteGldbItem(Rainfall, rainfallName);
            _writer.WriteGldbDataFormatted("R_RAIN", Rainfall, rainfallName, "0.0000", _raingageData.Rain.ToArray());
            _writer.WriteGldbDataFormatted("R_DRAIN", Rainfall, rainfallName, "0.00", _raingageData.Drain.ToArray());
            _writer.WriteGldbDataFormatted("R_TRAIN", Rainfall, rainfallName, "0.00", _raingageData.Train.ToArray());
            // R_BDATE, R_BTIME and R_BVOL are written only for Volume-form gages; other forms get
            // only rain, drain and train.
            if (_raingage.Form == RaingageForm.Volume)
            {
                _writer.WriteGldbData("R_BDATE", Rainfall, rainfallName, _raingageData.Bdate.ToArray());
                _writer.WriteGldbData("R_BTIME", Rainfall, rainfallName, _raingageData.Btime.ToArray());
                _writer.WriteGldbData("R_BVOL", Rainfall, rainfallName, _raingageData.Bvol.ToArray());
            }
            _writer.WriteGldbData("R_RMULTV", Rainfall, rainfallName, 1.0);
            _writer.WriteGldbData("R_HOFF", Rainfall, rainfallName, "0");
            // The gage interval is written in minutes through TotalMins.
            _writer.WriteGldbData("R_THISTO", Rainfall, rainfallName, _raingage.Intvl.TotalMins);
            // Every gage gets the same start date and time, taken from the global options; a
            // missing StartTime becomes an empty Time.
            Date date = _data.Options.StartDate;
            _writer.WriteGldbData("R_RAINSYR", Rainfall, rainfallName, date.Year);
            _writer.WriteGldbData("R_RAINSMTH", Rainfall, rainfallName, date.Month);
            _writer.WriteGldbData("R_RAINSDAY", Rainfall, rainfallName, date.Day);
            Time time = _data.Options.StartTime ?? new Time();
            _writer.WriteGldbData("R_RAINSHR", Rainfall, rainfallName, time.Hours);
            _writer.WriteGldbData("R_RAINSMIN", Rainfall, rainfallName, time.Minutes);
            _writer.WriteGldbData("R_RAINSSEC", Rainfall, rainfallName, time.Seconds);
            _writer.WriteGldbData("R_KTYPE", Rainfall, rainfallName, 1);
            _writer.WriteGldbData("R_KTIMEV", Rainfall, rainfallName, 0);
            // The underlying integer of the Form enum is written, so reordering or renumbering
            // RaingageForm members changes this output.
            int form = Convert.ToInt32(_raingage.Form);
            _writer.WriteGldbData("R_KPREPV", Rainfall, rainfallName, form);
            _writer.WriteGldbData("R_ROPT", Rainfall, rainfallName, 0);
        }
        #endregion private
    }
}
