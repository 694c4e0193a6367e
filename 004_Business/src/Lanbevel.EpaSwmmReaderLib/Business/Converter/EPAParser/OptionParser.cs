/*
 * Applies one line of the options section to an Options object, using column 0 as the keyword and
 * column 1 as the value. Keywords are matched exactly, so spelling and case must match the listed
 * constants. An unknown keyword, or a line with fewer than two fields, leaves the options
 * unchanged. Some values are kept as raw strings and others are converted to enums, booleans,
 * dates, times or numbers. A later line with the same keyword overwrites the earlier setting.
 */
using System.Collections.Generic;
using Lanbevel.EpaSwmmReaderLib.Business.Model;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.EpaParser
{
    public static class OptionParser
    {
        public static void Parse(List<string> fields, Options options)
        {
            // A keyword without a value has nothing to store, and this check keeps fields[1] in
            // range.
            if (fields.Count < 2) return;

            var value = fields[1];

            switch (fields[0])
            {
                // Hydraulics options
                case "FLOW_UNITS":
                    // Flow units are kept as the raw string, as are the force main equation, the
                    // tolerances, the sweep bounds, the step values, damping, the normal flow
                    // limit and the temporary directory.
                    options.FlowUnits = value;
                    break;
                case "INFILTRATION":
                    // An unrecognised method gets the converter's default, Horton here and
                    // kinematic wave for routing.
                    options.InfiltrationMethod = OptionsStringConverter.ToInfiltrationMethod(value);
                    break;
                case "FLOW_ROUTING":
                    options.FlowRoutingMethod = OptionsStringConverter.ToFlowRoutingMethod(value);
                    break;
                case "LINK_OFFSETS":
                    options.LinkOffsets = OptionsStringConverter.ToLinkOffsets(value);
                    break;
                case "FORCE_MAIN_EQUATION":
                    options.ForceMainEquation = value;
                    break;
                case "IGNORE_RAINFALL":
                    // IsYes ignores case and treats anything except YES, including NO and a
                    // misspelling, as false.
                    options.IgnoreRainfall = OptionsStringConverter.IsYes(value);
                    break;
                case "IGNORE_SNOWMELT":
                    options.IgnoreSnowMelt =  OptionsStringConverter.IsYes(value);
                    break;
                case "IGNORE_GROUNDWATER":
                    options.IgnoreGroundwater =  OptionsStringConverter.IsYes(value);
                    break;
                case "IGNORE_RDII":
                    options.IgnoreRdii =  OptionsStringConverter.IsYes(value);
                    break;
                case "IGNORE_ROUTING":
                    options.IgnoreRouting =  OptionsStringConverter.IsYes(value);
                    break;
                case "IGNORE_QUALITY":
                    options.IgnoreQuality =  OptionsStringConverter.IsYes(value);
                    break;
                case "ALLOW_PONDING":
                    options.AllowPonding =  OptionsStringConverter.IsYes(value);
                    break;
                case "SKIP_STEADY_STATE":
                    options.SkipSteadyState =  OptionsStringConverter.IsYes(value);
                    break;
                case "SYS_FLOW_TOL":
                    options.SysFlowTol = value;
                    break;
                case "LAT_FLOW_TOL":
                    options.LatFlowTol = value;
                    break;

                // TIME Options
                case "START_DATE":
                    // HasStart records that a start date was given. The matching time keyword sets
                    // no flag, so a time alone leaves HasStart false.
                    options.HasStart = true;
                    options.StartDate = Converters.ToDate(value);
                    break;
                case "START_TIME":
                    options.StartTime = Converters.ToTime(value);
                    break;
                case "END_DATE":
                    options.HasEnd = true;
                    options.EndDate = Converters.ToDate(value);
                    break;
                case "END_TIME":
                    options.EndTime = Converters.ToTime(value);
                    break;
                // Only the report start has a flag; no report end keyword is handled here.
                case "REPORT_START_DATE":
                    options.HasReportStart = true;
                    options.ReportStartDate = Converters.ToDate(value);
                    break;
                case "REPORT_START_TIME":
                    options.ReportStartTime = Converters.ToTime(value);
                    break;
                case "SWEEP_START":
                    options.SweepStart = value;
                    break;
                case "SWEEP_END":
                    options.SweepEnd = value;
                    break;
                case "DRY_DAYS":
                    options.DryDays = LineParserHelper.ToInt32(value);
                    break;
                case "REPORT_STEP":
                    options.ReportStep = value;
                    break;
                case "WET_STEP":
                    options.WetStep = value;
                    break;
                case "DRY_STEP":
                    options.DryStep = value;
                    break;
                case "ROUTING_STEP":
                    options.RoutingStep = value;
                    break;
                case "LENGTHENING_STEP":
                    options.LengtheningStep = LineParserHelper.ToInt32(value);
                    break;
                case "VARIABLE_STEP":
                    options.VariableStep = value;
                    break;
                case "MINIMUM_STEP":
                    options.MinimumStep = LineParserHelper.ToDouble(value);
                    break;
                case "INERTIAL_DAMPING":
                    options.InertialDamping = value;
                    break;
                case "NORMAL_FLOW_LIMITED":
                    options.NormalFlowLimited = value;
                    break;
                case "MIN_SURFAREA":
                    options.MinSurfArea = LineParserHelper.ToDouble(value);
                    break;
                case "MIN_SLOPE":
                    options.MinSlope = LineParserHelper.ToDouble(value);
                    break;
                case "MAX_TRIALS":
                    options.MaxTrials = LineParserHelper.ToDouble(value);
                    break;
                case "HEAD_TOLERANCE":
                    options.HeadTolerance = LineParserHelper.ToDouble(value);
                    break;
                case "THREADS":
                    options.Threads = LineParserHelper.ToInt32(value);
                    break;
                case "TEMPDIR":
                    options.TempDir = value;
                    break;
            }
        }
    }
}
