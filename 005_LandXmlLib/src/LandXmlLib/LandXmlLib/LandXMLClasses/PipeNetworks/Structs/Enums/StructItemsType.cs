/*
 * Names structure child element kinds, CircStruct, Connection, InletStruct, OutletStruct and
 * RectStruct. Schema generation leaves this enum out.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Structs.Enums
{
    [Serializable]
    [XmlType(IncludeInSchema = false, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum StructItemsType
    {
        CircStruct,

        Connection,

        InletStruct,

        OutletStruct,

        RectStruct
    }
}
