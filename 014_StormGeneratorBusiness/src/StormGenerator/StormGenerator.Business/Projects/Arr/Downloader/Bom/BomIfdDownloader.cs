/*
 * Downloads design rainfall depth tables as CSV text for one point. The main table is always
 * fetched. With includeVeryFrequentAndRare set, two more tables follow one after another, and the
 * result is true only if all three arrived.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Downloader.Bom
{
    public class BomIfdDownloader : DownloaderBase
    {
        /// <summary>
        /// The design goes into {0}, then latitude into {1} and longitude into {2}, the reverse of
        /// the constructor's order.
        /// </summary>
        private const string UrlFormat =
            "http://www.bom.gov.au/water/designRainfalls/revised-ifd/?design={0}&sdmin=true&sdhr=true&sdday=true" +
            "&coordinate_type=dd&latitude={1}&longitude={2}&user_label=&values=depths&update=&year=2016&format=csv";

        private readonly bool _includeVeryFrequentAndRare;

        public DownloadItem BomIfds { get; private set; }
        public DownloadItem BomIfdsVeryFrequent { get; private set; }
        public DownloadItem BomIfdsRare { get; private set; }

        public BomIfdDownloader(decimal longitude, decimal latitude, bool includeVeryFrequentAndRare)
        {
            Longitude = longitude;
            Latitude = latitude;
            _includeVeryFrequentAndRare = includeVeryFrequentAndRare;
        }

        public override async Task<bool> DownloadAsync()
        {
            BomIfds = await DownloadTableAsync("ifds");
            // Without the extra tables, BomIfdsVeryFrequent and BomIfdsRare stay null.
            if (!_includeVeryFrequentAndRare)
                return BomIfds.Downloaded;

            BomIfdsVeryFrequent = await DownloadTableAsync("very_frequent");
            BomIfdsRare = await DownloadTableAsync("rare");
            // A failure doesn't stop the later downloads; each failure overwrites ErrorMessage, so
            // only the last failure's text is kept.
            return BomIfds.Downloaded && BomIfdsVeryFrequent.Downloaded && BomIfdsRare.Downloaded;
        }

        private async Task<DownloadItem> DownloadTableAsync(string design)
        {
            var url = string.Format(CultureInfo.InvariantCulture, UrlFormat, design, Latitude, Longitude);
            try
            {
                return await HttpHelper.GetTextAsync(url);
            }
            catch (Exception ex)
            {
                ErrorMessage = "BOM IFD download failed (" + url + "): " + ex.Message;
                return new DownloadItem { Url = url };
            }
        }
    }
}
