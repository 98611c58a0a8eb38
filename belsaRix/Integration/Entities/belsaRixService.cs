/*
 * Shapes of the artwork service's data: an album query with an ID, names and found cover URLs, and
 * a batch of such albums.
 */
using System.Collections.Generic;

namespace belsaRix.Integration.Entities
{
    public class belsaRixServiceAlbum
    {
        public int ID { get; set; }

        public string Album { get; set; }

        public string Artist { get; set; }

        public List<belsaRixServiceResults> Results { get; set; }
    }

    public class belsaRixServiceResults
    {
        public string AlbumUrl { get; set; }
    }

    public class belsaRixServiceMultipleResults
    {
        public List<belsaRixServiceAlbum> Albums { get; set; }
    }
}
