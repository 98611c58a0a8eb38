/*
 * Pages through an album's candidate covers and can search again with edited text. The constructor
 * snapshots the album's cover list, index, status and search string. Each handler then changes the
 * shared Album directly and calls ShowArtwork to redraw from it. Cancel writes the snapshot back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace belsaRix.Dialogs
{
    /// <summary>
    /// Steps through an album's candidate covers and searches again with an edited search string.
    /// OK keeps the shown cover and marks the album for update; Cancel puts the album back as it was.
    /// </summary>
    public partial class ChangeArtwork : Form
    {
        public AlbumItem Album;
        private List<ArtworkItem> _originalArtworkList;
        private int _originalArtworkIndex;
        private ItemStatus _originalStatus;
        private string _originalSearchString;

        public ChangeArtwork(AlbumItem album)
        {
            InitializeComponent();
            Album = album;
            // A separate copy, so clearing the album's own list on Cancel does not empty the
            // snapshot too.
            _originalArtworkList = new List<ArtworkItem>(album.ArtworkList);
            _originalArtworkIndex = album.ActiveArtworkIndex;
            _originalStatus = album.Status;
            _originalSearchString = album.SearchString;
            albumLabel.Text = String.Format("{0} - {1}", album.Album, album.Artist);
            searchString.Text = album.SearchString;
            ShowArtwork();
        }

        private void ShowArtwork()
        {
            artwork.Image = Album.ActiveArtwork;
            // The index is zero-based: index 0 of three covers reads 1 of 3.
            positionLabel.Text = Album.HasArtwork
                ? String.Format("{0} of {1}", Album.ActiveArtworkIndex + 1, Album.ArtworkList.Count)
                : "No artwork found.";
            previous.Enabled = Album.HasPreviusArtwork;
            next.Enabled = Album.HasNextArtwork;
            ok.Enabled = Album.HasArtwork;
        }

        /// <summary>
        /// Neither arrow handler checks bounds; each relies on ShowArtwork disabling its button
        /// from the album's flags.
        /// </summary>
        private void OnPreviousClick(object sender, EventArgs e)
        {
            Album.ActiveArtworkIndex--;
            ShowArtwork();
        }

        private void OnNextClick(object sender, EventArgs e)
        {
            Album.ActiveArtworkIndex++;
            ShowArtwork();
        }

        private void OnSearchClick(object sender, EventArgs e)
        {
            // Set before searching so the search uses the edited text.
            Album.SearchString = searchString.Text;
            Cursor = Cursors.WaitCursor;
            try
            {
                // Every exception is caught, so the cursor reset and redraw below always run.
                AlbumSearch.Search(Album, true);
            }
            catch
            {
                MessageBox.Show("The service to get artwork for your albums is not available, please try later.",
                    "belsaRix service is not available");
            }
            Cursor = Cursors.Default;
            ShowArtwork();
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            Album.Status = ItemStatus.ArtworkFound;
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            // Restored in place, list first and index after, so the index points into the restored
            // list.
            Album.ArtworkList.Clear();
            Album.ArtworkList.AddRange(_originalArtworkList);
            Album.ActiveArtworkIndex = _originalArtworkIndex;
            Album.Status = _originalStatus;
            Album.SearchString = _originalSearchString;
        }
    }
}
