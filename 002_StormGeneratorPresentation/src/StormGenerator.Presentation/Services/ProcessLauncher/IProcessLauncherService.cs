/*
 * Launches files, Notepad with a file or text, and online help.
 */
namespace ObdeTo.StormGenerator.Presentation.Services.ProcessLauncher
{
    public interface IProcessLauncherService
    {
        void Start(string fileName);
        void OpenNotepad(string fileName);
        void OpenNotepad(string text, string caption);
        void ShowOnlineHelp();
    }
}
