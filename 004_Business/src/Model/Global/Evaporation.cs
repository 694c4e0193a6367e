/*
 * Evaporation setting: a type, plus a constant rate, monthly values or a time series name.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public class Evaporation
    {
        public EvaporationType EvaporationType { get; set; }

        public double ConstantEvaporation { get; set; }

        public ValueByMonth EvaporationByMonth { get; set; }

        public string TimeseriesName { get; set; }
    }
}
