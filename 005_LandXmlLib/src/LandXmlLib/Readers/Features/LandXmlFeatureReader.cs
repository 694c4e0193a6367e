/*
 * Routes one XML element to the reader built for it. Read picks a reader class from the element
 * name, gives it the shared XmlReader and the parent object, and runs it at once. Each reader
 * class declares the parent type it attaches its result to, while the parent arrives here untyped.
 * Names not listed in the switch go to FeatureSkipReader.
 */
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

public class LandXmlFeatureReader : IBaseObjectReader
{
    /// <summary>
    /// The object the chosen reader attaches its result to. It is kept as object because the parent
    /// type differs from one feature to the next.
    /// </summary>
    private readonly object _parentObject;
    /// <summary>
    /// The element name that selects the reader. It is compared by exact, case-sensitive string
    /// match in Read.
    /// </summary>
    private readonly string _featureName;
    /// <summary>
    /// Passed on to the chosen reader, so whatever that reader consumes advances the same XmlReader
    /// the caller holds afterwards.
    /// </summary>
    private readonly XmlReader _reader;

    /// <summary>
    /// Stores the three arguments as given; none is checked for null here.
    /// </summary>
    public LandXmlFeatureReader(XmlReader reader, string featureName, object parentObject)
    {
        _reader = reader;
        _featureName = featureName;
        _parentObject = parentObject;
    }
    public void Read()
    {
        // Every branch, including default, assigns a reader, so the null starting value never
        // reaches the call at the end of the method.
        IBaseObjectReader featureReader = null;
        // Only the feature name drives the choice; the XmlReader's current position is not
        // examined here.
        switch (_featureName)
        {
            case "NaturalChannel":
                featureReader = new NaturalChannelReader(_reader, _parentObject);
                break;
            case "NaturalSectionShape":
                featureReader = new NaturalSectionShapeReader(_reader, _parentObject);
                break;
            case "DistanceStagePoint":
                featureReader = new DistanceStagePointReader(_reader, _parentObject);
                break;
            case "LinkType":
                featureReader = new LinkTypeReader(_reader, _parentObject);
                break;
            case "ConduitFactors":
                featureReader = new ConduitFactorsReader(_reader, _parentObject);
                break;
            case "EnergyLossCoeff":
                featureReader = new EnergyLossCoeffReader(_reader, _parentObject);
                break;
            case "PressureChangeCoeff":
                featureReader = new PressureChangeCoeffReader(_reader, _parentObject);
                break;
            case "HydraulicNode":
                featureReader = new HydraulicNodeReader(_reader, _parentObject);
                break;
            case "Outfall":
                featureReader = new OutfallReader(_reader, _parentObject);
                break;
            case "Storage":
                featureReader = new StorageReader(_reader, _parentObject);
                break;
            case "FreeOutfall":
                featureReader = new FreeOutfallReader(_reader, _parentObject);
                break;
            case "FixedBackwater":
                featureReader = new FixedBackwaterReader(_reader, _parentObject);
                break;
            case "UserTideCoefficients":
                featureReader = new UserTideCoefficientsReader(_reader, _parentObject);
                break;
            case "ComputedTideCoefficients":
                featureReader = new ComputedTideCoefficientsReader(_reader, _parentObject);
                break;
            case "UserStageHistory":
                featureReader = new UserStageHistoryReader(_reader, _parentObject);
                break;
            case "FlowHistory":
                featureReader = new FlowHistoryReader(_reader, _parentObject);
                break;
            case "UserRatingCurve":
                featureReader = new UserRatingCurveReader(_reader, _parentObject);
                break;
            case "StageHistory":
                featureReader = new StageHistoryReader(_reader, _parentObject);
                break;
            case "TimeStagePoint":
                featureReader = new TimeStagePointReader(_reader, _parentObject);
                break;
            case "TimeFlowPoint":
                featureReader = new TimeFlowPointReader(_reader, _parentObject);
                break;
            case "FlowStagePoint":
                featureReader = new FlowStagePointReader(_reader, _parentObject);
                break;
            case "StepwiseLinear":
                featureReader = new StepwiseLinearReader(_reader, _parentObject);
                break;
            case "PowerFunction":
                featureReader = new PowerFunctionReader(_reader, _parentObject);
                break;
            case "Constant":
                featureReader = new ConstantReader(_reader, _parentObject);
                break;
            case "StepwisePoint":
                featureReader = new StepwisePointReader(_reader, _parentObject);
                break;
            case "InletCapacity":
                featureReader = new InletCapacityReader(_reader, _parentObject);
                break;
            case "HEC22 Inlets":
                featureReader = new HEC22Reader(_reader, _parentObject);
                break;
            case "HydrologyNode":
                featureReader = new HydrologyNodeReader(_reader, _parentObject);
                break;
            case "Catchment":
                featureReader = new CatchmentReader(_reader, _parentObject);
                break;
            // SCSHydrology and UnitHydrograph share one generic reader class and differ only by
            // its type argument.
            case "SCSHydrology":
                featureReader = new RoutingMethodReader<SCSHydrology>(_reader, _parentObject);
                break;
            case "UnitHydrograph":
                featureReader = new RoutingMethodReader<UnitHydrograph>(_reader, _parentObject);
                break;
            // The element name GroupPoints maps to the DataPointsPntsList3DReader class. Searching
            // by element name finds this case, but searching by class name does not.
            case "GroupPoints":
                featureReader = new DataPointsPntsList3DReader(_reader, _parentObject);
                break;
            // Any other name goes to FeatureSkipReader, including a misspelled name or one with
            // different casing. No error is raised here.
            default:
                featureReader = new FeatureSkipReader(_reader, _parentObject);
                break;
        }
        // Runs the chosen reader immediately. Nothing here catches exceptions, so a parse error
        // raised inside that reader passes straight to the caller of Read.
        featureReader.Read();
    }
}
