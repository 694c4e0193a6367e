/*
 * Plain data for one pollutant, stored in GlobalData by Name; its properties have no checks and
 * start at type defaults.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public class Pollutant
	{
		public string Name { get; set; }

		public string Units { get; set; }

		public double Crain { get; set; }

		public double Cgw { get; set; }

		public double Cii { get; set; }

		public double Kdecay { get; set; }

		public bool Sflag { get; set; }

		public string CoPoll { get; set; }

		public double CoFract { get; set; }

		public double Cdwf { get; set; }

		public double Cinit { get; set; }
	}
}
