/*
 * Writes each outfall's node records. The outfall type picks the boundary code and which boundary
 * data follows: a fixed stage, time-series values, or tidal curve points. Series and curves are
 * looked up by name in the global data, and a missing name simply drops the arrays.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Global;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Nodes;
using System;
using System.Linq;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Nodes
{
    public class OutfallWriter : XpxWriterBase
    {
        public OutfallWriter(XpxTextWriter writer, EpaSwmmInpData data) : base(writer, data)
        {
        }

        public void WriteAll()
        {
            foreach (Model.Outfall outfall in _data.NodeData.GetOutfalls())
            {
                Write(outfall);
            }
        }

        public void Write(Model.Outfall outfall)
        {
            string name = outfall.Name;
            _writer.WriteData("Z", name, outfall.Elevation);
            // Ground level is the outfall elevation plus 10, so an elevation of 3.2 writes 13.2,
            // and the starting depth is fixed at 0.0.
            _writer.WriteData("GRELEV", name, outfall.Elevation + 10);
            _writer.WriteData("Y0", name, 0.0);
            _writer.WriteData("FLGOUTF", name, 1);

            // The type's integer value is used directly as the code; for example, a type whose
            // value is 6 is written as 5.
            int ntide = (int)outfall.OutfallType;
            if (ntide == 6) ntide = 5; //InfoWorks doesn't have option Boundary Values in, so just default to Water Level

            _writer.WriteData("NTIDE", name, ntide);
            if (outfall.OutfallType == OutfallType.FIXED)
            {
                _writer.WriteData("A1A", name, outfall.Stage);
            }
            // The YY and TT arrays are written with four decimals, values first and then times, so
            // their entries pair up by position.
            if (outfall.OutfallType == OutfallType.TIMESERIES)
            {
                if (_data.GlobalData.TimeSeriesByName.ContainsKey(outfall.Tseries))
                {
                    Timeseries tseries = _data.GlobalData.TimeSeriesByName[outfall.Tseries];

                    double[] yvals = tseries.Entries.Select(e => e.Value).ToArray();
                    _writer.WriteData("YY", name, "0.0000", yvals);
                    // Times are converted to decimal hours before writing.
                    double[] tvals = tseries.Entries.Select(e => e.Time.DecimalHours).ToArray();
                    _writer.WriteData("TT", name, "0.0000", tvals);
                }
            }
            else if (outfall.OutfallType == OutfallType.TIDAL)
            {
                if (_data.GlobalData.CurvesByName.ContainsKey(outfall.Tcurve))
                {
                    Curve curve = _data.GlobalData.CurvesByName[outfall.Tcurve];
                    // For tidal curves the curve's Y values become YY and its X values become TT.
                    _writer.WriteData("YY", name, "0.0000", curve.YVals.ToArray());
                    _writer.WriteData("TT", name, "0.0000", curve.XVals.ToArray());
                }
            }
            // The gate flag is written for every outfall type, after any boundary data.
            int gateVal = outfall.Gated ? 1 : 0;
            _writer.WriteData("GATE", name, gateVal);
        }
    }
}
