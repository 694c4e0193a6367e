/*
 * Stateless helpers that write the fixed record sets for a dry-weather flow entry and for a
 * junction, keyed by the node name.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Nodes;
using System;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Nodes
{
    public static class NodeDataObjectWriter
    {
        public static void Write(XpxTextWriter writer, Dwf dwf)
        {
            // Only entries whose type is exactly "FLOW" are written; this is a case-sensitive
            // comparison.
            if (dwf.Type != "FLOW")
            {
                return;
            }
            // All fields here are constants except the base value, which goes into HDR_SEWAGE.
            writer.WriteData("HDR_DWF_MTD", dwf.Name, 0);
            writer.WriteData("HDR_PFAC", dwf.Name, 1.0);
            writer.WriteData("DRY_WTH", dwf.Name, 1);
            writer.WriteData("HDR_POPDEN", dwf.Name, 0.0);
            writer.WriteData("HDR_ASUB", dwf.Name, 0.0);
            writer.WriteData("HDR_SEWAGE", dwf.Name, dwf.Base);
            writer.WriteData("HDR_DWF_UN", dwf.Name, 0);
            writer.WriteData("HDR_KLAND", dwf.Name, 0);
        }

        public static void Write(XpxTextWriter writer, Junction junction)
        {
            string name = junction.Name;
            writer.WriteData("Z", name, junction.Elev);
            writer.WriteData("GRELEV", name, junction.GroundElevation);
            writer.WriteData("Y0", name, junction.Y0);
            // Junctions are written with FLGOUTF 0, unlike outfalls, which write 1.
            writer.WriteData("FLGOUTF", name, 0);
        }
    }
}
