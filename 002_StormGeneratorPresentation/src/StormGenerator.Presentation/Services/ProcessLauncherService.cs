/*
 * Starts external processes through the shell: a file or URL opens with its associated program,
 * and help opens the URL given at construction.
 */
using System;
using System.Diagnostics;
using ObdeTo.StormGenerator.Business.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.Services.ProcessLauncher
{
    public class ProcessLauncherService : IProcessLauncherService
    {
        private string _helpUrl;
        public ProcessLauncherService(string helpUrl)
        {
            _helpUrl = helpUrl;
        }

        public void Start(string fileName)
        {
            // A null or empty name is ignored, so an unset help URL does nothing.
            if (!String.IsNullOrEmpty(fileName))
            {
                Process.Start(fileName);
            }
        }

        public void OpenNotepad(string fileName)
        {
            Process.Start("notepad.exe", fileName);
        }

        public void OpenNotepad(string text, string caption)
        {
            // Text with no file behind it goes through NotepadUtil instead of a direct process
            // start.
            NotepadUtil.DisplayText(text, caption);
        }

        public void ShowOnlineHelp()
        {
            Start(_helpUrl);
        }
    }
}
