/*
 * The land-use percentages that cover one subcatchment, named by Subcat.
 */
using System.Collections.Generic;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments
{
    public class Coverage
    {
        public string Subcat { get; set; }
        public List<CoverageLanduse> LandusePercentages { get; set; } = new List<CoverageLanduse>();
    }
}
