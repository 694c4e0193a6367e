/*
 * Lists the curve forms a spiral can use, including reversed variants prefixed rev. No member
 * carries XmlEnum, so each one serializes exactly as spelled, mixed case included, as in
 * weinerBogen.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Geometry.Spirals.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum SpiralType
    {
        biquadratic,

        bloss,

        clothoid,

        cosine,

        cubic,

        sinusoid,

        revBiquadratic,

        revBloss,

        revCosine,

        revSinusoid,

        sineHalfWave,

        biquadraticParabola,

        cubicParabola,

        japaneseCubic,

        radioid,

        weinerBogen
    }
}
