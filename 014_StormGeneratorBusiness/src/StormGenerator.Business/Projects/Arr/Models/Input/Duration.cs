/*
 * An immutable pair of a duration in minutes and its display title, used as the row identity in
 * DesignRainfallTable.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    public class Duration
    {
        private readonly int _inMinutes;
        private readonly string _displayName;

        public Duration(int inMinutes, string displayName)
        {
            _inMinutes = inMinutes;
            _displayName = displayName;
        }

        public int InMinutes => _inMinutes;
        public string DisplayName => _displayName;
    }
}
