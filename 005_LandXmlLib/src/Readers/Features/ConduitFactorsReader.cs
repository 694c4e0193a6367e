/*
 * Reads conduit factor properties and attaches the result to the parent Pipe's ConduitFactors.
 */
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes;

namespace LandXmlLib.Readers.Features;

class ConduitFactorsReader : BaseFeatureReader<ConduitFactors, LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.Pipe>
{
    public ConduitFactorsReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            // Both values are kept as the raw property text; numberOfBarrels is not converted to a
            // number here.
            case "numberOfBarrels":
                XmlPoco.NumberOfBarrels = propertyValue;
                break;
            case "inletType":
                XmlPoco.InletType = propertyValue;
                break;
        }
    }

    /// <summary>
    /// This assigns rather than appends, so only the last ConduitFactors feature under a pipe
    /// survives.
    /// </summary>
    protected internal override void AssignToParent()
    {
        ParentPoco.ConduitFactors = XmlPoco;
    }
}
