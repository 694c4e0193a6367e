/*
 * Plain data for one landuse: its name plus three numeric settings.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public class Landuse
    {
	    public string Name { get; set; }

	    public double SweepInterval { get; set; }

	    public double Availability { get; set; }

	    public double LastSweep { get; set; }
    }
}
