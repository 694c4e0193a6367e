/*
 * Maps an Author element made only of attributes: creator, contact details, company details and a
 * timestamp.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Application
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]

    public class Author
    {

        [XmlAttribute(AttributeName = "createdBy")]
        public string CreatedBy { get; set; }

        [XmlAttribute(AttributeName = "createdByEmail")]
        public string CreatedByEmail { get; set; }

        [XmlAttribute(AttributeName = "company")]
        public string Company { get; set; }

        [XmlAttribute(AttributeName = "companyURL")]
        public string CompanyURL { get; set; }

        /// <summary>
        /// Without a DataType this uses xs:dateTime, which keeps the time of day. As a value type
        /// it is always written, as DateTime.MinValue if never set.
        /// </summary>
        [XmlAttribute(AttributeName = "timeStamp")]
        public System.DateTime TimeStamp { get; set; }
    }
}
