/*
 * Downloads the ARR Data Hub text for one longitude and latitude and reports whether it arrived.
 * Failures are caught: ErrorMessage gets the URL and the exception text, and the result is false.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Downloader.Arr
{
    public class ArrDataHubFileDownloader : DownloaderBase
    {
        private const string UrlFormat = "http://data.arr-software.org/?lon_coord={0}&lat_coord={1}&type=text&All=1";

        public DownloadItem ArrDataHub { get; private set; }

        public ArrDataHubFileDownloader(decimal longitude, decimal latitude)
        {
            Longitude = longitude;
            Latitude = latitude;
        }

        public override async Task<bool> DownloadAsync()
        {
            // The invariant culture keeps a point, not a comma, as the decimal separator in the
            // query.
            var url = string.Format(CultureInfo.InvariantCulture, UrlFormat, Longitude, Latitude);
            // This is set before the request, so the URL is kept even if the request throws.
            ArrDataHub = new DownloadItem { Url = url };
            try
            {
                ArrDataHub = await HttpHelper.GetTextAsync(url);
            }
            catch (Exception ex)
            {
                ErrorMessage = "ARR Data Hub download failed (" + url + "): " + ex.Message;
            }
            return ArrDataHub.Downloaded;
        }
    }
}
