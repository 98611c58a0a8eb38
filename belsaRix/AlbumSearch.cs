/*
 * Looks up album artwork URLs for an AlbumItem by sending a cleaned search string to web image
 * services and appending the returned URLs to the item's artwork list. Search is the entry point:
 * it cleans SearchString with DoStringCleanUp, clears the item's previous artwork, and calls
 * SearchAmazon, which wraps RequestAmazon in a retry loop. SearchYahoo and SearchGoogle fill the
 * same list from other services and set their own HasSearched flag. Each source stops adding once
 * the item reports HasReachedMaxArtworkCount.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Microsoft.Web.Services3.Design;

namespace belsaRix
{
    public class AlbumSearch
    {
        // Change these to reflect your own IDs
        private const string DESTINATION = "https://ecs.amazonaws.com/onca/soap?Service=AWSECommerceService";
        private const string MY_AWS_ID = "YOUR_AWS_ACCESS_KEY_ID";
        private const string MY_AWS_SECRET = "YOUR_AWS_SECRET_KEY";
        private const string MY_ASSOCIATE_TAG = "YOUR_ASSOCIATE_TAG";

        public static AlbumItem Search(AlbumItem albumItem)
        {
            return Search(albumItem, false);
        }

        /// <summary>
        /// Returns the same item it was given. SearchString must be non-null, because
        /// DoStringCleanUp calls Contains on it.
        /// </summary>
        public static AlbumItem Search(AlbumItem albumItem, bool multible)
        {
            string searchString = albumItem.SearchString;
            searchString = DoStringCleanUp(searchString);

            // A string that cleans down to nothing, such as "Disc 1", returns the item untouched,
            // so its old artwork and status stay in place.
            if(string.IsNullOrEmpty(searchString)) return albumItem;

            albumItem.ArtworkList.Clear();
            // Resetting the index together with the clear keeps it from pointing past the end of
            // the new list.
            albumItem.ActiveArtworkIndex = 0;
            albumItem = SearchAmazon(searchString, albumItem, multible);

            // Status is only written on failure, so a successful search leaves whatever status the
            // item already had.
            if (!albumItem.HasArtwork) albumItem.Status = ItemStatus.ArtworkNotFound;

            return albumItem;
        }

        public static AlbumItem SearchYahoo(string query, AlbumItem albumItem)
        {
            int count = 5;
            string appid = "YOUR_YAHOO_APP_ID";

            string service = "http://boss.yahooapis.com/ysearch/{0}/v1/{1}?appid={2}&format={3}&count={4}";
            // EscapeDataString keeps spaces and ampersands in the query from breaking the URL.
            string url = string.Format(service, "images", Uri.EscapeDataString(query), appid, "xml", count);
            
            try
            {
                System.Net.HttpWebRequest req = System.Net.WebRequest.Create(url) as System.Net.HttpWebRequest;
                using (System.IO.StreamReader reader = new System.IO.StreamReader(req.GetResponse().GetResponseStream()))
                {
                    string resultsXml = reader.ReadToEnd();
                    
                    System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                    xml.LoadXml(resultsXml);
                    
                    System.Xml.XmlNodeList nodes = xml.GetElementsByTagName("result");
                    foreach (System.Xml.XmlNode node in nodes)
                    {
                        string artworkUrl = node["url"].InnerText;
                        // The max-count check runs only after an add that returned true.
                        if (albumItem.AddArtworkToList(artworkUrl, true))
                        {
                            if (albumItem.HasReachedMaxArtworkCount) break;
                        }
                    }
                    // The flag is set only when the whole response was read and parsed without an
                    // exception.
                    albumItem.HasSearchedYahoo = true;
                }
            }
            catch (Exception ex)
            {
                Utils.ReportError("SearchYahoo", ex);
                // The error is reported and then rethrown, so the caller also has to handle it.
                throw ex;
            }
            return albumItem;
        }

        /// <summary>
        /// Example: "Band - Album [Dubstep Album] Disc 2" loses "[Dubstep Album]", becomes "band -
        /// album  disc 2", then loses "disc 2", leaving "band - album  " with its spaces kept. Only
        /// the first bracket pair is removed.
        /// </summary>
        private static string DoStringCleanUp(string searchString)
        {
            // remove info in [ and ] like: [Dubstep Album] or [Dubstep single]
            if (searchString.Contains("[") && searchString.Substring(searchString.IndexOf('[')).Contains("]"))
            {
                int pFrom = searchString.IndexOf('[');
                // The first ']' after the first '[', so a ']' before it is left alone.
                int pTo = searchString.IndexOf(']', pFrom);
                // The length includes both brackets: with '[' at 3 and ']' at 6 it is 4.
                int length = (pTo - pFrom) + 1;

                searchString = searchString.Remove(pFrom, length);
            }

            // The string is lowercased first because Replace is case-sensitive, so "Disc 1" would
            // not match otherwise.
            searchString = searchString.ToLower();

            // remove "disc 1" from search strings for multiple album discs on amazon.
            searchString = searchString.Replace("disc1", "");
            searchString = searchString.Replace("disc2", "");
            searchString = searchString.Replace("disc3", "");
            searchString = searchString.Replace("disc 1", "");
            searchString = searchString.Replace("disc 2", "");
            searchString = searchString.Replace("disc 3", "");

            return searchString;
        }

        /// <summary>
        /// The first WebException triggers a retry after 300 ms. A second WebException starts up to
        /// 11 more attempts, each after 500 ms, which stop once an attempt yields artwork or a
        /// non-web exception occurs. Any other exception is reported and swallowed, and the item is
        /// returned as it is.
        /// </summary>
        private static AlbumItem SearchAmazon(string searchString, AlbumItem albumItem, bool multible)
        {
            if (!string.IsNullOrEmpty(searchString))
            {
                try
                {
                    albumItem = RequestAmazon(searchString, albumItem, multible);
                }
                catch (System.Net.WebException firstError)
                {
                    try
                    {
                        System.Threading.Thread.Sleep(300);
                        albumItem = RequestAmazon(searchString, albumItem, multible);
                    }
                    catch (System.Net.WebException e)
                    {
                        bool timedOut = false;
                        for (int i = 0; i <= 10; i++)
                        {
                            System.Threading.Thread.Sleep(500);

                            try
                            {
                                // The flag is reset on every attempt, so only the last attempt
                                // decides whether to throw. A successful attempt that finds no
                                // artwork keeps the loop going.
                                timedOut = false;
                                albumItem = RequestAmazon(searchString, albumItem, multible);
                                if (albumItem.HasArtwork) break;
                            }
                            catch (System.Net.WebException)
                            {
                                timedOut = true;
                            }
                            catch (Exception ex) { Utils.ReportError("GetArtworkFromAmazon", ex); break; }
                        }
                        if (timedOut)
                        {
                            Utils.ReportError("GetArtworkFromAmazon", e);
                            // This is thrown from inside a catch block, so the sibling catch
                            // clauses do not handle it. It propagates through Search to its
                            // caller.
                            throw firstError;
                        }
                    }
                    catch (Exception ex) { Utils.ReportError("GetArtworkFromAmazon", ex); }
                }
                catch (Exception ex) { Utils.ReportError("GetArtworkFromAmazon", ex); }
            }
            return albumItem;
        }

        /// <summary>
        /// Builds one ItemSearch request for page 1 of the Music index with only the Images
        /// response group, then adds the LargeImage URLs it gets back.
        /// </summary>
        private static AlbumItem RequestAmazon(string searchString, AlbumItem albumItem, bool multible)
        {
            // Setup request
            ItemSearch itemSearch = new ItemSearch();
            itemSearch.AWSAccessKeyId = MY_AWS_ID;
            itemSearch.AssociateTag = MY_ASSOCIATE_TAG;
            // Search for "searchString" in Music section
            itemSearch.Request = new ItemSearchRequest[1];
            itemSearch.Request[0] = new ItemSearchRequest();
            itemSearch.Request[0].Keywords = searchString;
            itemSearch.Request[0].SearchIndex = "Music";
            itemSearch.Request[0].ResponseGroup = new String[] { "Images" };
            // Only fetch the needed "page"
            itemSearch.Request[0].ItemPage = "1"; // doc: ...search results are divided into "pages"...

            AWSECommerceService awsService = new AWSECommerceService();
            // If the AmazonDestination app setting is absent, the DESTINATION constant is used.
            awsService.Destination = new System.Uri(ConfigurationManager.AppSettings["AmazonDestination"] ?? DESTINATION);

            // Amazon requires that the message be signed using XmlDSig, WS->Security style.
            AmazonHmacAssertion amznHmacSoapExt = new AmazonHmacAssertion(MY_AWS_ID, MY_AWS_SECRET);
            // The signing policy has to be set before the ItemSearch call, so that the outgoing
            // message is signed.
            awsService.SetPolicy(amznHmacSoapExt.Policy());

            // search amazon ...
            ItemSearchResponse response = awsService.ItemSearch(itemSearch);
            // Only the first Items element is read. HasSearchedAmazon stays false when it has no
            // items.
            if (response != null && response.Items != null && response.Items[0] != null && response.Items[0].Item != null)
            {
                // Get the result
                Item[] items = response.Items[0].Item;
                foreach (Item amazonItem in items)
                {
                    if (amazonItem.LargeImage != null)
                    {
                        // Unlike the Yahoo path, the result of AddArtworkToList is ignored here,
                        // so the count check runs after every item that has a large image.
                        albumItem.AddArtworkToList(amazonItem.LargeImage.URL);
                        if (albumItem.HasReachedMaxArtworkCount) break;
                    }
                }
                albumItem.HasSearchedAmazon = true;
            }
            return albumItem;
        }

        private static AlbumItem SearchGoogle(string searchString, AlbumItem albumItem, bool multible)
        {
            SafeSearchFiltering filteringLevel = SafeSearchFiltering.Moderate;
            try
            {
                // Asks for results starting at 0, with up to MaxArtworkCount of them, using
                // moderate filtering.
                SearchResponse bildeSearch = SearchService.SearchImages(searchString, 0, albumItem.MaxArtworkCount, false, filteringLevel);
                foreach (SearchResult image in bildeSearch.Results)
                {
                    string imageUrl = image.ImageUrl;
                    // Only three escape sequences are decoded: "a.jpg%3Fw%3D1%26h%3D2" becomes
                    // "a.jpg?w=1&h=2". Any other encoding stays as it is.
                    imageUrl = imageUrl.Replace("%3F", "?");
                    imageUrl = imageUrl.Replace("%3D", "=");
                    imageUrl = imageUrl.Replace("%26", "&");

                    albumItem.AddArtworkToList(imageUrl);
                    if (albumItem.HasReachedMaxArtworkCount) break;
                }
                // The flag is set only if no exception occurred. Errors are reported and
                // swallowed, and the item is returned.
                albumItem.HasSearchedGoogle = true;
            }
            catch (Exception ex) { Utils.ReportError("SearchGoogle", ex); }

            return albumItem;
        }
    }
}
