/*
 * Holds one track's tag data and derives its media kind from the genre text. TrackType is worked
 * out each time it is read and is separate from the Type field, which stays Music unless assigned.
 */
namespace belsaRix {
    public class TrackItem{
        public int Index = 0;
        public string Artist = string.Empty;
        public string Album = string.Empty;
        public string TrackName = string.Empty;
        public string Genre = string.Empty;
        /// <summary>
        /// This default has no url or file, so its ArtworkFile is empty and its ArtworkImage is
        /// null.
        /// </summary>
        public ArtworkItem artwork = new ArtworkItem();
        public ItemStatus Status = ItemStatus.NotProcessed;
        public ItemType Type = ItemType.Music;
        public TrackItem(int index, string name, string artist, string album, string genre) {
            Index = index;
            TrackName = name;
            Artist = artist;
            Album = album;
            Genre = genre;
        }
        public ItemType TrackType {
            get {
                // The genre must match a keyword exactly apart from letter case: "Podcast" maps to
                // Podcast, but "Podcasts", or an empty or null genre, gives Music.
                string computedGenre = !string.IsNullOrEmpty(Genre) ? Genre.ToLower() : "";
                if (computedGenre == "podcast") {
                    return ItemType.Podcast;
                } else if (computedGenre == "audiobook") {
                    return ItemType.Audiobook;
                } else if (computedGenre == "tvshow") {
                    return ItemType.TvShow;
                } else if (computedGenre == "video") {
                    return ItemType.Video;
                } else {
                    return ItemType.Music;
                }
            }
        }
    }
}
