/*
 * Drives the StormGenerator presenter from the command line. 'xpx' and 'locations' query a project
 * file and print the answer without opening a dialog. 'select', 'spatial' and any other first word
 * open one of three dialog modes, then print the dialog's result, the chosen working directory and
 * file name, and the collected output. Fewer than two arguments prints usage and returns 1.
 */
using System;

namespace StormGeneratorExample
{
    // The host's part: open the dialog and read its result, or ask a project file for its XPX text or its locations.
    class Program
    {
        /// <summary>
        /// The dialog modes need the main thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: StormGenerator show|select|spatial FOLDER-OR-FILE.arr.zip");
                Console.WriteLine("       StormGenerator xpx FILE.arr.zip");
                Console.WriteLine("       StormGenerator locations FILE.localarr.zip");
                return 1;
            }

            var stormGenerator = new ObdeTo.StormGenerator.Presentation.StormGenerator();
            string path = args[1];

            // Only the two query words return here; every other word falls through to the dialog
            // branch below.
            switch (args[0])
            {
                case "xpx":
                    // A null answer prints the placeholder instead of a blank line.
                    Console.WriteLine(stormGenerator.GetXpxFileContents(path) ?? "(no such project file)");
                    return 0;
                case "locations":
                    // Each entry's first two strings are printed tab-separated; any further
                    // strings are not shown.
                    foreach (string[] location in stormGenerator.GetSpatialLocationFileNames(path))
                        Console.WriteLine(location[0] + "\t" + location[1]);
                    return 0;
            }

            int result;
            // Any word other than select or spatial, including 'show' or a typo, opens the default
            // dialog.
            if (args[0] == "select")
                result = stormGenerator.ShowDialogSelectMode(path);
            else if (args[0] == "spatial")
                result = stormGenerator.ShowDialogSpatiallyVaryingImport(path);
            else
                result = stormGenerator.ShowDialog(path);

            Console.WriteLine("Result: " + result);
            Console.WriteLine("SelectedWorkingDirectory: " + stormGenerator.SelectedWorkingDirectory);
            Console.WriteLine("SelectedFileName: " + stormGenerator.SelectedFileName);
            Console.WriteLine("Output:");
            Console.WriteLine(stormGenerator.Output);
            // Returns 0 whatever the dialog result was; the result is only printed.
            return 0;
        }
    }
}
