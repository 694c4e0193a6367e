/*
 * Base type that gives derived model objects, such as curves, a settable name.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Common
{
	public class NamedObject
	{
		public string Name { get; set; }
    }
}
