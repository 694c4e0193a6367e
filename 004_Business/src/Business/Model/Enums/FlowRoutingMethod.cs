/*
 * Flow routing choices, with Invalid as the zero default value.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public enum FlowRoutingMethod
    {
        Invalid = 0,
        SteadyState = 1,
        KinematicWave = 2,
        Dynwave = 3,
    }
}
