/*
 * Gives the same generated link name to every request for the same from/to node pair, and a new
 * name for each new pair. New names are the base name plus a counter starting at 1; names already
 * in the allocatedLinkNames set are skipped. That set is held by reference and only read, and the
 * counter only grows, so the namer does not repeat its own names.
 */
using System;
using System.Collections.Generic;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.EpaParser
{
    public class MultiLinkNamer
    {
        #region private
        private string _baseName;
        private int _nextPostfix;
        private Dictionary<string, string> _nodeNamesToMultiLinkName;
        private HashSet<string> _allocatedLinkNames;
        #endregion private

        #region ctor
        public MultiLinkNamer(string baseName, HashSet<string> allocatedLinkNames)
        {
            _baseName = baseName;
            _nodeNamesToMultiLinkName = new Dictionary<string, string>();
            _allocatedLinkNames = allocatedLinkNames;
            _nextPostfix = 1;
        }
        #endregion ctor

        #region public
        public string GetLinkName(string fromNode, string toNode)
        {
            // The key includes direction, so A→B and B→A get different link names.
            string key = "FROM: " + fromNode + " TO: " + toNode;
            if (_nodeNamesToMultiLinkName.ContainsKey(key))
            {
                return _nodeNamesToMultiLinkName[key];
            }
            else
            {
                string linkName = GetNewLinkName();
                _nodeNamesToMultiLinkName[key] = linkName;

                return linkName;
            }
        }
        #endregion public

        #region private
        private string GetNewLinkName()
        {
            string linkName = CreateCurrentLinkName();
            // The counter advances on every attempt, including skipped ones: with base "L" and
            // "L1" already allocated, the first call returns "L2" and the next attempt starts at
            // "L3".
            while (_allocatedLinkNames.Contains(linkName))
            {
                linkName = CreateCurrentLinkName();
            }
            return linkName;
        }

        private string CreateCurrentLinkName()
        {
            string postname = string.Format("{0}{1}", _baseName, _nextPostfix);
            ++_nextPostfix;
            return postname;
        }
        #endregion private
    }
}
