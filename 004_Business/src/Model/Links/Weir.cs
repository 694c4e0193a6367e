/*
 * Link record for a weir: its type, crest height, discharge coefficients, gate, end contractions,
 * width and road surface.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Links
{
    public class Weir : LinkObject
    {
        public WeirType WeirType { get; set; }
        public double CrestHt { get; set; }
        public double Cd { get; set; }
        public bool Gated { get; set; }
        public int EC { get; set; }
        public double Cd2 { get; set; }
        /// <summary>
        /// Defaults to true when not set.
        /// </summary>
        public bool Sur { get; set; } = true;
        public double Width { get; set; }
        public WeirRoadwaySufaceType Surface { get; set; }
    }
}
