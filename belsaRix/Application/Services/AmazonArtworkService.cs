/*
 * Looks up album covers through the Amazon product search service. A keyword query in the Music
 * index asks only for images from the first results page, and each item's large image URL becomes
 * a RemoteArtwork. Any failure is logged as a warning, and an empty or partial list is returned
 * instead of an exception. Only single-album searches are supported.
 */
using System;
using System.Collections.Generic;
using belsaRix.Integration;
using belsaRix.Integration.Interfaces;
using belsaRix.Integration.Entities;
using belsaRix.Application.Amazon;

namespace belsaRix.Application.Services
{
    public class AmazonArtworkService : BelsaRixService
    {

        private const string MY_AWS_ID = "YOUR_AWS_ACCESS_KEY_ID";
        private const string MY_AWS_SECRET = "YOUR_AWS_SECRET_KEY";
        private const string MY_ASSOCIATE_TAG = "YOUR_ASSOCIATE_TAG";
        private ILoggerService _loggerService;
        private ILicenseService _licenseService;

        public AmazonArtworkService(
            ILoggerService loggerService,
            ILicenseService licenseService)
        {
            _loggerService = loggerService;
            _licenseService = licenseService;
        }

        /// <summary>
        /// The bulk search view model checks this before calling FindMultipleArtwork, which throws
        /// for this service.
        /// </summary>
        public bool SupportsMultipleAlbumSearch()
        {
            return false;
        }

        public IList<RemoteArtwork> FindArtwork(string query)
        {
            var results = new List<RemoteArtwork>();

            AWSECommerceServicePortTypeClient port = new AWSECommerceServicePortTypeClient();
            ItemSearchRequest request = new ItemSearchRequest();
            request.Keywords = query;
            request.SearchIndex = "Music";
            request.ResponseGroup = new string[] {"Images"};
            request.ItemPage = "1";

            ItemSearch itemSearch = new ItemSearch();
            itemSearch.Request = new ItemSearchRequest[]{ request };
            itemSearch.AWSAccessKeyId = MY_AWS_ID;
			itemSearch.AssociateTag = MY_ASSOCIATE_TAG;

            try
            {
                ItemSearchResponse response = port.ItemSearch(itemSearch);
                // Only the first Items group is read. An Items array with no elements throws here,
                // and the catch below turns that into an empty result list.
                if(response != null && response.Items != null && response.Items[0] != null && response.Items[0].Item != null)
                foreach(var item in response.Items[0].Item)
                {
                    // Items without a large image are skipped, so the list can be shorter than the
                    // item count.
                    if(item.LargeImage != null)
                    {
                        results.Add(new RemoteArtwork(item.LargeImage.URL));
                    }
                }
            }
            catch(Exception e)
            {
                _loggerService.Warning("Searching Amazon", e);
            }

            return results;
        }

        public IList<RemoteArtwork> FindMultipleArtwork(List<belsaRixServiceAlbum> albumQuery)
        {
            throw new NotSupportedException();
        }
    }
}
