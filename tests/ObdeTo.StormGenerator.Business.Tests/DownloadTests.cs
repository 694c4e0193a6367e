using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading.Tasks;
using ObdeTo.StormGenerator.Business.Projects.Arr.Downloader;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Business.Projects.Arr.Parser;
using StaticWebServer;
using Xunit;

namespace ObdeTo.StormGenerator.Business.Tests
{
    // The stand-in server (stubs/StaticWebServer) serves the test's files; the code reaches it through http_proxy
    public class ServerFixture : IDisposable
    {
        /// <summary>
        /// One temp folder per fixture instance, shared by every test in DownloadTests through
        /// IClassFixture.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly StaticFileServer _server;

        public ServerFixture()
        {
            Directory.CreateDirectory(Folder);
            _server = new StaticFileServer(Folder, 0);
            _server.Start();
            // The proxy address is built from the Port the server reports after Start. http_proxy
            // is process-wide, so every HTTP request in the run goes to this server.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + _server.Port + "/");
        }

        public void Dispose()
        {
            _server.Stop();
            // The recursive delete also removes the subfolders Serve creates.
            Directory.Delete(Folder, true);
        }
    }

    public class DownloadTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// Only the design value in {0} differs between the three BOM requests.
        /// </summary>
        private const string BomUrl = "http://www.bom.gov.au/water/designRainfalls/revised-ifd/?design={0}&sdmin=true&sdhr=true" +
            "&sdday=true&coordinate_type=dd&latitude=-33.87&longitude=151.21&user_label=&values=depths&update=&year=2016&format=csv";

        private readonly string _folder;

        public DownloadTests(ServerFixture server)
        {
            _folder = server.Folder;
        }

        private void Serve(string url, byte[] contents)
        {
            // The file path is derived from the whole URL, query string included. A file is found
            // only if the downloader requests exactly this URL.
            var file = StaticFileServer.GetFilePath(_folder, url);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, contents);
        }

        private void Serve(string url, string contents) => Serve(url, Encoding.UTF8.GetBytes(contents));

        [Fact]
        public async Task DownloadedFilesLoad()
        {
            Serve("http://data.arr-software.org/?lon_coord=151.21&lat_coord=-33.87&type=text&All=1", TestData.DataHub);
            Serve(string.Format(BomUrl, "ifds"), TestData.BomIfds);
            Serve(string.Format(BomUrl, "very_frequent"), TestData.BomIfdsVeryFrequent);
            Serve(string.Format(BomUrl, "rare"), TestData.BomIfdsRare);
            // The archive must be disposed before ToArray, because ZipArchive writes the central
            // directory on Dispose. Without that the bytes are not a readable zip.
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(archive.CreateEntry("ECsouth_Increments.csv").Open()))
                writer.Write(TestData.TemporalPatterns);
            Serve("http://data.arr-software.org/temporal_patterns/tp/ECsouth.zip", zip.ToArray());

            // Longitude comes before latitude. With the third argument true, the very frequent and
            // rare IFD files are fetched too.
            var downloader = new ArrDownloader(151.21m, -33.87m, true);
            Assert.True(await downloader.DownloadAsync());
            Assert.True(downloader.BomIfdsRare.Downloaded);
            Assert.Equal("http://data.arr-software.org/temporal_patterns/tp/ECsouth.zip", downloader.ArrTemporalPatterns.Url);

            var project = new ArrProject();
            project.DownloadConfig.IncludeVeryFrequentAndRareIfds = true;
            project.DataFiles.ArrDataHubText.Contents = downloader.ArrDataHub.Contents;
            project.DataFiles.ArrTemporalPatternsIncrementsCsv.Contents = downloader.ArrTemporalPatterns.Contents;
            project.DataFiles.BomIfds.Contents = downloader.BomIfds.Contents;
            project.DataFiles.BomIfdsVeryFrequent.Contents = downloader.BomIfdsVeryFrequent.Contents;
            project.DataFiles.BomIFdsRare.Contents = downloader.BomIfdsRare.Contents;
            var loader = new DataLoader(project);
            loader.Load();
            Assert.Equal(3, loader.Data.TemporalPatterns.Count);
            Assert.Equal(11, loader.Data.AEPs.Count);   // 7 + 2 very frequent + 2 rare
            Assert.Equal(1.6, loader.Data.StormLoss.Continuing);
        }

        [Fact]
        public async Task LocationWithoutDataFails()
        {
            // Nothing is served for these coordinates. The failure shows up as false plus an error
            // message that carries the HTTP status.
            var downloader = new ArrDownloader(150m, -30m, false);
            Assert.False(await downloader.DownloadAsync());
            Assert.Contains("404", downloader.ErrorMessage);
        }
    }
}
