/*
 * Named record of a link's entry, exit and average loss values, flap flag and seepage.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Links
{
    public class Loss :Common.NamedObject
    {
        public double Kentry { get; set; }
        public double Kexit { get; set; }
        public double Kavg { get; set; }
        public bool Flap { get; set; }
        public double Seepage { get; set; }
    }
}
