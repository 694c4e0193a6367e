/*
 * Builds paths for new project files from a prefix, the local date and time to the second, and a
 * double extension, placed in the given folder or in My Documents when it is unset or missing.
 */
using System;
using System.IO;
using ObdeTo.StormGenerator.Presentation.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.Services.ProjectController
{
    public static class ProjectFileNameGenerator
    {
        public static string GetNewArrProjectFileName(string containingFolderPath) => GenerateFileName(containingFolderPath, "StormGenerator_", ".arr.zip");

        public static string GetNewArrSpatialProjectFileName(string containingFolderPath) => GenerateFileName(containingFolderPath, "StormGeneratorSpatial_", ".localarr.zip");

        /// <summary>
        /// The location text becomes the prefix, followed by an underscore.
        /// </summary>
        public static string GetNewArrProjectFileName(string containingFolderPath, string location) => GenerateFileName(containingFolderPath, location + "_", ".arr.zip");

        private static string GenerateFileName(string containingFolderPath, string prefix, string extension)
        {
            string directoryPath = GetDirectoryPath(containingFolderPath);
            DateTime now = DateTime.Now;
            // Fields are zero-padded: hour 9, minute 5, second 2 become 09.05.02 after the
            // year-month-day part; two names made within the same second are identical.
            string filename = String.Format("{0}{1:0000}-{2:00}-{3:00}_{4:00}.{5:00}.{6:00}{7}", prefix, now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, extension);
            return Path.Combine(directoryPath, filename);
        }

        private static string GetDirectoryPath(string containingFolderPath)
        {
            string directoryPath = containingFolderPath;
            // A path that names a file also fails Directory.Exists and falls back to My Documents.
            if (string.IsNullOrEmpty(directoryPath) || !Directory.Exists(directoryPath))
            {
                directoryPath = DirectoryHelper.GetMyDocumentsPath();
            }
            return directoryPath;
        }
    }
}
