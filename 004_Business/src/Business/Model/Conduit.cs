/*
 * Holds the numeric fields of a conduit, on top of the name and end nodes inherited from
 * LinkObject.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public class Conduit : LinkObject
    {
        public double Length { get; set; }
        public double N { get; set; }
        public double Z1 { get; set; }
        public double Z2 { get; set; }
        public double Q0 { get; set; }
        public double Qmax { get; set; }
    }
}
