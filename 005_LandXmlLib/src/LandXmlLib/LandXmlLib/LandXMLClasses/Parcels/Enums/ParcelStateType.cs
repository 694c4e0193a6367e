/*
 * Records a parcel's state, such as created, extinguished, proposed or adjoining, each serialized
 * under its member name.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Parcels.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum ParcelStateType
    {
        affected,

        created,

        encroached,

        extinguished,

        referenced,

        proposed,

        existing,

        adjoining
    }
}
