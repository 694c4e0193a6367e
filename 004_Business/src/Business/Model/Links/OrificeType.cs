/*
 * Orifice kinds, with Invalid as the zero default value.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Links
{
    public enum OrificeType
    {
        Invalid = 0,
        Side ,
        Bottom
        
    }
}
