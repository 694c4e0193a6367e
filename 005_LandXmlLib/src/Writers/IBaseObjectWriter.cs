/*
 * Internal contract for objects that output their data through one parameterless Write call.
 */
namespace LandXmlLib.Writers;

internal interface IBaseObjectWriter
{
    void Write();
}
