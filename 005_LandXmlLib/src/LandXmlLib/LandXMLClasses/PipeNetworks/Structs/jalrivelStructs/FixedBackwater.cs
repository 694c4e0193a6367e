/*
 * Holds a fixed-backwater outfall setting for XmlSerializer: a backwater value and its depth
 * criterion, both as attributes.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class FixedBackwater
    {
        /// <summary>
        /// Read from the attribute text, which must match one of the enum's serialized names.
        /// </summary>
        [XmlAttribute("depthCriterion")]
        public DepthCriterion DepthCriterion { get; set; }
        [XmlAttribute("backwater")]
        public double Backwater { get; set; }
    }
}
