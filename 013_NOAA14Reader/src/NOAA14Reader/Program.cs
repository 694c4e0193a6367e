/*
 * Passes the command-line arguments to Bootstrapper.Run and returns its result as the process exit
 * code.
 */
using Lanbevel.NOAA14ReaderLib;

namespace NOAA14Reader
{
    class Program
    {
        [System.STAThread]
        static int Main(string[] args)
        {
            return new Bootstrapper().Run(args);
        }

    }
}
