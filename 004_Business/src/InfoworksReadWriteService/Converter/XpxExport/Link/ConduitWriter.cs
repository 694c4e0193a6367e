/*
 * Writes a conduit's length, roughness and both end inverts as XPX data records under its link
 * name. The invert helper turns link offsets into elevations and is shared with WeirWriter for
 * crest heights.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using System;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Links
{
    public class ConduitWriter : XpxWriterBase
    {
        public ConduitWriter(XpxTextWriter writer, EpaSwmmInpData data) : base(writer, data)
        {
        }

        public void Write(Conduit conduit, string linkName, bool isMultilink)
        {
            // A single link writes its records at index 0; only a multilink uses the conduit's own
            // Gno.
            int gno = isMultilink ? conduit.Gno : 0;

            _writer.WriteData("LEN", linkName, gno, conduit.Length);
            _writer.WriteData("ROUGH", linkName, gno, conduit.N);
            // Each end is resolved against its own node: FromNode with Z1, ToNode with Z2.
            _writer.WriteData("ZP1", linkName, gno, GetInvert(_data, conduit.FromNode, conduit.Z1));
            _writer.WriteData("ZP2", linkName, gno, GetInvert(_data, conduit.ToNode, conduit.Z2));
        }

        //the elevation at a node of a link offset (a conduit end, a weir crest)
        internal static double GetInvert(EpaSwmmInpData data, string nodeName, double offset)
        {
            //with LINK_OFFSETS ELEVATION the offset already is the invert elevation
            if (data.Options.LinkOffsets == LinkOffsets.Elevation)
            {
                return offset;
            }

            // Starting from the raw offset means that a node found in none of the three tables
            // yields the offset unchanged.
            double ret = offset;
            // Tables are checked as junctions, then storages, then outfalls, and the first match
            // wins. Example: a junction with elevation 100.0 and offset 0.5 gives 100.5.
            if (data.NodeData.Junctions.ContainsKey(nodeName))
            {
                ret = data.NodeData.Junctions[nodeName].Elev + offset;
            }
            else if (data.NodeData.Storages.ContainsKey(nodeName))
            {
                ret = data.NodeData.Storages[nodeName].Elevation + offset;
            }
            else if (data.NodeData.Outfalls.ContainsKey(nodeName))
            {
                ret = data.NodeData.Outfalls[nodeName].Elevation + offset;
            }

            return ret;
        }
    }
}
