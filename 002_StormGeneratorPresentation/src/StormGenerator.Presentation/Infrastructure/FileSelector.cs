/*
 * Pairs a file dialog filter with its default extension, and keeps one shared read-only pair for
 * each file kind the dialogs offer.
 */
namespace ObdeTo.StormGenerator.Presentation.Infrastructure
{
    public class FileSelector
    {
        public string Filter { get; }
        public string Extension { get; }

        public FileSelector(string filter, string extension) 
        {
            Filter = filter;
            Extension = extension;
        }
    }

    public static class FileSelectors
    {
        /// <summary>
        /// Each filter alternates display names and patterns separated by pipes and ends with an
        /// all-files entry; the extension repeats the main pattern.
        /// </summary>
        public static FileSelector Txt { get; } = new FileSelector("Text documents|*.txt|All Files|*.*", "*.txt");
        public static FileSelector Csv { get; } = new FileSelector("Comma Separated Values|*.csv|All Files|*.*", "*.csv");
        public static FileSelector Xpx { get; } = new FileSelector("XPX Files|*.xpx|All Files|*.*", "*.xpx");
        /// <summary>
        /// The double extensions match the names ProjectFileNameGenerator gives new ARR (.arr.zip)
        /// and spatial (.localarr.zip) projects.
        /// </summary>
        public static FileSelector StormGeneratorZip { get; } = new FileSelector("Storm Generator Zip File|*.arr.zip|All Files|*.*", "*.arr.zip");
        public static FileSelector StormGeneratorSpatialZip { get; } = new FileSelector("Storm Generator Spatially Varying Zip File|*.localarr.zip|All Files|*.*", "*.localarr.zip");

    }
}
