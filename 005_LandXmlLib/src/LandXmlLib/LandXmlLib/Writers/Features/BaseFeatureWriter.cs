/*
 * Base for writers that each emit one Feature element. Write opens <Feature name=...>, lets the
 * subclass add Property children and nested features through InnerWrite, then closes the element.
 * Nested features go through LandXmlFeatureWriter, which picks another subclass by name, so a tree
 * of objects becomes nested Feature elements on the same XmlWriter.
 */
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal abstract class BaseFeatureWriter<T> : IBaseObjectWriter where T : class
    {
        protected XmlWriter Writer { get; }
        protected T XmlPoco { get; }
        private readonly string _featureName;
        protected BaseFeatureWriter(XmlWriter writer, string featureName, object xmlPoco)
        {
            Writer = writer;
            _featureName = featureName;
            // The as cast yields null rather than throwing when the object is not a T.
            XmlPoco = xmlPoco as T;
        }
        protected void WriteProperty(string name, string value)
        {
            Writer.WriteStartElement("Property");
            Writer.WriteAttributeString("label", name);
            Writer.WriteAttributeString("value", value);
            Writer.WriteEndElement();
        }
        public void Write()
        {
            
            // When a subclass reports no children, the Feature element is skipped entirely rather
            // than written empty.
            if (CheckChildCount)
            {
                Writer.WriteStartElement("Feature");
                Writer.WriteAttributeString("name", _featureName);

                InnerWrite();

                Writer.WriteEndElement();
            }
        }
        protected abstract void InnerWrite();

        protected virtual bool CheckChildCount => true;
        protected void WriteFeature(string featureName, object obj) => new LandXmlFeatureWriter(Writer, featureName, obj).Write();
        protected void WriteFeatures<TObj>(string featureName, TObj[] objs)
        {
            // A null array writes nothing; each element becomes its own nested Feature under the
            // same name, in array order.
            if (objs is null) return;
            foreach (var p in objs)
            {
                WriteFeature(featureName, p);
            }
        }
    }
}
