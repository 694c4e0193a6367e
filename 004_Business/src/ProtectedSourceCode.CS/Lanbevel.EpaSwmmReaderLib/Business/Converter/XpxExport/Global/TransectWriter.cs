using System.Linq;

using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Global;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Global
{
    /// <summary>
    /// Writes each transect as a natural section shape: station/elevation pairs, channel bank
    /// stations and Manning n values.
    /// </summary>
    public class TransectWriter : XpxWriterBase
    {
        #region private
        private const string GLDB = "Natural Section Shape";
        #endregion private

        #region ctor
        public TransectWriter(XpxTextWriter writer, EpaSwmmInpData data)
            : base(writer, data)
        {
        }
        #endregion ctor

        #region public
        public void WriteAll()
        {
            foreach (Transect t in _data.GlobalData.TransectsByName.Values)
            {
                Write(t);
            }
        }

        public void Write(Transect transect)
        {
            // The section is named after its X1 record.
            var sectionName = transect.X1.Name;

            _writer.WriteGldbItem(GLDB, sectionName);

            // STA and EL are built from the same GREntries in the same order, so they stay
            // parallel and equal in length. Each is written to four decimals.
            var sta = transect.GREntries.Select(x => x.Station).ToArray();
            _writer.WriteGldbDataFormatted("STA", GLDB, sectionName, "0.0000", sta);
            var el = transect.GREntries.Select(x => x.Elev).ToArray();
            _writer.WriteGldbDataFormatted("EL", GLDB, sectionName, "0.0000", el);
            // NSGD_STCHL	Stations at which left and right sides of channel begin
            _writer.WriteGldbData("NSGD_STCHL", GLDB, sectionName, transect.X1.Xleft);
            // NSGD_STCHR	Stations at which left and right sides of channel begin
            _writer.WriteGldbData("NSGD_STCHR", GLDB, sectionName, transect.X1.Xright);
            // NSGD_XNCH	Manning n within channel portion of section
            _writer.WriteGldbData("NSGD_XNCH", GLDB, sectionName, transect.NC.Nchanl);
            // NSGD_XNL	Manning n in left overbank portion of section
            _writer.WriteGldbData("NSGD_XNL", GLDB, sectionName, transect.NC.Nleft);
            // NSGD_XNR	Manning n in right overbank portion of section
            _writer.WriteGldbData("NSGD_XNR", GLDB, sectionName, transect.NC.Nright);
        }
        #endregion public
    }
}
