/*
 * Maps a LandXML Surface: a mixed Items list that can hold Definition, SourceData and Watersheds
 * children, Feature children, and name, description, state and OID attributes. On read, the
 * element name picks the object type; on write, the object type picks the element name. Two
 * helpers pull typed subsets out of Items.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Misc;

namespace LandXmlLib.LandXMLClasses.Surfaces
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Surface
    {
        [XmlElement("Definition", typeof(SurfaceItemsType.Definition))]
        [XmlElement("SourceData", typeof(SurfaceItemsType.SourceData))]
        [XmlElement("Watersheds", typeof(SurfaceItemsType.Watersheds.Watersheds))]
        public object[] Items { get; set; }
        [XmlElement("Feature")]
        public Feature.Feature[] Feature { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("desc")]
        public string Description { get; set; }
        [XmlAttribute("state")]
        public LandXMLClasses.Enums.StateType State { get; set; }
        [XmlAttribute("OID")]
        public string OID { get; set; }

        // Méthodes utilitaires pour faciliter l'accès aux éléments
        public SurfaceItemsType.Definition[] GetDefinitions()
        {
            // A null Items gives an empty array rather than null, so callers can loop without a
            // check. Each call builds a new array. Example: Items of [Definition, SourceData,
            // Definition] returns the two Definitions in that order.
            if (Items == null) return new SurfaceItemsType.Definition[0];
            return Items.OfType<SurfaceItemsType.Definition>().ToArray();
        }

        public SurfaceItemsType.SourceData[] GetSourceData()
        {
            // Uses the same null handling and filtering as GetDefinitions, applied to SourceData
            // entries.
            if (Items == null) return new SurfaceItemsType.SourceData[0];
            return Items.OfType<SurfaceItemsType.SourceData>().ToArray();
        }
    }
}
