/*
 * Writes each snowpack set from the subcatchment data as one "Snow Melt" GLDB entry. Each
 * parameter is written as a pair of fields: the field ending in 1 takes the impervious surface
 * value and the field ending in 2 takes the pervious value.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Global
{
    public class SnowpackWriter : XpxWriterBase
    {
        #region private
        private const string _gdb = "Snow Melt";
        #endregion private

        #region ctor
        public SnowpackWriter(XpxTextWriter writer, EpaSwmmInpData data)
            : base(writer, data)
        {
        }
        #endregion ctor

        #region public
        public void WriteAll()
        {
            foreach (SnowpackSet s in _data.SubcatchmentData.SnowpacksByName.Values)
            {
                Write(s);
            }
        }
        #endregion public

        #region private
        private void Write(SnowpackSet snowpackSet)
        {
            // The entry is named after the impervious part only, so that name keys every field
            // written below.
            var snowpackName = snowpackSet.Impervious.Name;
            _writer.WriteGldbItem(_gdb, snowpackName);
            // Each pair follows the same order: the impervious value first, then the pervious
            // value.
            _writer.WriteGldbData("R_WSNOW1", _gdb, snowpackName, snowpackSet.Impervious.SD0);
            _writer.WriteGldbData("R_WSNOW2", _gdb, snowpackName, snowpackSet.Pervious.SD0);
            _writer.WriteGldbData("R_DHMIN1", _gdb, snowpackName, snowpackSet.Impervious.Cmin);
            _writer.WriteGldbData("R_DHMIN2", _gdb, snowpackName, snowpackSet.Pervious.Cmin);
            _writer.WriteGldbData("R_DHMAX1", _gdb, snowpackName, snowpackSet.Impervious.Cmax);
            _writer.WriteGldbData("R_DHMAX2", _gdb, snowpackName, snowpackSet.Pervious.Cmax);
            // R_DHMXS1 and R_DHMXS2 get the same Cmax values as R_DHMAX1 and R_DHMAX2 above.
            _writer.WriteGldbData("R_DHMXS1", _gdb, snowpackName, snowpackSet.Impervious.Cmax);
            _writer.WriteGldbData("R_DHMXS2", _gdb, snowpackName, snowpackSet.Pervious.Cmax);
            _writer.WriteGldbData("R_TBASE1", _gdb, snowpackName, snowpackSet.Impervious.Tbase);
            _writer.WriteGldbData("R_TBASE2", _gdb, snowpackName, snowpackSet.Pervious.Tbase);
            _writer.WriteGldbData("R_FW1", _gdb, snowpackName, snowpackSet.Impervious.FW0);
            _writer.WriteGldbData("R_FW2", _gdb, snowpackName, snowpackSet.Pervious.FW0);
            _writer.WriteGldbData("R_SNNS1", _gdb, snowpackName, snowpackSet.Impervious.SNN0);
            _writer.WriteGldbData("R_SNNS2", _gdb, snowpackName, snowpackSet.Pervious.SNN0);
        }
        #endregion private
    }
}
