/*
 * Any command-line argument runs a console conversion and returns 0 whatever its outcome. With no
 * arguments, a WPF Application shows MainWindowView and its exit code is returned.
 */
using Lanbevel.NOAA14ReaderLib.Presentation.Infrastructure;
using Lanbevel.NOAA14ReaderLib.Presentation.Views;
using System.Windows;

namespace Lanbevel.NOAA14ReaderLib
{
    public class Bootstrapper
    {
        public int Run(string[] args)
        {
            if (CommandLineHelper.HasArgs(args))
            {
                CommandLineHelper.RunFromArgs(args);
                return 0;
            }

            var application = new Application();
            return application.Run(new MainWindowView());
        }
    }
}
