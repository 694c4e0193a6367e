/*
 * Horton infiltration values for a named subcatchment: maximum and minimum rate, decay, dry time
 * and maximum infiltration.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments
{
    public class InfiltrationHorton : Common.NamedObject
    {
        public double MaxRate { get; set; }
        public double MinRate { get; set; }
        public double Decay { get; set; }
        public double DryTime { get; set; }
        public double MaxInf { get; set; }
    }
}
