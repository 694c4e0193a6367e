/*
 * Records a named point's X and Y position together with its node type code.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public class Coordinate : NamedObject
    {
        public double X { get; set; }
        public double Y { get; set; }
        public NodeType NodeTypeCode { get; set; }
    }
}
