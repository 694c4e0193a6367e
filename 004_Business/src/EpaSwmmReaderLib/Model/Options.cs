/*
 * Holds the simulation options read from an input file, mostly as raw strings or nullable values,
 * plus a few read-only properties derived from them. Metric and IsMetric follow FlowUnits, and
 * InfiltrationGroup folds the infiltration method into three groups.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public class Options
    {
        /// <summary>
        /// The start and end date and time objects exist from construction, and HasStart and HasEnd
        /// record separately whether they were given. ReportStartDate and ReportStartTime stay null
        /// until assigned.
        /// </summary>
        public Common.Date StartDate { get; set; } = new Common.Date();
        public Common.Time StartTime { get; set; } = new Common.Time();
        public Common.Date EndDate { get; set; } = new Common.Date();
        public Common.Time EndTime { get; set; } = new Common.Time();

        public string FlowUnits { get; set; }
        /// <summary>
        /// Returns 1 only for the exact, case-sensitive strings CMS, LPS or MLD. Any other value,
        /// including null or "cms", gives 0.
        /// </summary>
        public int Metric
        {
            get { return ((FlowUnits == "CMS" || FlowUnits == "LPS" || FlowUnits == "MLD") ? 1 : 0); }
        }
        public bool IsMetric
        {
            get { return (Metric == 1);  }
        }

        public InfiltrationMethod InfiltrationMethod { get; set; }
        /// <summary>
        /// GreenAmpt and ModifiedGreenAmpt both map to GreenAmpt, and CurveNumber maps to
        /// CurveNumber. Every other method, including the enum's default, falls back to Horton.
        /// </summary>
        public InfiltrationGroup InfiltrationGroup
        {
            get
            {
                if (InfiltrationMethod == InfiltrationMethod.GreenAmpt || InfiltrationMethod == InfiltrationMethod.ModifiedGreenAmpt) { return InfiltrationGroup.GreenAmpt; }
                if (InfiltrationMethod == InfiltrationMethod.CurveNumber) { return InfiltrationGroup.CurveNumber; }
                return InfiltrationGroup.Horton;
            }
        }

        public FlowRoutingMethod FlowRoutingMethod { get; set; }
        public LinkOffsets LinkOffsets { get; set; }
        public string ForceMainEquation { get; set; }

        /// <summary>
        /// Nullable, so an option that was never set stays distinct from an explicit false.
        /// </summary>
        public bool? IgnoreRainfall { get; set; }
        public bool? IgnoreSnowMelt { get; set; }
        public bool? IgnoreGroundwater { get; set; }
        public bool? IgnoreRdii { get; set; }
        public bool? IgnoreRouting { get; set; }
        public bool? IgnoreQuality { get; set; }
        public bool? AllowPonding { get; set; }
        public bool? SkipSteadyState { get; set; }
        public bool HasStart { get; set; }
        public bool HasEnd { get; set; }

        public string SysFlowTol { get; set; }
        public string LatFlowTol { get; set; }

        public bool HasReportStart { get; set; }
        public Common.Date ReportStartDate { get; set; }
        public Common.Time ReportStartTime { get; set; }

        public string SweepStart { get; set; }
        public string SweepEnd { get; set; }
        public int? DryDays { get; set; }
        public string ReportStep { get; set; }
        public string WetStep { get; set; }
        public string DryStep { get; set; }
        public string RoutingStep { get; set; }
        public int? LengtheningStep { get; set; }
        public string VariableStep { get; set; }
        public double? MinimumStep { get; set; }
        
        public string InertialDamping { get; set; }
        public string NormalFlowLimited { get; set; }
        public double? MinSurfArea { get; set; }
        public double? MinSlope { get; set; }
        public double? MaxTrials { get; set; }
        public double? HeadTolerance { get; set; }
        public int? Threads { get; set; }
        public string TempDir { get; set; }
    }
}
