using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Alignments.Superelevation.Enums
{
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.17929")]
    [XmlType(IncludeInSchema = false, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum SuperelevationItemsType
    {
        AdverseSE,

        BeginRunoffSta,

        BeginRunoutSta,

        EndofRunoutSta,

        Feature,

        FullSuperSta,

        FullSuperelev,

        RunoffSta,

        StartofRunoutSta
    }
}
