/*
 * Twelve values, one per month, in a fixed zero-based array.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
	public class ValueByMonth
	{
		public double[] Values { get; } = new double[12];
	}
}
