/*
 * Exports parsed .inp data as XPX text. The target TextWriter is wrapped in one XpxTextWriter, and
 * the four section writers share it along with the same data. ExportAll fixes the output order:
 * node and link declarations, global databases, node data, link data, simulation data, then
 * subcatchments.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport;
using Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Global;
using Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Links;
using Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Nodes;
using System;
using System.IO;
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Subcatchments;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter
{
	public class XpxExporter
	{
		private XpxTextWriter _writer;
		private EpaSwmmInpData _data;
		private NodeDataWriter _nodeDataWriter;
		private LinkDataWriter _linkDataWriter;
		private GlobalDataWriter _globalDataWriter;
		private SubcatchmentWriter _subcatchmentWriter;

		public XpxExporter(TextWriter writer, EpaSwmmInpData data)
		{
			_writer = new XpxTextWriter(writer);
			_data = data;
			_nodeDataWriter = new NodeDataWriter(_writer, _data);
			_linkDataWriter = new LinkDataWriter(_writer, _data);
			_globalDataWriter = new GlobalDataWriter(_writer, _data);
			_subcatchmentWriter = new SubcatchmentWriter(_writer, _data);
		}

		/// <summary>
		/// All declarations are written before any data section. Because every writer appends to
		/// the same stream, reordering these calls reorders the sections in the output.
		/// </summary>
		public void ExportAll()
		{
			_nodeDataWriter.WriteNodeDeclarations();
			_linkDataWriter.WriteLinkDeclarations();
			_globalDataWriter.WriteGlobalDatabases();
			_nodeDataWriter.WriteNodeData();
			_linkDataWriter.WriteLinkData();
			_globalDataWriter.WriteSimulationData();
			_subcatchmentWriter.WriteAll();
		}
	}
}
