/*
 * An immutable pair of a name and its text; null contents mean no data, and ZipWriter skips such
 * items.
 */
namespace ObdeTo.StormGenerator.Business.Infrastructure.Zip
{
    public class ZipItem
    {
        public ZipItem(string name, string contents)
        {
            Name = name;
            Contents = contents;
        }

        public string Name { get; }
        public string Contents { get; }
    }
}
