/*
 * Finds the CSV path to open. It uses the first command-line argument if that is non-empty;
 * otherwise it shows an open-file dialog. An empty string means no file was chosen.
 */
using Microsoft.Win32;

namespace Elvafen.BoxPlot.Lib.Infrastructure
{
    public static class FileNameHelper
    {
        public static string GetFileName(string[] args)
        {
            var fileName = GetFileNameFromArgs(args);

            if (string.IsNullOrEmpty(fileName))
            {
                fileName = PromptForFileName();
            }

            return fileName;
        }

        public static string PromptForFileName()
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = "Comma Separated Values|*.csv|All Files|*.*";
            dlg.DefaultExt = "*.csv";

            var result = dlg.ShowDialog();
            // ShowDialog returns a nullable bool; only true means a file was picked.
            if (result == true)
                return dlg.FileName;
            else
                return "";
        }

        private static string GetFileNameFromArgs(string[] args)
        {
            try
            {
                // A null or empty args array throws here, and the exception is turned into "".
                return args[0];
            }
            catch
            {
                return "";
            }
        }
    }
}
