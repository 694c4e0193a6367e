/*
 * Records a culvert outlet with its upstream label as Name, a downstream label and one head loss
 * coefficient. Validate always passes, and DefaultInitialisation is not called, so levels and
 * coordinate keep type defaults.
 */
using isis_to_xpx_lib.Utilities;

namespace isis_to_xpx_lib.IsisUnits
{
    internal class IsisCulvertOutlet : IsisGenericNode
    {

        private readonly string _dsLabel;
        public IsisCulvertOutlet(string usLabel, string dsLabel)
        {
            Name = usLabel;
            _dsLabel = dsLabel;
            Type = IsisNodeType.CulvertOutlet;
        }

        public override bool Validate()
        {
            return true;
        }

        public double OutletHeadLossCoefficient { get; set; }

        public string GetDsLabel => _dsLabel;
    }
}
