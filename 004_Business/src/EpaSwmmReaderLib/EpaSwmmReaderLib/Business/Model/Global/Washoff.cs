/*
 * Washoff settings for one landuse and pollutant pair, with an id built from both names.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
	public class Washoff
    {
	    public string Id => Landuse + Pollutant;

	    public string Landuse { get; set; }

	    public string Pollutant { get; set; }

	    public WashoffFunctionType FuncType { get; set; }

	    public int WashTypeXp
	    {
		    get
		    {
			    // Maps the function type to an integer code: Exp gives 0, Rc gives 1, Emc gives 3,
			    // and any other value also gives 0.
			    switch(FuncType)
			    {
				    case WashoffFunctionType.Exp:
						return 0;
				    case WashoffFunctionType.Rc:
						return 1;
				    case WashoffFunctionType.Emc:
						return 3;
						default:
						return 0;
			    }
		    }
	    }

	    public double C1 { get; set; }

	    public double C2 { get; set; }

	    public double SweepRmvl { get; set; }

	    public double BmpRmvl { get; set; }
    }
}
