/*
 * Immutable pair of a name and a date string.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
	public struct NameDateKey
	{
		public readonly string Name;
		public readonly string Date;

		public NameDateKey(string name, string date)
		{
			Name = name;
			Date = date;
		}
	}
}
