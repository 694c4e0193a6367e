/*
 * Fetches the data hub text for one longitude/latitude first. Only when that succeeds and the
 * helper judges the location valid does it go on to the design rainfall tables and, if needed, a
 * temporal patterns CSV. Each step is handed to its own downloader, and that downloader's results
 * are copied into this object's DownloadItem properties only when it reports success. The region
 * code found while checking the hub contents is kept in a field for the CSV download, so that
 * check must run before the download. Only the hub download's outcome and error message reach the
 * caller.
 */
using System.Threading.Tasks;
using ObdeTo.StormGenerator.Business.Projects.Arr.Downloader.Arr;
using ObdeTo.StormGenerator.Business.Projects.Arr.Downloader.Bom;
using ObdeTo.StormGenerator.Business.Projects.Arr.Helpers;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Downloader
{
    public class ArrDownloader : DownloaderBase
    {
        /// <summary>
        /// Passed to the rainfall downloader, which decides from it whether the very frequent and
        /// rare tables are fetched.
        /// </summary>
        private bool _includeVeryFrequentAndRare;
        /// <summary>
        /// Set only when ShouldDownloadTemporalPatternsCsv returns true, and stays null until then.
        /// </summary>
        private string _temporalPatternsRegionCode;

        public DownloadItem ArrDataHub { get; private set; }
        public DownloadItem BomIfds { get; private set; }
        public DownloadItem BomIfdsVeryFrequent { get; private set; }
        public DownloadItem BomIfdsRare { get; private set; }
        public DownloadItem ArrTemporalPatterns { get; private set; }
        public DownloadItem ArrArealTemrporalPatterns { get; private set; }

        public ArrDownloader(decimal longitude, decimal latitude, bool includeVeryFrequentAndRare)
        {
            Longitude = longitude;
            Latitude = latitude;
            _includeVeryFrequentAndRare = includeVeryFrequentAndRare;
        }
        
        /// <summary>
        /// Returns true whenever the hub file downloaded, even if the location is invalid or later
        /// downloads fail; those failures only leave the related properties unset.
        /// </summary>
        public override async Task<bool> DownloadAsync()
        {
            bool downloadedDataHub = await DownloadArrDataHubFile();
            if (downloadedDataHub && ArrDataHelper.IsValidLocation(ArrDataHub.Contents))
            {
                await DownloadBomAsync();

                if (ShouldDownloadTemporalPatternsCsv())
                {
                    await DownloadTemporalPatternsIncrementsCsv();
                }
            }
            return downloadedDataHub;
        }

        private async Task DownloadBomAsync()
        {
            var downloader = new BomIfdDownloader(Longitude, Latitude, _includeVeryFrequentAndRare);
            // On failure, BomIfds and the other two rainfall properties keep their previous
            // values, which are null on a fresh instance.
            if (await downloader.DownloadAsync())
            {
                BomIfds = downloader.BomIfds;
                BomIfdsVeryFrequent = downloader.BomIfdsVeryFrequent;
                BomIfdsRare = downloader.BomIfdsRare;
            }
        }

        private async Task<bool> DownloadArrDataHubFile()
        {
            var downloader = new ArrDataHubFileDownloader(Longitude, Latitude);
            bool downloaded = await downloader.DownloadAsync();
            // Copied whether or not the download succeeded, so the caller sees the failure message
            // from the hub downloader.
            ErrorMessage = downloader.ErrorMessage;
            if (downloaded)
            {
                ArrDataHub = downloader.ArrDataHub;
            }
            return downloaded;
        }
        
        private async Task DownloadTemporalPatternsIncrementsCsv()
        {
            var downlaoder = new ArrTemporalPatternCsvDownloader(_temporalPatternsRegionCode);
            if (await downlaoder.DownloadAsync())
            {
                ArrTemporalPatterns = downlaoder.ArrTemporalPatterns;
            }
        }

        private bool ShouldDownloadTemporalPatternsCsv()
        {
            // The helper both makes the decision and hands back the region code through its out
            // parameter; the code is stored only when a download is needed.
            bool should = ArrDataHelper.RequiresTemporalPatternsCsv(ArrDataHub.Contents, out string temporalPatternsRegionCode);
            if (should)
            {
                _temporalPatternsRegionCode = temporalPatternsRegionCode;
            }
            return should;
        }
    }
}
