/*
 * How link offsets are expressed: Depth is 0, Elevation is 1.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public enum LinkOffsets
    {
        Depth = 0,
        Elevation = 1,
    }
}
