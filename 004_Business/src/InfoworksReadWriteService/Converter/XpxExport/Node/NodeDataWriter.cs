/*
 * Drives node export: WriteNodeDeclarations writes one declaration record per node, with its type
 * code and coordinates. WriteNodeData writes the per-node data in the fixed order junctions,
 * storages, outfalls, then dry-weather flows. The storage and outfall writers are built once and
 * share this object's text writer and model.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Nodes;
using System;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport.Nodes
{
    public class NodeDataWriter : XpxWriterBase
    {
        StorageWriter _storageWriter;
        OutfallWriter _outfallWriter;
        public NodeDataWriter(XpxTextWriter writer, EpaSwmmInpData data) : base(writer, data)
        {
            _storageWriter = new StorageWriter(writer, data);
            _outfallWriter = new OutfallWriter(writer, data);
        }

        public void WriteNodeDeclarations()
        {
            foreach (NodeDeclaration decl in _data.NodeData.GetDeclarations())
            {
                _writer.WriteNodeDeclaration(decl.NodeTypeCode, decl.Name, decl.X, decl.Y);
            }
        }

        public void WriteNodeData()
        {
            // The output order is fixed: all junctions, then all storages, then all outfalls, then
            // the dry-weather flows.
            WriteJunctions();
            _storageWriter.WriteAll();
            _outfallWriter.WriteAll();
            WriteDwfs();
        }

        private void WriteJunctions()
        {
            foreach (Junction junction in _data.NodeData.Junctions.Values)
            {
                NodeDataObjectWriter.Write(_writer, junction);
            }
        }

        private void WriteDwfs()
        {
            // Entries whose type is not "FLOW" are skipped inside NodeDataObjectWriter.Write.
            foreach (Dwf dwf in _data.NodeData.DwfsById.Values)
            {
                NodeDataObjectWriter.Write(_writer, dwf);
            }
        }
    }
}
