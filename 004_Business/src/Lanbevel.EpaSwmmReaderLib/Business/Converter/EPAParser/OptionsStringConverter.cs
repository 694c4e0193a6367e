/*
 * Maps option value strings to booleans and enums by upper-casing them and comparing them to fixed
 * keywords. Null, empty or unrecognised text falls back to a default.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.EpaParser
{
    public static class OptionsStringConverter
    {
        /// <summary>
        /// Null gives false through the null-conditional call, and "yes" and "Yes" both give true.
        /// </summary>
        public static bool IsYes(string value)
        {
            if (value?.ToUpper() == "YES")
            {
                return true;
            }
            return false;
        }
        public static bool IsOn(string value)
        {
            if (value?.ToUpper() == "ON")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only ELEVATION, in any case, selects Elevation; anything else, including an empty value,
        /// gives Depth.
        /// </summary>
        public static LinkOffsets ToLinkOffsets(string value)
        {
            var res = LinkOffsets.Depth;
            if (!string.IsNullOrEmpty(value) && value.ToUpper() == "ELEVATION")
                res = LinkOffsets.Elevation;
            return res;
        }

        /// <summary>
        /// DW and DYNWAVE both map to Dynwave. Any other text, for example KINWAVE, stays
        /// KinematicWave.
        /// </summary>
        public static FlowRoutingMethod ToFlowRoutingMethod(string value)
        {
            var res = FlowRoutingMethod.KinematicWave;

            if (!string.IsNullOrEmpty(value))
            {
                var val = value.ToUpper();
                if (val == "STEADY")
                    res = FlowRoutingMethod.SteadyState;
                else if ((val == "DYNWAVE") || (val == "DW"))
                    res = FlowRoutingMethod.Dynwave;
            }

            return res;
        }

        /// <summary>
        /// Horton is returned for empty input and for any name other than the four listed, such as
        /// HORTON itself.
        /// </summary>
        public static InfiltrationMethod ToInfiltrationMethod(string value)
        {
            var res = InfiltrationMethod.Horton;

            if (!string.IsNullOrEmpty(value))
            {
                var val = value.ToUpper();
                if (val == "CURVE_NUMBER")
                    res = InfiltrationMethod.CurveNumber;
                else if (val == "MODIFIED_HORTON")
                    res = InfiltrationMethod.ModifiedHorton;
                else if (val == "GREEN_AMPT")
                    res = InfiltrationMethod.GreenAmpt;
                else if (val == "MODIFIED_GREEN_AMPT")
                    res = InfiltrationMethod.ModifiedGreenAmpt;
            }

            return res;
        }
    }
}
