/*
 * Integer codes recorded when the application closes, saying whether and how to import XPX
 * contents.
 */
namespace ObdeTo.StormGenerator.Presentation.Services.Application
{
    public static class DialogResultCodes
    {
        public const int DoNothing = 0;
        public const int ImportXpxWithReplace = 1;
        public const int ImportXpxWithAppend = 2;
    }
}
