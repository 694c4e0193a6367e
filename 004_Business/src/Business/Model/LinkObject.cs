/*
 * Base for links, adding end-node names and an uppercase FROM/TO key; e.g. nodes 'j1' and 'J2'
 * give Key 'FROM:J1 TO:J2', and both nodes must be non-null to read it.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public class LinkObject : NamedObject
    {
        public string FromNode { get; set; }

        public string ToNode { get; set; }

        public string XpName { get; set; }
        public int Gno { get; set; }

        // Key uses the format FROM:@from_node_name TO:@to_node_name.
        public string Key
        {
            get
            {
                return "FROM:" + FromNode.ToUpper() + " TO:" + ToNode.ToUpper();
            }
            
        }
    }
}
