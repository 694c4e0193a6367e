/*
 * Snowpack parameters for one named pack and one surface type: melt coefficients, base
 * temperature, water fractions, depths, plowing fractions and a target subcatchment.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments
{
    public class Snowpack
    {
        public string Name { get; set; }
        public SnowPackType SnowPackType { get; set; }
        public double Cmin { get; set; }
        public double Cmax { get; set; }
        public double Tbase { get; set; }
        public double FWF { get; set; }
        public double SD0 { get; set; }
        public double FW0 { get; set; }
        public double SNN0 { get; set; }
        public double SD100 { get; set; }
        public double Dplow { get; set; }
        public double Fout { get; set; }
        public double Fimp { get; set; }
        public double Fperv { get; set; }
        public double Fimelt { get; set; }
        public double Fsub { get; set; }
        public string Scatch { get; set; }
    }
}
