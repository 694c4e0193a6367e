/*
 * Writes an orifice's records under its link name, each tagged with the orifice's Gno. The invert
 * comes from the upstream node's elevation plus an offset. The class number comes from the orifice
 * type. The opening area and diameter come from the orifice's cross section when one exists.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Links;
using System;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Links
{
    public class OrificeWriter : XpxWriterBase
    {
        public OrificeWriter(XpxTextWriter writer, EpaSwmmInpData data) : base(writer, data)
        {
        }
        public void Write(Orifice orifice, string linkName)
        {
            // The key carries the Gno itself, so Gno 2 writes "ORIF2".
            _writer.WriteData("ORIF" + orifice.Gno, linkName, 1);

            string name = orifice.Name;
            _writer.WriteData("ORIFNAME", linkName, orifice.Gno, 1, name);
            _writer.WriteData("R_ORIFTAG", linkName, orifice.Gno, 1);

            _writer.WriteData("CORIF", linkName, orifice.Gno, orifice.Cd);

            double invert = GetInvert(orifice);
            _writer.WriteData("ZP", linkName, orifice.Gno, invert);

            int nklass = GetNklass(orifice.OrificeType);
            _writer.WriteData("ONKLASS", linkName, orifice.Gno, nklass);

            //cntlorif: 0 = Open, 1 = Closed, but reversed in InfoWorks so need flip these bools
            int cntlVal = orifice.Flap ? 1 : 0;
            _writer.WriteData("CNTLORIF", linkName, orifice.Gno, cntlVal);

            // AORIF is still written as 0.0 when there is no cross section or when its shape is
            // neither rectangular nor circular.
            double aorif = 0.0;
            if (_data.LinkData.XSectionsByName.ContainsKey(orifice.Name))
            {
                PipeCrossSection xsect = _data.LinkData.XSectionsByName[orifice.Name];
                if (xsect.Shape == PipeShape.RECT_CLOSED)
                {
                    // Rectangular area is Geom1 times Geom2, so 0.5 by 2.0 gives 1.0.
                    aorif = xsect.Geom1 * xsect.Geom2;
                    _writer.WriteData("ISQRND", linkName, orifice.Gno, 1);
                }
                else if (xsect.Shape == PipeShape.CIRCULAR)
                {
                    // Circular area is Geom1 squared times 3.14 over 4, so a Geom1 of 2.0 gives
                    // 3.14.
                    aorif = xsect.Geom1 * xsect.Geom1 * 3.14 / 4.0;
                    _writer.WriteData("ISQRND", linkName, orifice.Gno, 0);
                }
                // DORIF takes Geom1 for every shape that has a cross section, including ones that
                // got no area.
                _writer.WriteData("DORIF", linkName, orifice.Gno, xsect.Geom1);
            }

            _writer.WriteData("AORIF", linkName, orifice.Gno, aorif);
        }

        private double GetInvert(Orifice orifice)
        {
            double ret = 0.0;
            // A bottom orifice under depth-style link offsets takes offset 0; every other case
            // adds the orifice's Offset.
            double offset = (orifice.OrificeType == OrificeType.Bottom && _data.Options.LinkOffsets == LinkOffsets.Depth) ? 0.0 : orifice.Offset;

            // Junctions are checked first, then storages, then outfalls; for example, a junction
            // at 10.0 with offset 0.5 gives 10.5.
            if (_data.NodeData.Junctions.ContainsKey(orifice.FromNode))
            {
                ret = _data.NodeData.Junctions[orifice.FromNode].Elev + offset;
            }
            else if (_data.NodeData.Storages.ContainsKey(orifice.FromNode))
            {
                ret = _data.NodeData.Storages[orifice.FromNode].Elevation + offset;
            }
            else if (_data.NodeData.Outfalls.ContainsKey(orifice.FromNode))
            {
                ret = _data.NodeData.Outfalls[orifice.FromNode].Elevation + offset;
            }

            // An upstream node found in none of the three collections gives 0.0, and the offset is
            // not added.
            return ret;
        }

        private static int GetNklass(OrificeType orificeType)
        {
            int ret = 0;
            // Side maps to 1 and Bottom to 2; any other type stays 0.
            if (orificeType == OrificeType.Side)
            {
                ret = 1;
            }
            else if (orificeType == OrificeType.Bottom)
            {
                ret = 2;
            }
            return ret;
        }
    }
}
