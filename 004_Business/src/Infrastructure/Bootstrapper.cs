using System.Windows;
using Lanbevel.EpaSwmmReaderLib.Presentation.Infrastructure;
using Lanbevel.EpaSwmmReaderLib.Presentation.Views;

namespace Lanbevel.EpaSwmmReaderLib
{
    public class Bootstrapper
    {
        /// <summary>
        /// Any argument at all selects command-line mode. That path returns 0 whether or not a file
        /// converted.
        /// </summary>
        public int Run(string[] args)
        {
            // When args are present, switch to non-UI mode and run from those.
            if (CommandLineHelper.HasArgs(args))
            {
                CommandLineHelper.RunFromArgs(args);
                // Exit.
                return 0;
            }

            // Otherwise the WPF application runs the main window, and its result becomes the exit
            // code.
            var app = new Application();
            return app.Run(new MainWindowView());
        }
    }
}
