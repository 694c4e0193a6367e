/*
 * Returns the last component of a path, the file name with its extension and no directory.
 */
using System.IO;

namespace ObdeTo.StormGenerator.Business.Infrastructure
{
    public static class FileNameHelper
    {
        public static string ExtractFileName(string path)
        {
            return Path.GetFileName(path);
        }
    }
}
