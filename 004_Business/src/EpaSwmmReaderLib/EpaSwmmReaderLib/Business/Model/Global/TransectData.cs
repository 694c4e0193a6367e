using System.Collections.Generic;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public class TransectNC
    {
	    public double Nleft { get; set; }
		
		public double Nright { get; set; }

        public double Nchanl { get; set; }
    }
    
	public class TransectX1
	{
        public string Name { get; set; }
		
		public int Nsta { get; set; }

		public double Xleft { get; set; }

        public double Xright { get; set; }
		
		public double Lfactor { get; set; }
		
		public double Wfactor { get; set; }
		
		public double Eoffset { get; set; }
	}

    public class TransectGREntry
    {
	    public double Elev { get; set; }
	    public double Station { get; set; }
    }

	public class Transect
	{
        /// <summary>
        /// NC properties for this Transect.
        /// Note: Some Transects only contain NC data without an associated X1 definition.
        /// These are referenced by triple link geometries that use Cross-Section Shapes 7 through 10.
        /// </summary>
	    public TransectNC NC { get; set; }

	    /// <summary>
	    /// The X1 name is the key in GlobalData.TransectsByName; a transect holding only NC data
	    /// has no X1 and cannot go through GlobalData.Add.
	    /// </summary>
	    public TransectX1 X1 { get; set; }

		public List<TransectGREntry> GREntries { get; set; } = new List<TransectGREntry>();
    }
}
