/*
 * Stores each link kind in its own name-keyed dictionary, and every dictionary is
 * case-insensitive, so 'P1' and 'p1' reach the same entry. Conduits, pumps, weirs, orifices and
 * cross-sections go through one generic Add. That Add skips items with a null or empty name, and a
 * later item with the same name replaces the earlier one. Vertices instead build up in one list
 * per link name.
 */
using System.Collections.Generic;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Links;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public class LinkData
    {
        /// <summary>
        /// Section-number counter used only for irregular cross-sections; it starts at 1 and goes
        /// up by one for each irregular section added.
        /// </summary>
        private int _xsectionNextId = 1;

        public Dictionary<string, Conduit> ConduitsByName { get; } = new Dictionary<string, Conduit>(System.StringComparer.InvariantCultureIgnoreCase);

        public Dictionary<string, Orifice> OrificesByName { get; } = new Dictionary<string, Orifice>(System.StringComparer.InvariantCultureIgnoreCase);
        public Dictionary<string, Weir> WeirsByName { get; } = new Dictionary<string, Weir>(System.StringComparer.InvariantCultureIgnoreCase);
        public Dictionary<string, Pump> PumpsByName { get; } = new Dictionary<string, Pump>(System.StringComparer.InvariantCultureIgnoreCase);
        public Dictionary<string, Loss> LossesByName { get; } = new Dictionary<string, Loss>(System.StringComparer.InvariantCultureIgnoreCase);

        public Dictionary<string, PipeCrossSection> XSectionsByName { get; } = new Dictionary<string, PipeCrossSection>(System.StringComparer.InvariantCultureIgnoreCase);

        public Dictionary<string, List<Vertex>> VerticesByName { get; } = new Dictionary<string, List<Vertex>>(System.StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// Conduits are not checked, so a name held only by a conduit returns false.
        /// </summary>
        public bool IsOrificeWeirOrPump(string name)
        {
            if (OrificesByName.ContainsKey(name))
            {
                return true;
            }
            if (WeirsByName.ContainsKey(name))
            {
                return true;
            }
            if (PumpsByName.ContainsKey(name))
            {
                return true;
            }

            return false;
        }

        public void Add(Conduit conduit)
        {
            Add(conduit, ConduitsByName);
        }

        public void Add(Pump pump)
        {
            Add(pump, PumpsByName);
        }

        public void Add(Weir weir)
        {
            Add(weir, WeirsByName);
        }

        public void Add(Orifice orifice)
        {
            Add(orifice, OrificesByName);
        }

        public void Add(Vertex vertex)
        {
            // The first vertex for a link creates its list, and later vertices append, keeping the
            // order they were added in.
            if (!VerticesByName.ContainsKey(vertex.Name))
            {
                VerticesByName[vertex.Name] = new List<Vertex>();
            }
            VerticesByName[vertex.Name].Add(vertex);
        }

        public void Add(PipeCrossSection xsection)
        {
            Add(xsection, XSectionsByName);

            // Numbering runs after the store and regardless of whether the name was empty, so
            // every irregular section added takes the next number; e.g. two irregular sections get
            // SecNo 1 and 2.
            if (xsection.Shape == PipeShape.IRREGULAR)
            {
                xsection.SecNo = _xsectionNextId++;
            }
        }

        public void Add(Loss loss)
        {
            // Losses are stored directly without the empty-name check, replacing any earlier loss
            // of the same name.
            LossesByName[loss.Name] = loss;
        }

        private void Add<T>(T item, Dictionary<string, T> collection) where T : LinkObject
        {
            if (string.IsNullOrEmpty(item.Name))
            {
                return;
            }
            collection[item.Name] = item;
        }
    }
}
