/*
 * Groups the writers for model-wide XPX data. The constructor gives the pollutant, rain gauge,
 * transect, snowpack and options writers the same XpxTextWriter and data, so their records land in
 * one output in call order.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Global
{
    public class GlobalDataWriter : XpxWriterBase
    {
        #region private
        private PollutantWriter _pollutantWriter;
        private RaingageWriter _raingageWriter;
        private TransectWriter _transectWriter;
        private SnowpackWriter _snowpackWriter;
        private OptionsWriter _optionsWriter;
        #endregion private

        #region ctor
        public GlobalDataWriter(XpxTextWriter writer, EpaSwmmInpData data)
            : base(writer, data)
        {
            _pollutantWriter = new PollutantWriter(writer, data);
            _raingageWriter = new RaingageWriter(writer, data);
            _transectWriter = new TransectWriter(writer, data);
            _snowpackWriter = new SnowpackWriter(writer, data);
            _optionsWriter = new OptionsWriter(writer, data);
        }
        #endregion ctor

        #region public
        /// <summary>
        /// Writes the four global databases in a fixed order: pollutants, rain gauges, transects,
        /// snowpacks. Options are not written here.
        /// </summary>
        public void WriteGlobalDatabases()
        {
            _pollutantWriter.WriteAll();
            _raingageWriter.WriteAll();
            _transectWriter.WriteAll();
            _snowpackWriter.WriteAll();
        }

        /// <summary>
        /// Only the options part of the model data is written here, through OptionsWriter.
        /// </summary>
        public void WriteSimulationData()
        {
            _optionsWriter.Write(_data.Options);
        }
        #endregion public
    }
}
