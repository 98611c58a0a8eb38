/*
 * Holds one album's names, tracks and cover, and raises a dirty flag whenever the cover is
 * replaced. Change notices let bound views refresh. Its kind, album, video or podcast, is worked
 * out from the tracks' genres on every read.
 */
using System.Collections.Generic;
using System.Linq;
using Caliburn.PresentationFramework;

namespace belsaRix.Integration.Entities
{
    public enum AlbumType
    {
        Album,
        Video,
        Podcast
    }

    public class Album : PropertyChangedBase
    {
        private Artwork _artwork;

        public Album(string albumName, string artistName, Artwork artwork)
        {
            AlbumName = albumName;
            ArtistName = artistName;
            _artwork = artwork;
            // A new album starts not dirty even when given artwork, since only the Artwork setter
            // sets IsDirty.
            Tracks = new List<Track>();
        }

        public string AlbumName { get; set; }

        public string ArtistName { get; set; }

        public List<Track> Tracks { get; set; }

        // set once the artwork changes, cleared when the album is written back
        public bool IsDirty { get; set; }

        public Artwork Artwork
        {
            get { return _artwork; }
            set
            {
                _artwork = value;
                IsDirty = true;
                // IsDirty is raised here too because its own setter sends no notice.
                NotifyOfPropertyChange("Artwork");
                NotifyOfPropertyChange("IsDirty");
            }
        }

        // an album is a podcast or a video when one of its tracks is
        public AlbumType AlbumType
        {
            get
            {
                // Genres are lower-cased and null becomes empty, so Podcast matches podcast and a
                // missing genre matches nothing.
                var genres = Tracks.Select(t => (t.Genre ?? string.Empty).ToLower()).ToList();

                // Contains compares whole genres, so music video is not video; a podcast track
                // wins over a video track, and no tracks gives Album.
                if (genres.Contains("podcast"))
                {
                    return AlbumType.Podcast;
                }
                if (genres.Contains("video") || genres.Contains("tvshow"))
                {
                    return AlbumType.Video;
                }
                return AlbumType.Album;
            }
        }
    }
}
