/*
 * Outcome codes of an IsisToSwmm conversion: Success, or which input or output failed, such as the
 * dat file, node coordinates, the XPX file or the node and link shapefiles.
 */
namespace isis_to_xpx_lib.Converter
{
    public enum IsisToSwmmResult
    {
        Success,
        DatFileNotFound,
        DatFileUnknownError,
        DatUnitInvalid,
        NodeCoordinatesNotFound,
        XpxFileUnknownError,
        ShapefileNodesFileNotFound,
        ShapefileNodesDuplicateNodeFound,
        ShapefileNodesUnknownError,
        ShapefileLinksFileNotFound,
        ShapefileLinksUnknownError
    }
}
