/*
 * One point of the named polygon it belongs to.
 */
using System.Windows;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments
{
    public class PolygonPoint : Common.NamedObject
    {
       public Point Point { get; set; }
    }
}
