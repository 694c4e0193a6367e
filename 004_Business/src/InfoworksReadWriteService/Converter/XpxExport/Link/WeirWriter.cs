/*
 * Writes one weir's XPX records under its link name: a WEIR record named with its Gno, then name,
 * type, crest elevation, coefficient, length when a cross-section exists, and gate flag.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Links;
using System;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Links
{
    public class WeirWriter : XpxWriterBase
    {
        public WeirWriter(XpxTextWriter writer, EpaSwmmInpData data) : base(writer, data)
        {
        }

        public void Write(Weir weir, string linkName)
        {
            _writer.WriteData("WEIR" + weir.Gno, linkName, 1);

            _writer.WriteData("WEIRNAME", linkName, weir.Gno, 1, weir.Name);
            // The WeirType value is written as its integer, so reordering the enum's members
            // changes the output.
            _writer.WriteData("KWEIR", linkName, weir.Gno, (int)weir.WeirType);

            // The crest height is an offset at FromNode. ConduitWriter.GetInvert turns it into an
            // elevation under the same link-offset rule used for conduits.
            _writer.WriteData("YCREST", linkName, weir.Gno, ConduitWriter.GetInvert(_data, weir.FromNode, weir.CrestHt));
            _writer.WriteData("COEF", linkName, weir.Gno, weir.Cd);

            // If no cross-section is stored under the weir's name, no WLEN record is written at
            // all.
            if (_data.LinkData.XSectionsByName.ContainsKey(weir.Name))
            {
                PipeCrossSection xsect = _data.LinkData.XSectionsByName[weir.Name];
                _writer.WriteData("WLEN", linkName, weir.Gno, xsect.Geom2);
            }

            int gate = weir.Gated ? 1 : 0;
            _writer.WriteData("WGATE", linkName, weir.Gno, gate);
        }
    }
}
