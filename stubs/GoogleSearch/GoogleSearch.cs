// Stand-in for the Google image search client that AlbumSearch.SearchGoogle calls (no registry serves
// it). It asks the stand-in artwork search server (GET <ArtworkSearchEndpoint><query>, a JSON list of
// {AlbumUrl}) for the query, the endpoint taken from the program's app.config.
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using Newtonsoft.Json;

namespace belsaRix
{
    public enum SafeSearchFiltering
    {
        Off,
        Moderate,
        Strict
    }

    public class SearchResult
    {
        public string ImageUrl { get; set; }
    }

    public class SearchResponse
    {
        public SearchResult[] Results { get; set; }
    }

    public static class SearchService
    {
        public static SearchResponse SearchImages(string query, int start, int resultSize, bool filterSimilarResults, SafeSearchFiltering filtering)
        {
            using (WebClient web = new WebClient())
            {
                string json = web.DownloadString(ConfigurationManager.AppSettings["ArtworkSearchEndpoint"] + query);
                var found = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(json);
                return new SearchResponse { Results = found.Skip(start).Take(resultSize).Select(r => new SearchResult { ImageUrl = r["AlbumUrl"] }).ToArray() };
            }
        }
    }
}
