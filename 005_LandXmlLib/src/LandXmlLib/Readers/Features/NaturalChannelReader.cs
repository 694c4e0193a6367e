/*
 * Reads the numeric attributes of a NaturalChannel cross-section element into a NaturalChannel
 * object and makes it the Item of the parent Pipe. The nested NaturalSectionShape element is
 * handled by NaturalSectionShapeReader, which takes a NaturalChannel as its parent and sets that
 * channel's NaturalSectionShape.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes;
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes;

namespace LandXmlLib.Readers.Features;

/*
<CrossSections>
    <NaturalChannel 
        maxDepth="29.000000000000000"
        name="c2" 
        mainChannel="5.000000000000000" 
        leftOverbank="5.000000000000000" 
        rightOverbank="5.000000000000000">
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
                    <DistanceStagePoint distance="590.00000" stage="604.30045"/>
                    <DistanceStagePoint distance="775.00000" stage="604.66736"/>
                    <DistanceStagePoint distance="906.00000" stage="605.30045"/>
                    <DistanceStagePoint distance="960.00000" stage="613.42245"/>
            </NaturalSectionShape>
    </NaturalChannel>
</CrossSections>
 */
internal class NaturalChannelReader : BaseFeatureReader<NaturalChannel, Pipe>
{
    public NaturalChannelReader(XmlReader reader, object parentObject) : base(reader, parentObject)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        // The switch has no case for the name attribute, so this method stores only the four
        // numeric values. Any other attribute is passed over.
        switch (propertyName)
        {
            case "maxDepth":
                // All four values parse with the invariant culture, so "29.000000000000000" reads
                // as 29 whatever the machine's culture. Text that is not a number throws
                // FormatException.
                XmlPoco.MaxDepth = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "leftOverbank":
                XmlPoco.LeftOverbank = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "rightOverbank":
                XmlPoco.RightOverbank = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "mainChannel":
                XmlPoco.MainChannel = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
        }
    }

    /// <summary>
    /// Sets the Pipe's Item, so a second channel element read for the same pipe replaces the first.
    /// </summary>
    protected internal override void AssignToParent() =>
        ParentPoco.Item = XmlPoco;
}
