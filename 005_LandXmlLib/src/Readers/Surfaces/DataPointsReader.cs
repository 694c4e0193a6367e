/*
 * Reads a DataPoints element shaped like the sample below. Each PntList3D child becomes its own
 * entry in the poco's list, Feature children go to the feature reader, and all other children are
 * skipped.
 */
using System.Collections.Generic;
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.DataPoints;
using LandXmlLib.LandXMLClasses.Surfaces.DataPoints.JalriVel;
using LandXmlLib.Readers.Features;
using LandXmlLib.Readers.Geometry;

namespace LandXmlLib.Readers.Surfaces;

/*
 <DataPoints>
    <PntList3D>x y z x y z</PntList3D>
    <Feature name="GroupPoints">
        <Property label="id" value="1"/>
        <Property label="UsrID" value="Group 1"/>
    </Feature>
 </DataPoints>
 */
internal class DataPointsReader : BaseListSurfacesReader<DataPoints>
{
    internal DataPointsReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected override string ObjectName => "DataPoints";

    protected internal override void ReadChildElement()
    {
        if (Reader.Name == "Feature")
        {
            // GetAttribute is evaluated while the XmlReader still stands on the Feature element,
            // before the feature reader moves it on.
            new LandXmlFeatureReader(Reader, Reader.GetAttribute("name"), XmlPoco).Read();
        }
        else if (Reader.Name == "PntList3D")
        {
            var pntList3D = new DataPointsPntList3D { PntList3D = new List<string>() };
            // Added before the points are read, so two PntList3D elements give two entries in file
            // order.
            XmlPoco.DataPointsPntList3D.Add(pntList3D);
            Reader.ReadPointListFromElement(x => pntList3D.PntList3D.Add(x));
        }
        else
            SkipElement();
    }
}
