/*
 * Base for downloaders: a coordinate pair, an error message and an abstract async download that
 * reports success as a bool; DownloadItem holds one fetched file's text, its source URL and a
 * success flag.
 */
using System.Threading.Tasks;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Downloader
{
    public abstract class DownloaderBase
    {
        public decimal Longitude { get; set; }
        public decimal Latitude { get; set; }
        public string ErrorMessage { get; set; }
        public abstract Task<bool> DownloadAsync();

    }

    public class DownloadItem
    {
        public string Contents { get; set; }
        public string Url { get; set; }
        public bool Downloaded { get; set; }
    }
}
