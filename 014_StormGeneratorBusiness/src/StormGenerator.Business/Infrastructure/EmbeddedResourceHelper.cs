/*
 * Reads a text resource embedded in the assembly that holds this helper, found by its full
 * manifest name, and returns all of it as one string.
 */
using System.IO;
using System.Reflection;

namespace ObdeTo.StormGenerator.Business.Infrastructure
{
    public static class EmbeddedResourceHelper
    {
        public static string LoadAsString(string manifestResourceName)
        {
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(manifestResourceName))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
