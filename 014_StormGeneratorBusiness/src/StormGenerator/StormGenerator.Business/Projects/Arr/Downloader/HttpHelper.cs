/*
 * Performs GET requests for the downloaders, returning either the raw body bytes or a DownloadItem
 * with the body decoded as UTF-8 and marked downloaded. A non-success status throws from
 * EnsureSuccessStatusCode, and the callers catch it.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Downloader
{
    internal static class HttpHelper
    {
        // Plain HTTP GET; the standard http_proxy setting applies
        public static async Task<byte[]> GetBytesAsync(string url)
        {
            using (var client = new HttpClient())
            using (var response = await client.GetAsync(url))
            {
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsByteArrayAsync();
            }
        }

        public static async Task<DownloadItem> GetTextAsync(string url)
        {
            var item = new DownloadItem { Url = url };
            item.Contents = System.Text.Encoding.UTF8.GetString(await GetBytesAsync(url));
            item.Downloaded = true;
            return item;
        }
    }
}
