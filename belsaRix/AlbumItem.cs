/*
 * Holds one album's state for an artwork lookup: its tracks, a list of candidate artwork images
 * and a cursor into that list. The previous and next checks, together with ActiveArtwork and
 * ActiveArtworkFile, read the candidate at ActiveArtworkIndex. Reading ActiveArtwork or
 * ActiveArtworkFile can drop a failing candidate from the list. AddArtworkToList appends
 * candidates and ClearArtworkList empties them, and both update Status.
 */
using System.Collections.Generic;

namespace belsaRix {
    public class AlbumItem {
        /// <summary>
        /// HasReachedMaxArtworkCount compares against this limit, but AddArtworkToList does not
        /// check it, so callers must stop adding on their own.
        /// </summary>
        private int MAX_ARTWORK_COUNT = 10;
        public string Artist = string.Empty;
        public string Album = string.Empty;
        public int GridViewRowIndex = -1;
        public ItemStatus Status = ItemStatus.NotProcessed;
        public ItemType Type = ItemType.Music;
        public List<TrackItem> TrackList = new List<TrackItem>();
        public int ActiveArtworkIndex = 0;
        public List<ArtworkItem> ArtworkList = new List<ArtworkItem>();
        public string SearchString = string.Empty;
        public bool HasSearchedAmazon = false;
        public bool HasSearchedGoogle = false;
        public bool HasSearchedYahoo = false;

        public AlbumItem() { }

        /// <summary>
        /// SearchString joins album then artist with a space, so ("Abbey Road", "The Beatles")
        /// gives "Abbey Road The Beatles".
        /// </summary>
        public AlbumItem(string album, string artist) {
            Album = album;
            Artist = artist;
            SearchString = string.Format("{0} {1}", Album, Artist);
        }

        /// <summary>
        /// The list passed in is stored as given, with no copy, and ActiveArtworkIndex starts at 0.
        /// </summary>
        public AlbumItem(string album, string artist, List<ArtworkItem> artworkList) {
            Album = album;
            Artist = artist;
            ArtworkList = artworkList;
            SearchString = string.Format("{0} {1}", Album, Artist);
        }

        public bool HasArtwork {
            get { return (ArtworkList.Count > 0); }
        }
        public bool HasPreviusArtwork {
            get { return ActiveArtworkIndex > 0; }
        }
        public bool HasNextArtwork {
            // True only when a candidate exists after the cursor: with 3 entries, index 1 gives 3
            // > 2 (true) and index 2 gives 3 > 3 (false).
            get { return ArtworkList.Count > ActiveArtworkIndex + 1; }
        }
        public System.Drawing.Image ActiveArtwork {
            get {
                try {
                    // ArtworkImage swallows its own failures and returns null, so a failed load
                    // falls through to the placeholder and is not removed here.
                    if (HasArtwork && ArtworkList[ActiveArtworkIndex].ArtworkImage != null) {
                        return ArtworkList[ActiveArtworkIndex].ArtworkImage;
                    }
                } catch {
                    // The next candidate moves up to the index of the one removed.
                    if (ActiveArtworkIndex < ArtworkList.Count) ArtworkList.RemoveAt(ActiveArtworkIndex);
                    // The retry recurses, removing one failing candidate per level until one
                    // succeeds or none is left at the cursor.
                    if (ActiveArtworkIndex < ArtworkList.Count) {
                        return ActiveArtwork;
                    } else {
                        Status = ItemStatus.ArtworkNotFound;
                    }
                }
                // The placeholder is returned both when there is no artwork and after the list
                // runs out.
                return Properties.Resources.NoArtwork;
            }
        }
        public string ActiveArtworkFile {
            get {
                try {
                    if (HasArtwork) {
                        // Reading ArtworkFile can start a download into a temp file the first time
                        // it is read.
                        return ArtworkList[ActiveArtworkIndex].ArtworkFile;
                    }
                } catch {
                    // The next candidate moves up to the index of the one removed.
                    if (ActiveArtworkIndex < ArtworkList.Count) ArtworkList.RemoveAt(ActiveArtworkIndex);
                    if (ActiveArtworkIndex < ArtworkList.Count) {
                        return ActiveArtworkFile;
                    }
                }
                // An empty string means no usable file.
                return "";
            }
        }
        public bool HasReachedMaxArtworkCount {
            get { return MAX_ARTWORK_COUNT <= ArtworkList.Count; }
        }
        public int MaxArtworkCount {
            get { return MAX_ARTWORK_COUNT; }
        }
        public bool AddArtworkToList(string url) {
            return AddArtworkToList(url, false);
        }
        /// <summary>
        /// With checkIfExists the image is downloaded and decoded at once, and an undecodable url
        /// is rejected without being added. Without it, any non-empty url is added unchecked, and
        /// Status still becomes ArtworkFound.
        /// </summary>
        public bool AddArtworkToList(string url, bool checkIfExists) {
            if (!string.IsNullOrEmpty(url)) {
                ArtworkItem test = new ArtworkItem(url);
                if (checkIfExists && test.ArtworkImage == null) {    // Not a valid image!
                    return false;
                } else {
                    ArtworkList.Add(test);
                    Status = ItemStatus.ArtworkFound;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The cursor goes back to 0 so that it is valid for any later list; the HasSearched flags
        /// are left as they are.
        /// </summary>
        public void ClearArtworkList() {
            ArtworkList.Clear();
            ActiveArtworkIndex = 0;
            Status = ItemStatus.NotProcessed;
        }
    }
}
