/*
 * One land use and its percentage within a coverage.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments
{
    public class CoverageLanduse
    {
        public string LanduseName { get; set; }
        public double Percent { get; set; }
    }
}
