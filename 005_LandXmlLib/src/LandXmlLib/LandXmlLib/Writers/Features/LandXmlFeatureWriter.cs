/*
 * Dispatches a named feature to its matching writer and runs it, which makes it the hub of the
 * feature writers. Each BaseFeatureWriter subclass calls back into it for nested features, so
 * writing a HydraulicNode can recurse through the Outfall, FlowHistory and TimeFlowPoint writers
 * onto the one shared XmlWriter. The name chooses the writer, not the object's type, so callers
 * must pass an object of the type that writer expects.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    /// <summary>
    /// This is the public entry point into the internal writers; its settable properties are read
    /// only when Write runs, so they can be changed between calls.
    /// </summary>
    public class LandXmlFeatureWriter
    {
        public object XmlPoco { get; set; }
        public string FeatureName { get; set; }
        public XmlWriter Writer { get; set; }
        public LandXmlFeatureWriter(XmlWriter writer, string featureName, object xmlPoco)
        {
            Writer = writer;
            FeatureName = featureName;
            XmlPoco = xmlPoco;
        }
        /// <summary>
        /// Maps FeatureName to one writer; an unrecognised name leaves p null, so the
        /// null-conditional call writes nothing and raises no error.
        /// </summary>
        public void Write()
        {
            IBaseObjectWriter p = null;
            switch (FeatureName)
            {
                // Case labels match exactly and case-sensitively, so they must equal the strings
                // given to WriteFeature and WriteFeatures, spaces included.
                case "NaturalChannel":
                    p = new NaturalChannelWriter(Writer, XmlPoco);
                    break;
                case "NaturalSectionShape":
                    p = new NaturalSectionShapeWriter(Writer, XmlPoco);
                    break;
                case "DistanceStagePoint":
                    p = new DistanceStagePointWriter(Writer, XmlPoco);
                    break;
                // LinkType expects the pipe object itself, because LinkTypeWriter reads
                // Pipe.LinkType.
                case "LinkType":
                    p = new LinkTypeWriter(Writer,  XmlPoco);
                    break;
                case "ConduitFactors":
                    p = new ConduitFactorsWriter(Writer, XmlPoco);
                    break;
                case "EnergyLossCoeff":
                    p = new EnergyLossCoeffWriter(Writer, XmlPoco);
                    break;
                    
                case "PressureChangeCoeff":
                    p = new PressureChangeCoeffWriter(Writer, XmlPoco);
                    break;
                case "HydraulicNode":
                    p = new HydraulicNodeWriter(Writer, XmlPoco);
                    break;
                case "Outfall":
                    p = new OutfallWriter(Writer, XmlPoco);
                    break;
                case "Storage":
                    p = new StorageWriter(Writer, XmlPoco);
                    break;
                case "FreeOutfall":
                    p = new FreeOutfallWriter(Writer, XmlPoco);
                    break;
                case "FixedBackwater":
                    p = new FixedBackwaterWriter(Writer, XmlPoco);
                    break;
                case "UserTideCoefficients":
                    p = new UserTideCoefficientsWriter(Writer, XmlPoco);
                    break;
                case "ComputedTideCoefficients":
                    p = new ComputedTideCoefficientsWriter(Writer, XmlPoco);
                    break;
                case "UserStageHistory":
                    p = new UserStageHistoryWriter(Writer, XmlPoco);
                    break;
                case "FlowHistory":
                    p = new FlowHistoryWriter(Writer, XmlPoco);
                    break;
                case "UserRatingCurve":
                    p = new UserRatingCurveWriter(Writer, XmlPoco);
                    break;
                case "StageHistory":
                    p = new StageHistoryWriter(Writer, XmlPoco);
                    break;
                case "TimeStagePoint":
                    p = new TimeStagePointWriter(Writer, XmlPoco);
                    break;
                case "TimeFlowPoint":
                    p = new TimeFlowPointWriter(Writer, XmlPoco);
                    break;

                case "FlowStagePoint":
                    p = new FlowStagePointWriter(Writer, XmlPoco);
                    break;
                case "StepwiseLinear":
                    p = new StepwiseLinearWriter(Writer, XmlPoco);
                    break;
                case "PowerFunction":
                    p = new PowerFunctionWriter(Writer, XmlPoco);
                    break;
                case "Constant":
                    p = new ConstantWriter(Writer,XmlPoco);
                    break;
                case "StepwisePoint":
                    p = new StepwisePointWriter(Writer, XmlPoco);
                    break;
                case "InletCapacity":
                    p = new InletCapacityWriter(Writer, XmlPoco);
                    break;
                // The key must match the name HEC22Writer passes to its base, since
                // InletCapacityWriter routes through this exact string.
                case "HEC22 Inlets":
                    p = new HEC22Writer(Writer, XmlPoco);
                    break;
                case "HydrologyNode":
                    p = new HydrologyNodeWriter(Writer, XmlPoco);
                    break;
                case "Catchment":
                    p = new CatchmentWriter(Writer, XmlPoco);
                    break;
                // Both routing methods share RoutingMethodWriter; the name passed on becomes the
                // Feature name attribute, so SCSHydrology and UnitHydrograph differ only in that
                // label.
                case "SCSHydrology":
                    p = new RoutingMethodWriter(Writer,"SCSHydrology", XmlPoco);
                    break;
                case "UnitHydrograph":
                    p = new RoutingMethodWriter(Writer,"UnitHydrograph", XmlPoco);
                    break;
            }
            p?.Write();
        }
    }
}
