/*
 * A name that carries the inherited selection flag.
 */
namespace ObdeTo.StormGenerator.Business.Infrastructure
{
    public class SelectableName : SelectableBase
    {
        public string Name { get; set; }
    }
}
