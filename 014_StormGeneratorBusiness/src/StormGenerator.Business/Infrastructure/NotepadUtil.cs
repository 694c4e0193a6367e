/*
 * Writes the text to caption.txt in the temp folder, replacing any file of that name, then opens
 * it in notepad.exe without waiting.
 */
using System.Diagnostics;
using System.IO;

namespace ObdeTo.StormGenerator.Business.Infrastructure
{
    public static class NotepadUtil
    {
        public static void DisplayText(string text, string caption)
        {
            var fileName = Path.Combine(Path.GetTempPath(), caption + ".txt");
            File.WriteAllText(fileName, text);
            Process.Start("notepad.exe", "\"" + fileName + "\"");
        }
    }
}
