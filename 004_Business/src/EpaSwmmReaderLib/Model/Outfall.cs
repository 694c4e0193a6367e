/*
 * Outfall node record: elevation, outfall type, the stage, curve or time series that goes with it,
 * a gate flag and a route target.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public class Outfall : Common.NamedObject
    {
        public double Elevation { get; set; }
        public OutfallType OutfallType { get; set; }

        public double Stage { get; set; }
        public string Tcurve { get; set; }
        public string Tseries { get; set; }
        public bool Gated { get; set; }
        public string RouteTo { get; set; }
    }
}
