/*
 * Subarea values for one subcatchment: roughness, depression storage, zero-storage percent and
 * internal routing target and share.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments
{
    public class Subarea
    {
        public string Subcat { get; set; }
        public double Nimp { get; set; }
        public double Nperv { get; set; }
        public double Simp { get; set; }
        public double Sperv { get; set; }
        public double PercentZero { get; set; }
        public SubareaRouteTo RouteTo { get; set; }
        public double PercentRouted { get; set; }
    }
}
