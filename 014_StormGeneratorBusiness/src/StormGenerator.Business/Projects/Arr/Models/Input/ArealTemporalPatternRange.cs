/*
 * Ranges CA100 to CA40000 in ascending order, with Invalid as 0 and TooLargeForArf last.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    public enum ArealTemporalPatternRange
    {
        Invalid,
        CA100,
        CA200,
        CA500,
        CA1000,
        CA2500,
        CA5000,
        CA10000,
        CA20000,
        CA40000,
        TooLargeForArf
    }
}
