/*
 * Reads a StepwiseLinear element. Its StepwisePoint children are gathered into ChildrenList,
 * copied onto the StepwiseLinear object, and the result is stored as the item of the parent
 * Storage.
 */
using System.Linq;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

/*
 <Storage name="Junction 37:4 Storage" measureDepthFrom="UnflaggedSumpDepth" 
         surchargeElevation="RimElevation">
    <StepwiseLinear>
        <StepwisePoint depth="0.000" surfaceArea="4.207"/>
        <StepwisePoint depth="0.250" surfaceArea="7.621"/>
        ...
    </StepwiseLinear>
</Storage>
 */
internal class StepwiseLinearReader : BaseFeatureReader<
    StepwiseLinear,
    Storage,
    StepwisePoint
>
{

    /// <summary>
    /// Names the child elements whose results fill ChildrenList. It must match the StepwisePoint
    /// element spelling exactly.
    /// </summary>
    protected override string ChildFeatureName => "StepwisePoint";

    public StepwiseLinearReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void AssignToParent()
    {
        // The points keep list order, and none are sorted or checked here. The object then takes
        // the Storage Item slot that PowerFunctionReader also uses.
        XmlPoco.StepwisePoint = ChildrenList.ToArray();
        ParentPoco.Item = XmlPoco;
    }
}
