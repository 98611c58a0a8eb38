/*
 * Plain holder for one track's tags; Album.AlbumType reads its Genre.
 */
namespace belsaRix.Integration.Entities
{
    public class Track
    {
        public string ArtistName { get; set; }

        public string TrackName { get; set; }

        public int TrackNumber { get; set; }

        public string Genre { get; set; }

        // the repository's own track object
        public object Id { get; set; }
    }
}
