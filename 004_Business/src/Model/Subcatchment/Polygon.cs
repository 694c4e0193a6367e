/*
 * A named polygon as an ordered list of System.Windows points. The list can be added to but not
 * replaced.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;
using System.Collections.Generic;
using System.Windows;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments
{
    public class Polygon :NamedObject
    {
        public List<Point> Points { get; private set; } = new List<Point>();
       
    }
}
