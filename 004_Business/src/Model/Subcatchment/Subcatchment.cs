/*
 * Subcatchment record: rain gage, outlet, area, imperviousness, width, slope and snowpack name.
 * Gno holds its position among the subcatchments that share its outlet.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments
{
    public class Subcatchment : Common.NamedObject
    {
        public string Rgage { get; set; }
        public string OutID { get; set; }
        public double Area { get; set; }
        public double PercentImpervious { get; set; }
        public double Width { get; set; }
        public double Slope { get; set; }
        public double Clength { get; set; }
        public string Spack { get; set; }
        public int Gno { get; set; }
    }
}
