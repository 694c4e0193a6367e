/*
 * Stores a replicate unit's distance to the next section and its bed drop. Validate passes only
 * when neither value equals Params.DummyValue within Params.Tolerance.
 */
using isis_to_xpx_lib.Utilities;

namespace isis_to_xpx_lib.IsisUnits
{
    internal class IsisReplicate : IsisGenericNode
    {
        public IsisReplicate(string name, double distanceToNext, double bedDrop)
        {
            DefaultInitialisation(name, distanceToNext);

            Name = name;
            BedDrop = bedDrop;
            Type = IsisNodeType.Replicate;
        }

        public override bool Validate()
        {
            return Funcs.IsReal(DistanceToNextSection) &&
                     Funcs.IsReal(BedDrop);
        }

        public double BedDrop { get; protected set; }

    }
}
