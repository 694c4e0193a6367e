/*
 * Link record for an orifice: its type, offset, discharge coefficient, flap flag and rate.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Links
{
    public class Orifice : LinkObject
    {
        public OrificeType OrificeType { get; set; }
        public double Offset { get; set; }
        public double Cd { get; set; }
        public bool Flap { get; set; }
        public double Orate { get; set; }
    }
}
