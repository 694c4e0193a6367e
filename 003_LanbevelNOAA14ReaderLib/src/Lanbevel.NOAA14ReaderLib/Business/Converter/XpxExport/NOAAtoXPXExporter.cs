/*
 * Writes one quartile's rainfall sets as XPX text. The header and volume location go first as
 * comments. Each rainfall is then preceded by a percent comment and written by RainfallWriter.
 */
using Lanbevel.NOAA14ReaderLib.DataModels;
using Lanbevel.NOAA14ReaderLib.DataModels.XPXDataModel;
using System.IO;

namespace Lanbevel.NOAA14ReaderLib.Business.Converter.XpxExport
{
    public class NOAAtoXPXExporter
    {
        private XpxTextWriter _writer;
        private NOAAFileData _data;
        private RainfallWriter _rainfallWriter;
        private Quartile _selectedQuarter;

        public NOAAtoXPXExporter(TextWriter writer, NOAAFileData data, Quartile quarter)
        {
            _writer = new XpxTextWriter(writer);
            _rainfallWriter = new RainfallWriter(_writer);
            _data = data;
            _selectedQuarter = quarter;
        }

        public void Export()
        {
            _writer.WriteComment(_data.Header);
            _writer.WriteComment(_data.VolumeLocation);
            var quartalRainfalls = _data.Rainfalls[_selectedQuarter];
            foreach (Rainfall rainfall in quartalRainfalls)
            {
                // IndexOf gives the item's position in the list. Position 0 gives "10 PERCENT" and
                // position 8 gives "90 PERCENT".
                int index = (quartalRainfalls.IndexOf(rainfall) + 1) * 10;
                _writer.WriteComment(string.Format("{0} PERCENT", index));
                _rainfallWriter.WriteRainfall(rainfall);
            }
        }
    }
}
