using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public class Junction : NamedObject
    {
        // User enter invert but I need the rim junction for JALRIVEL.
        public double Elev { get; set; }
        public double Ymax { get; set; }

        public double Y0 { get; set; }
        public double Ysur { get; set; }
        public double Apond { get; set; }

        /// <summary>
        /// Recomputed on each read. For example, Elev 100.0 and Ymax 2.5 give 102.5.
        /// </summary>
        public double GroundElevation
        {
            get { return Elev + Ymax; }
        }
    }
}
