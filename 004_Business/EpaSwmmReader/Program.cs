/*
 * Entry point: runs the Bootstrapper on an STA thread and returns its result as the process exit
 * code.
 */
using Lanbevel.EpaSwmmReaderLib;

namespace EpaSwmmReader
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
