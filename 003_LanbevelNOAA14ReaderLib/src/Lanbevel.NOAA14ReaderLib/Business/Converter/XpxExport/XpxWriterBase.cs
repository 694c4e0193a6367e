/*
 * Base for section writers: it holds the shared XpxTextWriter that subclasses such as
 * RainfallWriter write through.
 */
namespace Lanbevel.NOAA14ReaderLib.Business.Converter.XpxExport
{
    public class XpxWriterBase
    {
        protected XpxTextWriter _writer;

        public XpxWriterBase(XpxTextWriter writer)
        {
            _writer = writer;
        }
    }
}
