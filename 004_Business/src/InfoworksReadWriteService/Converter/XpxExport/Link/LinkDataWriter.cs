/*
 * Drives link export: one declaration record per link declaration, then all link data. It holds
 * one writer per link type plus an object writer, and all of them share this class's text writer
 * and model. WriteLinkData writes every declaration's associated links through the writer for its
 * type. It then writes cross sections, losses and vertices in that fixed order, each as a full
 * pass over its collection.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Links;
using System;
using System.Collections.Generic;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Links
{
    public class LinkDataWriter : XpxWriterBase
    {
        /// <summary>
        /// Each sub-writer is built once in the constructor and reused for every link.
        /// </summary>
        ConduitWriter _conduitWriter;
        LinkDataObjectWriter _linkDataObjectWriter;
        PumpWriter _pumpWriter;
        OrificeWriter _orificeWriter;
        WeirWriter _weirWriter;

        public LinkDataWriter(XpxTextWriter writer, EpaSwmmInpData data) : base(writer, data)
        {
            _conduitWriter = new ConduitWriter(writer, _data);
            _linkDataObjectWriter = new LinkDataObjectWriter(writer, _data);
            _pumpWriter = new PumpWriter(writer, _data);
            _orificeWriter = new OrificeWriter(writer, _data);
            _weirWriter = new WeirWriter(writer, _data);
        }

        public void WriteLinkDeclarations()
        {
            // One record per declaration, giving its type code, name and end nodes; multilink
            // members are not declared one by one.
            foreach (LinkDeclaration decl in _data.LinkDeclarations.DeclarationsByKey.Values)
            {
                _writer.WriteLinkDeclaration(decl.LinkTypeCode, 
                    decl.Name, decl.FromNode, decl.ToNode);
            }
        }

        public void WriteLinkData()
        {
            foreach (LinkDeclaration decl in _data.LinkDeclarations.DeclarationsByKey.Values)
            {
                // A multilink declaration writes every one of its associated links in turn.
                foreach (LinkObject link in decl.AssociatedLinks)
                {
                    WriteLink(decl, link);
                }
            }    
            // These three passes run after every link is written, so all cross sections come
            // before all losses, which come before all vertices.
            WritePipeCrossSections();
            WriteLosses();
            WriteVertexes();
        }


        private void WriteVertexes()
        {
            foreach (LinkDeclaration decl in _data.LinkDeclarations.DeclarationsByKey.Values)
            {
                foreach (LinkObject linkObj in decl.AssociatedLinks)
                {
                    // A multilink can write several vertex blocks, all under the same declaration
                    // name, one for each member link that has vertices.
                    if (_data.LinkData.VerticesByName.ContainsKey(linkObj.Name))
                    {
                        List<Vertex> vertices = _data.LinkData.VerticesByName[linkObj.Name];
                        _linkDataObjectWriter.Write(vertices, decl.Name);
                    }
                }
            }
        }

        private void WriteLink(LinkDeclaration decl, LinkObject link)
        {
            // Only conduits are told whether the declaration is a multilink; a link of any other
            // type writes nothing.
            if (link is Conduit)
            {
                _conduitWriter.Write(link as Conduit, decl.Name, decl.IsMultilink);
                return;
            }

            if (link is Orifice)
            {
                _orificeWriter.Write(link as Orifice, decl.Name);
                return;
            }

            if (link is Pump)
            {
                _pumpWriter.Write(link as Pump, decl.Name);
                return;
            }

            if (link is Weir)
            {
                _weirWriter.Write(link as Weir, decl.Name);
                return;
            }
        }

        private void WritePipeCrossSections()
        {
            // Every cross section is passed on; shape and link-type filtering happens in
            // LinkDataObjectWriter.Write.
            foreach (PipeCrossSection xsection in _data.LinkData.XSectionsByName.Values)
            {
                _linkDataObjectWriter.Write(xsection);
            }
        }

        private void WriteLosses()
        {
            foreach (Loss loss in _data.LinkData.LossesByName.Values)
            {
                _linkDataObjectWriter.Write(loss);
            }
        }
    }
}
