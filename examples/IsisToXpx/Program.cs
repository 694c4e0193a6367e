/*
 * Converts a model file and node shapefile, plus an optional links shapefile, to XPX through
 * IsisToSwmm, prints the converter's log, and returns 0 on Success, 1 on any other result and 2 on
 * too few arguments.
 */
using System;
using isis_to_xpx_lib.Converter;

namespace IsisToXpx
{
    internal class Program
    {
        // IsisToXpx <model.dat> <nodes.shp> [links.shp] <out.xpx>
        private static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: IsisToXpx <model.dat> <nodes.shp> [links.shp] <out.xpx>");
                return 2;
            }
            var converter = new IsisToSwmm();
            // With three arguments the links path is null and args[2] is the output; with four or
            // more, args[2] is the links file and the last argument is the output.
            var result = converter.Convert(args[0], args[1], args.Length > 3 ? args[2] : null, args[args.Length - 1]);
            converter.GetLogLines.ForEach(Console.WriteLine);
            Console.WriteLine("Result: {0}", result);
            return result == IsisToSwmmResult.Success ? 0 : 1;
        }
    }
}
