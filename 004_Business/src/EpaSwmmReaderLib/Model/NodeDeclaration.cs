/*
 * Name, type and X,Y position of one node. NodeTypeCode gives the type as its integer enum value.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public class NodeDeclaration : NamedObject
    {
        public NodeType NodeType { get; set; }
        public int NodeTypeCode { get { return (int)NodeType; } }
        public double X { get; set; }
        public double Y { get; set; }
    }
}
