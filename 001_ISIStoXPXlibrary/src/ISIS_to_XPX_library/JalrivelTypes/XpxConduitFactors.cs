/*
 * Collects the optional friction and loss settings of one XPX link, which
 * XpxLinkAbstract.XPXString_GeneralData writes out. A fresh instance turns both options off and
 * uses a roughness factor of 1. Each setter switches its option on, and no method here turns an
 * option back off.
 */
namespace isis_to_xpx_lib.JalrivelTypes
{
    public class XpxConduitFactors
    {
        public XpxConduitFactors()
        {
            UseDepthVaryingFriction = false;
            UseEntranceExitLoss = false;
            // No member here changes LossEquation, so it is always written as 0.
            LossEquation = 0;
            EntranceLossCoefficient = 0;
            ExitLossCoefficient = 0;
            DepthAtWhichRoughnessChanges = 0;
            LowFlowRoughnessFactor = 1;
        }

        public void SetDepthVaryingFriction(double factor, double depth)
        {
            UseDepthVaryingFriction = true;
            LowFlowRoughnessFactor = factor;
            DepthAtWhichRoughnessChanges = depth;
        }
        /// <summary>
        /// Entrance and exit share one flag, so setting only one of them still writes the other
        /// coefficient, left at 0.
        /// </summary>
        public void SetEntranceLoss(double loss)
        {
            UseEntranceExitLoss = true;
            EntranceLossCoefficient = loss;
        }
        public void SetExitLoss(double loss)
        {
            UseEntranceExitLoss = true;
            ExitLossCoefficient = loss;
        }

        #region accessors
        public bool UseDepthVaryingFriction { get; private set; }

        public double LowFlowRoughnessFactor { get; private set; }

        public double DepthAtWhichRoughnessChanges { get; private set; }

        public bool UseEntranceExitLoss { get; private set; }

        public int LossEquation { get; private set; }

        public double EntranceLossCoefficient { get; private set; }

        public double ExitLossCoefficient { get; private set; }
        #endregion
    }
}
