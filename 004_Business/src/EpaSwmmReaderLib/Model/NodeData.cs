/*
 * Collects the node records read from a SWMM input file (junctions, storages, outfalls,
 * dry-weather flows and coordinates) and keeps one NodeDeclaration per node name with its type and
 * position. Each node Add registers the name with the NameManager and writes a Normal declaration
 * at 0,0. Add(Coordinate) then fills in X, Y and the type. A coordinate is kept only if the
 * NameManager already reports its name, so node records need adding before coordinates. A node
 * added after its coordinate resets that declaration to 0,0.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Nodes;
using System;
using System.Collections.Generic;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public class NodeData
    {
        /// <summary>
        /// Supplied by the caller; NodeData both queries it for known node names and adds names to
        /// it.
        /// </summary>
        private NameManager _nameManager;
        /// <summary>
        /// Keys ignore case under the invariant culture, so "J1" and "j1" are one entry and a later
        /// Add replaces the earlier record.
        /// </summary>
        public Dictionary<string, Junction> Junctions { get; } = new Dictionary<string, Junction>(StringComparer.InvariantCultureIgnoreCase);
        public Dictionary<string, Storage> Storages{ get; } = new Dictionary<string, Storage>(StringComparer.InvariantCultureIgnoreCase);
        public Dictionary<string, Outfall> Outfalls { get; } = new Dictionary<string, Outfall>(StringComparer.InvariantCultureIgnoreCase);
        public Dictionary<string, Coordinate> Coordinates { get; } = new Dictionary<string, Coordinate>(StringComparer.InvariantCultureIgnoreCase);
        public Dictionary<string, NodeDeclaration> NodeDeclarations { get; } = new Dictionary<string, NodeDeclaration>(StringComparer.InvariantCultureIgnoreCase);
        public Dictionary<string, Dwf> DwfsById { get; } = new Dictionary<string, Dwf>(StringComparer.InvariantCultureIgnoreCase);

        public NodeData(NameManager nameManager)
        {
            _nameManager = nameManager;
        }

        public IEnumerable<NodeDeclaration> GetDeclarations()
        {
            return NodeDeclarations.Values;
        }

        public IEnumerable<Coordinate>GetCoordinates()
        {
            return Coordinates.Values;
        }

        public IEnumerable<Outfall> GetOutfalls()
        {
            return Outfalls.Values;
        }

        public IEnumerable<Storage> GetStorages()
        {
            return Storages.Values;
        }

        /// <summary>
        /// The declaration first takes the coordinate's own type, then membership decides: a name
        /// in Junctions or Outfalls becomes Normal, and one in Storages becomes Storage, which wins
        /// because that check runs last.
        /// </summary>
        public void Add(Coordinate coordinate)
        {
            // Coordinates whose names the NameManager does not report are dropped without error.
            if(!_nameManager.NodeNameExists(coordinate.Name))
            { return; }
            Coordinates[coordinate.Name] = coordinate;
            AddDeclaration(coordinate.Name, coordinate.NodeTypeCode, coordinate.X, coordinate.Y);
            _nameManager.AddNodeName(coordinate.Name);
            UpdateNodeType(Junctions, coordinate.Name, NodeType.Normal);
            UpdateNodeType(Outfalls, coordinate.Name, NodeType.Normal);
            UpdateNodeType(Storages, coordinate.Name, NodeType.Storage);
        }
        public void Add(Junction junction)
        {
            Junctions[junction.Name] =junction;
            AddNode(junction.Name);

        }
        public void Add(Dwf dwf)
        {
            // Keyed by Id, which is name plus type, so one node can carry several dry-weather
            // flows yet still has a single declaration.
            DwfsById[dwf.Id] = dwf;
            AddNode(dwf.Name);
        }
        public void Add(Outfall outfall)
        {
            Outfalls[outfall.Name]= outfall;
            AddNode(outfall.Name);
        }
        public void Add(Storage storage)
        {
            Storages[storage.Name] = storage;
            AddNode(storage.Name);

        }
        private void AddNode(string epaName)
        {
            AddDeclaration(epaName, NodeType.Normal, 0, 0);
            _nameManager.AddNodeName(epaName);
        }
        /// <summary>
        /// Reuses an existing declaration and overwrites every field, so the most recent caller
        /// decides its type and position.
        /// </summary>
        private void AddDeclaration(string name, NodeType nodeType, double x, double y)
        {
            NodeDeclaration decl;
            if (NodeDeclarations.ContainsKey(name))
            {
                decl = NodeDeclarations[name];
            }
            else
            {
                decl = new NodeDeclaration();
                NodeDeclarations[name] = decl;
            }
            decl.Name = name;
            decl.NodeType = nodeType;
            decl.X = x;
            decl.Y = y;
        }
        /// <summary>
        /// Changes only the type. The coordinate and the declaration for the name must already be
        /// stored, since both are indexed directly.
        /// </summary>
        private void UpdateNodeType<T>(Dictionary<string,T> checkCollection,  string name, NodeType nodeType)
        {
            if (!checkCollection.ContainsKey(name)) { return; }
            Coordinates[name].NodeTypeCode = nodeType;
            NodeDeclarations[name].NodeType = nodeType;
        }
    }
}
