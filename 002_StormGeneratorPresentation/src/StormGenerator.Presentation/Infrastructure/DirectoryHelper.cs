/*
 * Path helpers that classify a path as directory or file and find the user's documents folder.
 */
using System;
using System.IO;

namespace ObdeTo.StormGenerator.Presentation.Infrastructure
{
    public static class DirectoryHelper
    {
        public static bool IsDirectory(string path)
        {
            // Null or empty paths count as directories before any file system call is made.
            if (String.IsNullOrEmpty(path)) return true;

            // A path that does not exist yet is considered a directory
            bool isDirectory = (!Directory.Exists(path) && !File.Exists(path)) || ((File.GetAttributes(path) & FileAttributes.Directory) == FileAttributes.Directory);

            return isDirectory;
        }

        public static string GetMyDocumentsPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }
    }
}
