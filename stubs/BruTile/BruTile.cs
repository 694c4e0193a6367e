// Stand-in for BruTile (tile sources, not served by any registry): the attribution, tile schema and web tile
// source that 002's MapView creates. They only hold what they are given; no tile is ever fetched.
using System.Collections.Generic;

namespace BruTile
{
    public interface ITileSchema
    {
    }

    public interface ITileSource
    {
        ITileSchema Schema { get; }
        string Name { get; }
        Attribution Attribution { get; }
    }

    public class Attribution
    {
        public Attribution(string text = null, string url = null)
        {
            Text = text;
            Url = url;
        }

        public string Text { get; }
        public string Url { get; }
    }
}

namespace BruTile.Predefined
{
    public class GlobalSphericalMercator : ITileSchema
    {
    }
}

namespace BruTile.Web
{
    public class HttpTileSource : ITileSource
    {
        public HttpTileSource(ITileSchema tileSchema, string urlFormatter, IEnumerable<string> serverNodes = null,
            string apiKey = null, string name = null, Attribution attribution = null, string userAgent = null)
        {
            Schema = tileSchema;
            UrlFormatter = urlFormatter;
            ServerNodes = serverNodes;
            Name = name;
            Attribution = attribution;
            UserAgent = userAgent;
        }

        public ITileSchema Schema { get; }
        public string UrlFormatter { get; }
        public IEnumerable<string> ServerNodes { get; }
        public string Name { get; }
        public Attribution Attribution { get; }
        public string UserAgent { get; }
    }
}
