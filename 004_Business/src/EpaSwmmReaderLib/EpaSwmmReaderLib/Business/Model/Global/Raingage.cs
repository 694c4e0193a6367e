using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    /// <summary>
    /// Stored in GlobalData.RaingagesByName by Name, compared case-insensitively.
    /// </summary>
    public class Raingage
    {
		public string Name { get; set; }

        public RaingageForm Form { get; set; } 

		public Time Intvl { get; set; }

		/// <summary>
		/// Defaults to 1 rather than 0 when never assigned.
		/// </summary>
		public double Scf { get; set; } = 1;

		public RaingageDataFormat Format { get; set; }


		public string Tseries { get; set; }

		public string Fname { get; set; }

		public string Sta { get; set; }

		/// <summary>
		/// The units of rainfall  -  - either IN for inches 
		/// MM for millimeters
		/// </summary>
		public string Units { get; set; }
	}
}
