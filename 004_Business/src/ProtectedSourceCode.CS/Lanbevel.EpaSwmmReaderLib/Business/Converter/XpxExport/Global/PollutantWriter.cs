/*
 * Writes each pollutant from the parsed input to the XPX output as entries in two GLDB tables: a
 * "Pollutant List" entry and a "Pollutant" entry keyed by the pollutant name. Each "Pollutant"
 * entry gets fixed R_NDIM, R_F1TAG and R_F1 values, the quoted unit text and the decay
 * coefficient.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Global;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Global
{
    public class PollutantWriter : XpxWriterBase
    {
        #region ctor
        public PollutantWriter(XpxTextWriter writer, EpaSwmmInpData data)
            : base(writer, data)
        {
        }
        #endregion ctor

        #region public
        public void WriteAll()
        {
            foreach (Pollutant p in _data.GlobalData.PollutantsByName.Values)
            {
                Write(p);
            }
        }

        public void Write(Pollutant pollutant)
        {
            string gldbTable = "Pollutant";

            // The name goes into both the list table and the data table before any data field, and
            // every field below is keyed by that name.
            _writer.WriteGldbItem("Pollutant List", pollutant.Name);
            _writer.WriteGldbItem(gldbTable, pollutant.Name);

            _writer.WriteGldbData("R_NDIM", gldbTable, pollutant.Name, "0");

            _writer.WriteGldbData("R_F1TAG", gldbTable, pollutant.Name, "0");

            // A one-element array, which is zero by default, is written for R_F1.
            _writer.WriteGldbData("R_F1", gldbTable, pollutant.Name, new double[1]);

            // R_PUNIT DATA 0.000000000000000 Pollutant's Concentration Unit
            _writer.WriteGldbData("R_PUNIT", gldbTable, pollutant.Name, "\"" + GetUnits(pollutant.Units) + "\"");
            // R_PDECAY DATA 0.000000000000000 Pollutant decay exponential coeff.
            _writer.WriteGldbData("R_PDECAY", gldbTable, pollutant.Name, pollutant.Kdecay);
        }
        #endregion public

        #region private
        private static string GetUnits(string unitString)
        {
            if (string.IsNullOrEmpty(unitString))
            {
                return "";
            }

            // keep only the part before the first '/'
            int forward = unitString.IndexOf('/');
            // The test is > 0 rather than >= 0, so "MG/L" becomes "MG", while "/L", with the slash
            // at index 0, is kept whole.
            if (forward > 0)
            {
                return unitString.Substring(0, forward);
            }

            return unitString;
        }
        #endregion private
    }
}
