/*
 * Collects subcatchment-related records by key: subcatchments, polygons, subareas, groundwater,
 * infiltration, land-use coverage and snowpacks. Most Add overloads store a record under its key
 * and replace any earlier one. Snowpacks are merged into per-name sets, and polygon points are
 * appended to a polygon created on first use. Subcatchments are also grouped by the node they
 * drain to. Every dictionary uses the default case-sensitive comparer.
 */
using System.Collections.Generic;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments
{
    public class SubcatchmentData
    {
        public Dictionary<string, Polygon> PolygonsByName { get; private set; } = new Dictionary<string, Polygon>();
        public Dictionary<string, Subcatchment> SubcatchmentsByName { get; private set; } = new Dictionary<string, Subcatchment>();
        public Dictionary<string, List<Subcatchment>> SubcatchmentsByNodeName { get; private set; } = new Dictionary<string, List<Subcatchment>>();
        public Dictionary<string, Groundwater> GroundwaterByName { get; private set; } = new Dictionary<string, Groundwater>();
        public Dictionary<string, Subarea> SubareasByName { get; private set; } = new Dictionary<string, Subarea>();
        public Dictionary<string, InfiltrationGreenAmpt> InfiltrationGreenAmpt { get; private set; } = new Dictionary<string, InfiltrationGreenAmpt>();
        public Dictionary<string, InfiltrationHorton> InfiltrationHorton { get; private set; } = new Dictionary<string, InfiltrationHorton>();
        public Dictionary<string, InfiltrationForCurveNumber> InfiltrationCurveNum { get; private set; } = new Dictionary<string, InfiltrationForCurveNumber>();
        public Dictionary<string, Coverage> Coverages { get; private set; } = new Dictionary<string, Coverage>();
        public Dictionary<string, SnowpackSet> SnowpacksByName { get; private set; } = new Dictionary<string, SnowpackSet>();

        /// <summary>
        /// The next Gno to hand out for each outlet node name.
        /// </summary>
        private Dictionary<string, int> _nodeNameToSubcatchmentCount = new Dictionary<string, int>();

        public void Add(Snowpack snowpack)
        {
            // Each snowpack name gets one set, and the type picks its slot. A repeated type
            // replaces that slot, and a type outside the four cases is ignored.
            if (!SnowpacksByName.ContainsKey(snowpack.Name)) { SnowpacksByName[snowpack.Name] = new SnowpackSet(); }
            var dictSp = SnowpacksByName[snowpack.Name];
            switch (snowpack.SnowPackType)
            {
                case SnowPackType.Plowable: dictSp.Plowable = snowpack; break;
                case SnowPackType.Pervious: dictSp.Pervious = snowpack; break;
                case SnowPackType.Impervious: dictSp.Impervious = snowpack; break;
                case SnowPackType.Removal: dictSp.Removal = snowpack; break;
            }
        }

        public void Add(PolygonPoint pp)
        {
            // Points are appended in the order added, so each polygon keeps its input order.
            if (!PolygonsByName.ContainsKey(pp.Name)) { AddNewPolygon(pp.Name); }
            PolygonsByName[pp.Name].Points.Add(pp.Point);
        }

        public void Add(Subcatchment subcatch)
        {
            // Gno is a zero-based position among subcatchments that share an OutID: the first one
            // draining to J1 gets 0 and the next gets 1. OutID is a dictionary key, so it must not
            // be null. Adding the same name again replaces the by-name entry but still advances
            // the counter and appends to the node list.
            if (!_nodeNameToSubcatchmentCount.ContainsKey(subcatch.OutID))
            { _nodeNameToSubcatchmentCount[subcatch.OutID] = 0; }
            var num = _nodeNameToSubcatchmentCount[subcatch.OutID];
            subcatch.Gno = num;
            SubcatchmentsByName[subcatch.Name] = subcatch;
            _nodeNameToSubcatchmentCount[subcatch.OutID] = num + 1;
            AddByNodeName(subcatch);
        }

        private void AddByNodeName(Subcatchment subcatch)
        {
            if (!SubcatchmentsByNodeName.ContainsKey(subcatch.OutID))
            { SubcatchmentsByNodeName[subcatch.OutID] = new List<Subcatchment>(); }
            SubcatchmentsByNodeName[subcatch.OutID].Add(subcatch);
        }

        public void Add(InfiltrationGreenAmpt infil)
        {
            InfiltrationGreenAmpt[infil.Name] = infil;
        }

        public void Add(InfiltrationHorton infil)
        {
            InfiltrationHorton[infil.Name] = infil;
        }

        public void Add(InfiltrationForCurveNumber infil)
        {
            InfiltrationCurveNum[infil.Name] = infil;
        }

        public void Add(Subarea subArea)
        {
            // Keyed by Subcat rather than a name of its own, so each subcatchment holds at most
            // one subarea. Groundwater and coverage below follow the same rule.
            SubareasByName[subArea.Subcat] = subArea;
        }

        public void Add(Groundwater groundwater)
        {
            GroundwaterByName[groundwater.Subcat] = groundwater;
        }

        public void Add(Coverage coverage)
        {
            Coverages[coverage.Subcat] = coverage;
        }

        private void AddNewPolygon(string name)
        {
            var p=new Polygon();
            p.Name = name;
            PolygonsByName.Add(name, p);
        }

    }
}
