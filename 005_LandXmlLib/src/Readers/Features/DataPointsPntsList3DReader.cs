/*
 * Writes id and UsrID properties onto the last DataPointsPntList3D already held by the parent
 * DataPoints, not onto this reader's own object.
 */
using System.Linq;
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.DataPoints.JalriVel;

namespace LandXmlLib.Readers.Features
{
    internal class DataPointsPntsList3DReader : BaseFeatureReader<DataPointsPntList3D,
        LandXmlLib.LandXMLClasses.Surfaces.DataPoints.DataPoints>
    {
        public DataPointsPntsList3DReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
        {
        }

        protected internal override void ReadAttribute(string propertyName, string propertyValue)
        {
            // If the parent list is empty, every property is dropped without error.
            var current = ParentPoco.DataPointsPntList3D.LastOrDefault();
            if (current == null)
                return;
            switch (propertyName)
            {
                case "id":
                    // int.Parse uses the current culture and throws on text such as "3.0".
                    current.ID = int.Parse(propertyValue);
                    break;
                case "UsrID":
                    current.UsrID = propertyValue;
                    break;
            }
        }
    }
}
