/*
 * Fetches a rainfall region's temporal pattern zip and keeps the text of its increments CSV as the
 * downloaded contents. The region code gives the zip's address through region info loaded from a
 * resource. The zip is read in memory and never written to disk. Download, zip and entry failures
 * set ErrorMessage and leave Downloaded false.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using ObdeTo.StormGenerator.Business.Projects.Arr.Services.RainfallRegionInfo;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Downloader.Arr
{
    public class ArrTemporalPatternCsvDownloader : DownloaderBase
    {
        private const string IncrementsCsvSuffix = "Increments.csv";

        private readonly string _regionCode;

        public DownloadItem ArrTemporalPatterns { get; private set; }

        public ArrTemporalPatternCsvDownloader(string regionCode)
        {
            _regionCode = regionCode;
        }

        // Downloads the region's temporal pattern zip; the increments CSV inside it is the content
        public override async Task<bool> DownloadAsync()
        {
            // The lookup is outside the try, so an exception from it reaches the caller, not
            // ErrorMessage.
            var url = RegionInfoServiceLoader.LoadFromResource().GetByCode(_regionCode).UrlTemporalPatterns;
            ArrTemporalPatterns = new DownloadItem { Url = url };
            try
            {
                var zipBytes = await HttpHelper.GetBytesAsync(url);
                using (var archive = new ZipArchive(new MemoryStream(zipBytes), ZipArchiveMode.Read))
                {
                    // Name is the entry's file name without its folders, so the CSV is found at
                    // any depth; when several entries match, the first in archive order wins.
                    var entry = archive.Entries.FirstOrDefault(
                        e => e.Name.EndsWith(IncrementsCsvSuffix, StringComparison.OrdinalIgnoreCase));
                    if (entry == null)
                        throw new InvalidDataException("no *" + IncrementsCsvSuffix + " in the zip");

                    using (var reader = new StreamReader(entry.Open()))
                        ArrTemporalPatterns.Contents = reader.ReadToEnd();
                }
                ArrTemporalPatterns.Downloaded = true;
            }
            catch (Exception ex)
            {
                ErrorMessage = "ARR temporal patterns download failed (" + url + "): " + ex.Message;
            }
            return ArrTemporalPatterns.Downloaded;
        }
    }
}
