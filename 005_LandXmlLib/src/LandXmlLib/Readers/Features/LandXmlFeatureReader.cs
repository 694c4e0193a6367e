using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

public class LandXmlFeatureReader : IBaseObjectReader
{
    private readonly object _parentObject;
    private readonly string _featureName;
    private readonly XmlReader _reader;

    public LandXmlFeatureReader(XmlReader reader, string featureName, object parentObject)
    {
        _reader = reader;
        _featureName = featureName;
        _parentObject = parentObject;
    }
    public void Read()
    {
        IBaseObjectReader w = null;
        switch (_featureName)
        {
            case "NaturalChannel":
                w = new NaturalChannelReader(_reader, _parentObject);
                break;
            case "NaturalSectionShape":
                w = new NaturalSectionShapeReader(_reader, _parentObject);
                break;
            case "DistanceStagePoint":
                w = new DistanceStagePointReader(_reader, _parentObject);
                break;
            case "LinkType":
                w = new LinkTypeReader(_reader, _parentObject);
                break;
            case "ConduitFactors":
                w = new ConduitFactorsReader(_reader, _parentObject);
                break;
            case "EnergyLossCoeff":
                w = new EnergyLossCoeffReader(_reader, _parentObject);
                break;
            case "PressureChangeCoeff":
                w = new PressureChangeCoeffReader(_reader, _parentObject);
                break;
            case "HydraulicNode":
                w = new HydraulicNodeReader(_reader, _parentObject);
                break;
            case "Outfall":
                w = new OutfallReader(_reader, _parentObject);
                break;
            case "Storage":
                w = new StorageReader(_reader, _parentObject);
                break;
            case "FreeOutfall":
                w = new FreeOutfallReader(_reader, _parentObject);
                break;
            case "FixedBackwater":
                w = new FixedBackwaterReader(_reader, _parentObject);
                break;
            case "UserTideCoefficients":
                w = new UserTideCoefficientsReader(_reader, _parentObject);
                break;
            case "ComputedTideCoefficients":
                w = new ComputedTideCoefficientsReader(_reader, _parentObject);
                break;
            case "UserStageHistory":
                w = new UserStageHistoryReader(_reader, _parentObject);
                break;
            case "FlowHistory":
                w = new FlowHistoryReader(_reader, _parentObject);
                break;
            case "UserRatingCurve":
                w = new UserRatingCurveReader(_reader, _parentObject);
                break;
            case "StageHistory":
                w = new StageHistoryReader(_reader, _parentObject);
                break;
            case "TimeStagePoint":
                w = new TimeStagePointReader(_reader, _parentObject);
                break;
            case "TimeFlowPoint":
                w = new TimeFlowPointReader(_reader, _parentObject);
                break;
            case "FlowStagePoint":
                w = new FlowStagePointReader(_reader, _parentObject);
                break;
            case "StepwiseLinear":
                w = new StepwiseLinearReader(_reader, _parentObject);
                break;
            case "PowerFunction":
                w = new PowerFunctionReader(_reader, _parentObject);
                break;
            case "Constant":
                w = new ConstantReader(_reader, _parentObject);
                break;
            case "StepwisePoint":
                w = new StepwisePointReader(_reader, _parentObject);
                break;
            case "InletCapacity":
                w = new InletCapacityReader(_reader, _parentObject);
                break;
            case "HEC22 Inlets":
                w = new HEC22Reader(_reader, _parentObject);
                break;
            case "HydrologyNode":
                w = new HydrologyNodeReader(_reader, _parentObject);
                break;
            case "Catchment":
                w = new CatchmentReader(_reader, _parentObject);
                break;
            case "SCSHydrology":
                w = new RoutingMethodReader<SCSHydrology>(_reader, _parentObject);
                break;
            case "UnitHydrograph":
                w = new RoutingMethodReader<UnitHydrograph>(_reader, _parentObject);
                break;
            case "GroupPoints":
                w = new DataPointsPntsList3DReader(_reader, _parentObject);
                break;
            default:
                w = new FeatureSkipReader(_reader, _parentObject);
                break;
        }
        w.Read();
    }
}
