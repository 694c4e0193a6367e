/*
 * Records a culvert inlet with its upstream label as Name, a downstream label and two loss
 * coefficients set afterwards. Validate always accepts it, and DefaultInitialisation is not
 * called, so levels, distance and coordinate keep type defaults.
 */
using isis_to_xpx_lib.Utilities;

namespace isis_to_xpx_lib.IsisUnits
{
    internal class IsisCulvertInlet : IsisGenericNode
    {
        private readonly string _dsLabel;

        public IsisCulvertInlet(string usLabel, string dsLabel)
        {
            Name = usLabel;
            _dsLabel = dsLabel;
            Type = IsisNodeType.CulvertInlet;
        }

        public override bool Validate()
        {
            return true;
        }

        public string GetDsLabel => _dsLabel;

        public double UnsubmergedInletControlLossCoefficient { get; set; }

        public double SubmergedInletControlLossCoefficient { get; set; }
    }
}
