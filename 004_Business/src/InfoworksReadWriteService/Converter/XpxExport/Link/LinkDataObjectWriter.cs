/*
 * Writes the cross-section, loss and vertex records of links, each filed under its link
 * declaration's name rather than the link's own name. Both the loss and the cross-section paths
 * resolve a link name to a declaration key, then to the declaration, and write nothing if either
 * lookup fails. Cross sections are further filtered by shape and by link type, and their records
 * are shaped by the section's class and shape. LinkDataWriter calls these methods after all
 * per-link records are written.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Global;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Links;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Links
{
    public class LinkDataObjectWriter : XpxWriterBase
    {
        public LinkDataObjectWriter(XpxTextWriter writer, EpaSwmmInpData data) : base(writer, data)
        {

        }

        public void Write(Loss loss)
        {
            //lookup declaration
            if (!_data.LinkDeclarations.KeyByName.ContainsKey(loss.Name))
            {
                return;
            }
            string declarationKey = _data.LinkDeclarations.KeyByName[loss.Name];
            if (!_data.LinkDeclarations.DeclarationsByKey.ContainsKey(declarationKey))
            {
                return;
            }
            LinkDeclaration decl = _data.LinkDeclarations.DeclarationsByKey[declarationKey];

            // Loss records are keyed by the declaration name with no Gno, and Kentry and Kexit go
            // into PLC and GEOFF.
            _writer.WriteData("CF", decl.Name, 1);
            _writer.WriteData("LOSSTYPE", decl.Name, 0);
            _writer.WriteData("PLC", decl.Name, loss.Kentry);
            _writer.WriteData("GEOFF", decl.Name, loss.Kexit);
        }

        public void Write(List<Vertex> vertices, string linkName)
        {
            // An empty vertex list writes nothing, not even the start and end markers.
            if (vertices.Count < 1) return;

            //vertxname is just linkname
            _writer.WriteVertexStart(linkName);

            // Each point is written between a start and an end marker, so the pair must stay
            // balanced around the loop.
            foreach (Vertex v in vertices)
            {
                _writer.WriteVertexData(v.X, v.Y);
            }
            _writer.WriteVertexEnd();
        }

        public void Write(PipeCrossSection xsection)
        {     
            // Invalid shapes are dropped before any lookup, so they produce no records.
            if (xsection.Shape == PipeShape.INVALID) { return; }

            //lookup declaration
            if(!_data.LinkDeclarations.KeyByName.ContainsKey(xsection.Name))
            {
                return;
            }
            string declarationKey = _data.LinkDeclarations.KeyByName[xsection.Name];
            if (!_data.LinkDeclarations.DeclarationsByKey.ContainsKey(declarationKey))
            {
                return;
            }
            LinkDeclaration decl = _data.LinkDeclarations.DeclarationsByKey[declarationKey];

            // Gno stays 0 for single links, and for a multilink whose associated links hold no
            // match for this name.
            int gno = 0;
            if (decl.IsMultilink)
            {
                foreach (LinkObject linkObj in decl.AssociatedLinks)
                {
                    // Within a multilink, the associated link with the same name as the section
                    // gives the Gno used in every record below.
                    if (xsection.Name == linkObj.Name)
                    {
                        if (linkObj is Orifice || linkObj is Weir || linkObj is Pump)
                        {
                            return; //we don't want xsection data for Orifices, Weirs and Pumps
                        }
                        gno = linkObj.Gno;
                        break;
                    }
                }
            }
            string declarationName = decl.Name;

            //if the link is an orifice or weir, we don't write link cross section data
            if (_data.LinkData.IsOrificeWeirOrPump(declarationName))
            {
                return;
            }

            // NKLASS is always written; NKCTL is written only when it is nonzero.
            _writer.WriteData("NKLASS", declarationName, gno, xsection.Nklass);
            if (xsection.NkCtl != 0)
            {
                _writer.WriteData("NKCTL", declarationName, gno, xsection.NkCtl);
            }

            // Regular shapes use Geom1 as depth and Geom2 as width; CUSTOM falls through both
            // branches and gets only the records above.
            if (xsection.Shape != PipeShape.IRREGULAR && xsection.Shape != PipeShape.CUSTOM)
            {
                _writer.WriteData("DEEP", declarationName, gno, xsection.Geom1);
                _writer.WriteData("WIDE", declarationName, gno, xsection.Geom2);

                // Class 6 adds two angles taken from Geom3 and Geom4.
                if (xsection.Nklass == 6) //tri-rect
                {
                    _writer.WriteData("TTHETA", declarationName, gno, xsection.Geom3);
                    _writer.WriteData("TPHI", declarationName, gno, xsection.Geom4);
                }

                // Filled circular sections reuse Geom2 as the fill depth under S_DEPTH.
                if (xsection.Shape == PipeShape.FILLED_CIRCULAR)
                {
                    _writer.WriteData("CF", declarationName, gno, 1);
                    _writer.WriteData("S_DEPTH", declarationName, gno, xsection.Geom2);
                }
            }
            else if (xsection.Shape != PipeShape.CUSTOM && xsection.Shape == PipeShape.IRREGULAR)
            {
                _writer.WriteData("NATS_SHAPE", declarationName, gno, 1, xsection.Tsect);
                _writer.WriteData("FENCROACH", declarationName, gno, 0);
                // Depth is written as 0.0 for irregular sections; their shape comes from the named
                // transect.
                _writer.WriteData("DEEP", declarationName, gno, 0.0);

                // Without a matching transect, SECNO and the two transect factors are left out,
                // while the length records below can still be written.
                if (_data.GlobalData.TransectsByName.ContainsKey(xsection.Tsect))
                {
                    Transect transect = _data.GlobalData.TransectsByName[xsection.Tsect];

                    _writer.WriteData("SECNO", declarationName, gno, xsection.SecNo);
                    _writer.WriteData("PXSECE", declarationName, gno, transect.X1.Eoffset);
                    // A zero width factor is written as the integer 0 rather than the double 0.0.
                    if (transect.X1.Wfactor == 0.0)
                    {
                        _writer.WriteData("PXSECR", declarationName, gno, 0);
                    }
                    else
                    {
                        _writer.WriteData("PXSECR", declarationName, gno, transect.X1.Wfactor);
                    }
                }
                if (_data.LinkData.ConduitsByName.ContainsKey(xsection.Name))
                {
                    Conduit conduit = _data.LinkData.ConduitsByName[xsection.Name];
                    // The same conduit length is written for both the left and the right record.
                    _writer.WriteData("XNLEN_L", declarationName, gno, conduit.Length);
                    _writer.WriteData("XNLEN_R", declarationName, gno, conduit.Length);
                }
            }
        }
    }
}
