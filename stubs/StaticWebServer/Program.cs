// Stand-in for the ARR Data Hub (data.arr-software.org) and BOM design rainfall (www.bom.gov.au) web services,
// which cannot be reached here. Start: StaticWebServer.exe <folder> [port]; then point clients at it with
// http_proxy=http://127.0.0.1:<port>/ . Each request is answered with a file from <folder> (see StaticFileServer).
using System;
using System.Threading;

namespace StaticWebServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: StaticWebServer.exe <folder> [port]");
                return 1;
            }

            var port = args.Length > 1 ? int.Parse(args[1]) : 8080;
            var server = new StaticFileServer(args[0], port);
            server.Log = Console.Out;
            server.Start();
            Console.WriteLine("Serving {0} on http://127.0.0.1:{1}/ (use it as http_proxy)", args[0], server.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
