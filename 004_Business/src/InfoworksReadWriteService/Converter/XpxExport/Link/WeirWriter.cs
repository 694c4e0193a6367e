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
            _writer.WriteData("KWEIR", linkName, weir.Gno, (int)weir.WeirType);

            _writer.WriteData("YCREST", linkName, weir.Gno, GetCrest(weir));
            _writer.WriteData("COEF", linkName, weir.Gno, weir.Cd);

            if (_data.LinkData.XSectionsByName.ContainsKey(weir.Name))
            {
                PipeCrossSection xsect = _data.LinkData.XSectionsByName[weir.Name];
                _writer.WriteData("WLEN", linkName, weir.Gno, xsect.Geom2);
            }

            int gate = weir.Gated ? 1 : 0;
            _writer.WriteData("WGATE", linkName, weir.Gno, gate);
        }

        private double GetCrest(Weir weir)
        {
            //with LINK_OFFSETS ELEVATION the crest height already is an elevation
            if (_data.Options.LinkOffsets == LinkOffsets.Elevation)
            {
                return weir.CrestHt;
            }

            double ret = weir.CrestHt;
            if (_data.NodeData.Junctions.ContainsKey(weir.FromNode))
            {
                ret = _data.NodeData.Junctions[weir.FromNode].Elev + weir.CrestHt;
            }
            else if (_data.NodeData.Storages.ContainsKey(weir.FromNode))
            {
                ret = _data.NodeData.Storages[weir.FromNode].Elevation + weir.CrestHt;
            }
            else if (_data.NodeData.Outfalls.ContainsKey(weir.FromNode))
            {
                ret = _data.NodeData.Outfalls[weir.FromNode].Elevation + weir.CrestHt;
            }

            return ret;
        }
    }
}
