/*
 * Replaces a path's extension; for example, "a\b.csv" with "xpx" gives "a\b.xpx".
 */
using System.IO;

namespace Lanbevel.NOAA14ReaderLib.Presentation.Infrastructure
{
    public static class FileNameHelper
    {
        public static string GetFileNameWithNewExtension(string originalFileName, string newExtension)
        {
            return Path.ChangeExtension(originalFileName, newExtension);
        }
    }
}
