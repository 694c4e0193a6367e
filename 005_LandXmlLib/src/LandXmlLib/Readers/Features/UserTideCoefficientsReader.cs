/*
 * Reads one UserTideCoefficients element, a time plus seven coefficients A1 to A7. It builds a
 * UserTideCoefficients object and stores it as the item of the parent Outfall.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

/*
 <UserTideCoefficients time="0.024" A1="0.00400" A2="0.0900" A3="0.0700" A4="0.0500" A5="0.0500" A6="0.00400" A7="0.00300"/>
 <UserTideCoefficients time="530.999" A1="-0.130" A2="-0.150" A3="-0.0300" A4="0.140" A5="0.0800" A6="-0.0600" A7="-0.0400"/>
 <UserTideCoefficients time="1062.001" A1="-0.130" A2="-0.120" A3="-0.0300" A4="0.130" A5="0.150" A6="-0.0540" A7="-0.0500"/>
 */
internal class UserTideCoefficientsReader : BaseFeatureReader<UserTideCoefficients, Outfall>
{
    internal UserTideCoefficientsReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            // time and A1 to A7 all parse with the invariant culture. In the sample, time
            // "530.999" reads as 530.999 and A2 "-0.150" as -0.15, and non-numeric text throws
            // FormatException.
            case "time":
                XmlPoco.Time = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            // The coefficient names are matched exactly and case-sensitively, so "a1" would fall
            // through and be ignored.
            case "A1":
                XmlPoco.A1 = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "A2":
                XmlPoco.A2 = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "A3":
                XmlPoco.A3 = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "A4":
                XmlPoco.A4 = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "A5":
                XmlPoco.A5 = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "A6":
                XmlPoco.A6 = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "A7":
                XmlPoco.A7 = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
        }
    }

    /// <summary>
    /// Sets the Outfall's Item, the same slot used by the other outfall-condition readers.
    /// </summary>
    protected internal override void AssignToParent() => 
        ParentPoco.Item = XmlPoco;
}
