/*
 * Named curve held as parallel X and Y lists. AddPoints appends further points, so repeated
 * definitions under one name can accumulate into one curve.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;
using System.Collections.Generic;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public class Curve : NamedObject
    {
        public CurveType CurveType { get; set; }

        public List<double> XVals { get; set; } = new List<double>();

        public List<double> YVals { get; set; } = new List<double>();

        public void AddPoints(List<double> xvals, List<double> yvals)
        {
           XVals.AddRange(xvals);
           YVals.AddRange(yvals);
        }
    }
}
