/*
 * Reads a NaturalSectionShape element. Its station, Manning and name attributes go onto a
 * NaturalSectionShape object, and its DistanceStagePoint children are gathered into ChildrenList.
 * AssignToParent then turns that list into the shape's point array and places the shape on the
 * parent NaturalChannel.
 */
using System.Globalization;
using System.Linq;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes;

namespace LandXmlLib.Readers.Features;

/*
<NaturalChannel>
    <NaturalSectionShape 
        leftOverbankStation="40.000000000000000" 
        rightOverbankStation="920.000000000000000" 
        leftOverbankMannings="0.007000000000000" 
        rightOverbankMannings="0.007000000000000" 
        centerChannelMannings="0.012000000000000" 
        name="c2_Plot_1">
            <DistanceStagePoint distance="0.00000" stage="613.83046"/>
            <DistanceStagePoint distance="262.00000" stage="604.85071"/>
            <DistanceStagePoint distance="525.00000" stage="605.13527"/>
            ...
    </NaturalSectionShape>
</NaturalChannel>
 */
internal class NaturalSectionShapeReader : 
    BaseFeatureReader<NaturalSectionShape, NaturalChannel, DistanceStagePoint>
{
    /// <summary>
    /// Names the child elements whose results fill ChildrenList. It must match the
    /// DistanceStagePoint element spelling exactly.
    /// </summary>
    protected override string ChildFeatureName => "DistanceStagePoint";

    public NaturalSectionShapeReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            case "leftOverbankStation":
                // Station and Manning values parse with the invariant culture. For example,
                // "40.000000000000000" becomes 40 and "0.007000000000000" becomes 0.007.
                XmlPoco.LeftOverbankStation = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "rightOverbankStation":
                XmlPoco.RightOverbankStation = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "leftOverbankMannings":
                XmlPoco.LeftOverbankMannings = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "rightOverbankMannings":
                XmlPoco.RightOverbankMannings = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "centerChannelMannings":
                XmlPoco.CenterChannelMannings = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "name":
                // Unlike the numeric attributes, name is stored exactly as given, without parsing.
                XmlPoco.Name = propertyValue;
                break;
        }
    }

    protected internal override void AssignToParent()
    {
        // ToArray keeps the list's order, so with the sample data the first entry is distance 0
        // and stage 613.83046. An empty list gives an empty array.
        XmlPoco.DistanceStagePoint = ChildrenList.ToArray();
        ParentPoco.NaturalSectionShape = XmlPoco;
    }
}
