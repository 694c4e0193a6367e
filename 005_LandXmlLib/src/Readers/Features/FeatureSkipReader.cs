/*
 * Walks a feature using the base no-op ReadAttribute and AssignToParent, so its properties are
 * discarded.
 */
using System.Xml;

namespace LandXmlLib.Readers.Features
{
    class FeatureSkipReader : BaseFeatureReader<object, object>
    {
        public FeatureSkipReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
        {
        }
    }
}
