// Stand-in for the ARR Data Hub and BOM IFD web services (see Program.cs): plain static serving on a loopback port.
// A request for http://host/path?query is answered with the file <folder>/<host><path>?<query>, every character
// other than letters, digits, '.', '-' and '/' written as '_'; no such file gives 404.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace StaticWebServer
{
    public class StaticFileServer
    {
        private readonly string _folder;
        private readonly TcpListener _listener;

        public StaticFileServer(string folder, int port)
        {
            _folder = folder;
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public TextWriter Log { get; set; }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public void Start()
        {
            _listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
        }

        public static string GetFilePath(string folder, string url)
        {
            var uri = new Uri(url);
            var key = Regex.Replace(uri.Host + uri.AbsolutePath + uri.Query, "[^A-Za-z0-9./-]", "_");
            if (key.EndsWith("/"))
                key += "_";
            return Path.Combine(folder, key.Replace('/', Path.DirectorySeparatorChar));
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(_ => Serve(client));
                }
            }
            catch (SocketException)
            {
                // listener stopped
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var requestLine = reader.ReadLine() ?? "";
                string host = null;
                string header;
                while (!string.IsNullOrEmpty(header = reader.ReadLine()))
                {
                    if (header.StartsWith("Host:", StringComparison.OrdinalIgnoreCase))
                        host = header.Substring(5).Trim();
                }

                var parts = requestLine.Split(' ');
                var target = parts.Length > 1 ? parts[1] : "/";
                var url = target.StartsWith("http://") ? target : "http://" + host + target;
                var file = GetFilePath(_folder, url);

                byte[] body;
                string status;
                if (File.Exists(file))
                {
                    status = "200 OK";
                    body = File.ReadAllBytes(file);
                }
                else
                {
                    status = "404 Not Found";
                    body = Encoding.ASCII.GetBytes("No file for " + url + "\n");
                }
                Log?.WriteLine("{0} {1} -> {2}", status.Substring(0, 3), url, file);

                // Every answer, whether a file or a 404, is sent as application/octet-stream with
                // Connection: close, one request per connection, whatever content type the real
                // web services give their data.
                var head = "HTTP/1.1 " + status + "\r\nContent-Type: application/octet-stream\r\nContent-Length: " +
                           body.Length + "\r\nConnection: close\r\n\r\n";
                var headBytes = Encoding.ASCII.GetBytes(head);
                stream.Write(headBytes, 0, headBytes.Length);
                stream.Write(body, 0, body.Length);
            }
        }
    }
}
