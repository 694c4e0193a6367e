/*
 * Closes the main window while recording a result code and optional XPX text for code that reads
 * them afterward. A plain close records DoNothing; the two-argument close stores the contents,
 * then the code, then closes the window.
 */
using System.Windows;

namespace ObdeTo.StormGenerator.Presentation.Services.Application
{
    public interface IApplicationService
    {
        int ResultCode { get; }
        string XpxContents { get; }

        void Close();
        void Close(int result, string contents);
    }

    public class ApplicationService : IApplicationService
    {
        private Window _mainWindow;

        public int ResultCode { get; private set; }
        public string XpxContents { get; private set; }

        public ApplicationService(Window mainWindow)
        {
            _mainWindow = mainWindow;
            ResultCode = DialogResultCodes.DoNothing;
        }

        public void Close()
        {
            Close(DialogResultCodes.DoNothing);
        }

        public void Close(int resultCode, string xpxContents)
        {
            // Contents are stored before the window closes, so they are already set by the time
            // closing runs.
            XpxContents = xpxContents;
            Close(resultCode);
        }

        private void Close(int resultCode)
        {
            ResultCode = resultCode;
            _mainWindow.Close();
        }
    }
}
