/*
 * Describes a link between two nodes that may bundle several links, with LinkTypeCode giving 138
 * when IsMultilink is set and 136 otherwise.
 */
using System.Collections.Generic;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public class LinkDeclaration : LinkObject
    {
        public List<LinkObject> AssociatedLinks { get; }  = new List<LinkObject>();

        public bool IsMultilink{ get; set; }

        public int LinkTypeCode
        {
            get
            {
                if (!this.IsMultilink)
                {
                    return 136;
                }
                return 138;
            }
        }
    }
}
