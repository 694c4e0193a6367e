/*
 * Holds two name format strings, item and ensemble, with the selection flag inherited from
 * SelectableBase.
 */
using ObdeTo.StormGenerator.Business.Infrastructure;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models
{
    public class CustomNameFormats : SelectableBase
    {
        public string ItemNameFormat { get; set; }
        public string EnsembleNameFormat { get; set; }
    }
}
