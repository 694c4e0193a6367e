/*
 * A named point with X and Y values.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public class Vertex : Common.NamedObject
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}
