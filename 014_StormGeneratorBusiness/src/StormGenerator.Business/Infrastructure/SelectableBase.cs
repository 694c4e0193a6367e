/*
 * Gives derived items a settable selection flag, false until set.
 */
namespace ObdeTo.StormGenerator.Business.Infrastructure
{
    public class SelectableBase
    {
        public bool IsSelected { get; set; }
    }
}
