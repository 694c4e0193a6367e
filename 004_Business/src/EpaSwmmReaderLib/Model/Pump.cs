/*
 * Link record for a pump: its curve name, on/off status and startup and shutoff depths.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public class Pump : LinkObject
    {
        public string PumpCurve { get; set; }
        public bool Status { get; set; }
        public double StartupDepth { get; set; }
        public double ShutoffDepth { get; set; }
    }
}
