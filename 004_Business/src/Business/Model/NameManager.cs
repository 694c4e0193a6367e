/*
 * Tracks node and link names in uppercase sets, so every lookup ignores case, and produces conduit
 * names that clash with neither set. The multi-link namer is given the link-name set when it is
 * built and produces names for multi-links from their end nodes.
 */
using System.Collections.Generic;
using Lanbevel.EpaSwmmReaderLib.Business.Converter.EpaParser;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public class NameManager
    {
        private MultiLinkNamer _multiLinkNamer;
        private HashSet<string> _linkNames = new HashSet<string>();
        private HashSet<string> _nodeNames = new HashSet<string>();

        public NameManager()
        {
            _multiLinkNamer = new MultiLinkNamer("Multi_", _linkNames);
        }

        public bool NodeNameExists(string name)
        {
            return _nodeNames.Contains(name.ToUpper());
        }

        public void AddNodeName(string name)
        {
            _nodeNames.Add(name.ToUpper());
        }

        public void AddLinkName(string name)
        {
            _linkNames.Add(name.ToUpper());
        }

        public bool LinkNameExists(string name)
        {
            return _linkNames.Contains(name.ToUpper());
        }

        public string GetMultiLinkName(string fromNode, string toNode)
        {
            return _multiLinkNamer.GetLinkName(fromNode, toNode);
        }

        public string CreateUniqueConduitName(string name)
        {
            int num = 1;
            // Must be unique among links (orifices, weirs, pumps)
            // and among nodes (junction, flwos, ouffalls).
            string outputName = name;

            // Tries the plain name first and then suffixes 1, 2 and so on until a name is free;
            // e.g. 'C1' with 'C1' and 'C1_1' taken returns 'C1_2'. Nothing is added to either set
            // here, so two calls made before the name is registered return the same result.
            while (!LinkNameIsUnique(outputName))
            {
                // Add _1, _2, etc.
                outputName = string.Format("{0}_{1}", name, num);
                num += 1;
            }
            return outputName;
        }

        private bool LinkNameIsUnique(string name)
        {
            if (LinkNameExists(name))
            {
                return false;
            }
            if (NodeNameExists(name))
            {
                return false;
            }
            return true;
        }
    }
}
