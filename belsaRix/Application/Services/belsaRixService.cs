/*
 * Talks to the artwork web service over HTTP using JSON. A single-album search is a GET whose
 * query is appended to the endpoint address. A bulk search POSTs the license's activation key with
 * a batch of albums and maps each answer back to its album by ID. Both methods log failures as
 * warnings and return what they have instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.IO;
using System.Text;
using System.Net;
using System.Runtime.Serialization.Json;
using belsaRix.Integration;
using belsaRix.Integration.Interfaces;
using belsaRix.Integration.Entities;
using Newtonsoft.Json;

namespace belsaRix.Application.Services
{
    public class belsaRixService : BelsaRixService
    {
        private const string SERVICE_ENDPOINT = "http://artwork-service.example/v1/";
        private ILoggerService _loggerService;
        private ILicenseService _licenseService;

        // the endpoint the app settings give, or the service's own
        private static string ServiceEndpoint
        {
            get { return ConfigurationManager.AppSettings["ArtworkSearchEndpoint"] ?? SERVICE_ENDPOINT; }
        }

        public bool SupportsMultipleAlbumSearch()
        {
            return true;
        }

        public belsaRixService(
            ILoggerService loggerService,
            ILicenseService licenseService)
        {
            _loggerService = loggerService;
            _licenseService = licenseService;
        }

        public IList<RemoteArtwork> FindArtwork(string query)
        {
            var results = new List<RemoteArtwork>();
            // The query is placed directly after the endpoint text, with no separator added.
            string url = String.Concat(ServiceEndpoint, query);

            try
            {

                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                using (var reader = new StreamReader(request.GetResponse().GetResponseStream()))
                {
                    var response = reader.ReadToEnd();
                    var json = JsonConvert.DeserializeObject<List<belsaRixServiceResults>>(response);
                    // The response must be a JSON array. Each element's AlbumUrl becomes one
                    // result, in the order the service returned them.
                    foreach(var i in json)
                    {
                        results.Add(new RemoteArtwork(i.AlbumUrl));
                    }
                }
            }
            catch(Exception e)
            {
                _loggerService.Warning(String.Format("Searching belsaRixService ({0})", url), e);
            }

            return results;
        }

        public IList<RemoteArtwork> FindMultipleArtwork(List<belsaRixServiceAlbum> albumQuery)
        {
            // albumQuery must not be null. This line runs outside the try, so a null would throw
            // to the caller.
            var results = new List<RemoteArtwork>(albumQuery.Count);

            // Forced alloc of size albumQuery.Count
            for(int i = 0; i < albumQuery.Count; i++)
                results.Add(null);

            // The request body is built as text. ToLowerInvariant lowercases the whole serialized
            // album list, names and values alike, so an album "Abbey Road" is sent as "abbey
            // road".
            string query = 
                @"{""activationKey"": """ + _licenseService.GetActivationKey() + @""", " +
                @"""albums"": " + JsonConvert.SerializeObject(albumQuery).ToLowerInvariant() + 
                @"}";

            // ContentLength below is the UTF-8 byte count, not the character count; "é", for
            // example, is one character but two bytes.
            Byte[] byteArray = Encoding.UTF8.GetBytes(query);
            try
            {

                HttpWebRequest request = WebRequest.Create(ServiceEndpoint) as HttpWebRequest;
                request.Method = "POST";
                request.ContentType = "application/json; charset=utf-8";
                request.ContentLength = byteArray.Length;

                Stream requestDataStream = request.GetRequestStream();
                requestDataStream.Write(byteArray, 0, byteArray.Length);
                requestDataStream.Close();

                string response;
                using (var reader = new StreamReader(request.GetResponse().GetResponseStream()))
                    response = reader.ReadToEnd();
                var json = JsonConvert.DeserializeObject<belsaRixServiceMultipleResults>(response);
                foreach(var i in json.Albums)
                {
                    if(i.Results.Count > 0)
                    {
                        // Each answer's ID is the position of its album in albumQuery, and the
                        // pre-filled nulls make that position writable. Only the first result for
                        // each album is kept, and albums without results stay null. An ID outside
                        // 0..Count-1 throws, and the catch logs it.
                        results[i.ID] = new RemoteArtwork(i.Results[0].AlbumUrl);
                    }
                }
            }
            catch(Exception e)
            {
                _loggerService.Warning("Searching belsaRixService multiple albums", e);
            }

            return results;
        }
    }
}
