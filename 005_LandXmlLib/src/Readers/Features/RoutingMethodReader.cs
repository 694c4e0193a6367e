/*
 * Generic reader for any RoutingMethodBase subtype. It reads the two properties defined on the
 * base type and stores the object as the parent Catchment's RoutingMethod.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

 class RoutingMethodReader<T> : BaseFeatureReader<T, Catchment> where T:RoutingMethodBase, new()
{
    public RoutingMethodReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void AssignToParent()
    {
        ParentPoco.RoutingMethod = XmlPoco;
    }

    /// <summary>
    /// Properties particular to a subtype are ignored, since only these two labels are handled.
    /// Parsing uses the invariant culture.
    /// </summary>
    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            case "PerviousCurveNumber":
                XmlPoco.PerviousCurveNumber = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "TimeOfConcentration":
                XmlPoco.TimeOfConcentration = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
        }
    }
}
