/*
 * Shared base for XPX links. It holds the link's names, end inverts, midpoint, roughness, length
 * and friction factors, and turns them into XPX text lines. A subclass constructor sets Nklass and
 * Type and calls Initialise, which also creates the Factors object that the setters and
 * XPXString_GeneralData depend on; calling either before Initialise fails on a null Factors.
 * XPXString_LINK gives the connectivity line, and each subclass's XPXString_DATA adds its shape
 * lines to the general ones.
 */
using System.Collections.Generic;
using isis_to_xpx_lib.Utilities;

namespace isis_to_xpx_lib.JalrivelTypes
{
    internal abstract class XpxLinkAbstract
    {
        protected string LinkName;
        protected string UsNodeName;
        protected string DsNodeName;
        protected int Nklass;
        protected double DsInvertElevation;
        protected double UsInvertElevation;
        protected Coord Midpoint;

        protected double Roughness;
        protected double Length;

        protected XpxConduitFactors Factors;

        public abstract List<string> XPXString_DATA();

        protected void Initialise(string usNodeName, string dsNodeName, Coord midPoint, double roughness, double length, double dsInvert, double usInvert)
        {
            // The link name is "L_" plus the last eight characters of the upstream node name. For
            // example, "RIVER_SEC_0123" gives "L_SEC_0123", and names of eight characters or fewer
            // are used whole.
            LinkName = "L_" + (usNodeName.Substring(System.Math.Max(0, usNodeName.Length - 8)));
            UsNodeName = usNodeName;
            DsNodeName = dsNodeName;
            Midpoint = midPoint;
            Roughness = roughness;
            Length = length;
            DsInvertElevation = dsInvert;
            UsInvertElevation = usInvert;
            Factors = new XpxConduitFactors();
        }

        public void SetEntranceLoss(double lossCoeficient)
        {
            Factors.SetEntranceLoss(lossCoeficient);
        }

        public void SetExitLoss(double lossCoeficient)
        {
            Factors.SetExitLoss(lossCoeficient);
        }

        /// <summary>
        /// Parameters arrive as depth then factor, but Factors.SetDepthVaryingFriction takes factor
        /// then depth, so this call swaps them.
        /// </summary>
        public void SetDepthVaryingFriction(double depthOfChange, double frictionFactor)
        {
            Factors.SetDepthVaryingFriction(frictionFactor, depthOfChange);
        }

        public string XPXString_LINK()
        {
            return "LINK 136 \"" + LinkName + "\" \"" + UsNodeName + "\" \"" + DsNodeName + "\" ";
        }

        /// <summary>
        /// Invariant formatting keeps '.' as the decimal separator whatever the current culture.
        /// The eight base lines are always written. Depth-varying roughness adds RDEP and RRAT, and
        /// the loss option adds LOSSTYPE, PLC and GEOFF.
        /// </summary>
        protected List<string> XPXString_GeneralData()
        {
            var retLines = new List<string>
            {
                System.FormattableString.Invariant($"DATA LINK_LABEL_CENTERY \"{LinkName}\" 0 1 {Midpoint.Y} "),
                System.FormattableString.Invariant($"DATA LINK_LABEL_CENTERX \"{LinkName}\" 0 1 {Midpoint.X} "),
                System.FormattableString.Invariant($"DATA NKLASS \"{LinkName}\" 0 1 {Nklass} "),
                System.FormattableString.Invariant($"DATA LEN \"{LinkName}\" 0 1 {Length} "),
                System.FormattableString.Invariant($"DATA ZP2 \"{LinkName}\" 0 1 {DsInvertElevation} "),
                System.FormattableString.Invariant($"DATA ZP1 \"{LinkName}\" 0 1 {UsInvertElevation} "),
                "DATA LOCMODE \"" + LinkName + "\" 0 1 \"1\" ",
                System.FormattableString.Invariant($"DATA ROUGH \"{LinkName}\" 0 1 {Roughness} ")
            };
            //.............................DEPTH FACTOR
            if (Factors.UseDepthVaryingFriction)
            {
                retLines.Add(System.FormattableString.Invariant($"DATA RDEP \"{LinkName}\" 0 1 {Factors.DepthAtWhichRoughnessChanges} "));
                retLines.Add(System.FormattableString.Invariant($"DATA RRAT \"{LinkName}\" 0 1 {Factors.LowFlowRoughnessFactor} "));
            }
            //....................ENTRANCE & EXIT LOSSES
            if (Factors.UseEntranceExitLoss)
            {
                retLines.Add($"DATA LOSSTYPE \"{LinkName}\" 0 1 {Factors.LossEquation} ");
                retLines.Add(System.FormattableString.Invariant($"DATA PLC \"{LinkName}\" 0 1 {Factors.EntranceLossCoefficient} "));
                retLines.Add(System.FormattableString.Invariant($"DATA GEOFF \"{LinkName}\" 0 1 {Factors.ExitLossCoefficient} "));
            }
            return retLines;
        }

        public XpxLinkType Type { get; protected set; }
    }
}
