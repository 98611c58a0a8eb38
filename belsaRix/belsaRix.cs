/*
 * Loads the iTunes library into a grid with one row per album, searches for missing cover art, and
 * writes the chosen artwork back to every track of an album. Three background workers run one
 * after another: loadWorker groups file tracks into AlbumItem objects and has the UI thread add
 * their rows, organizeWorker searches for albums with no artwork, and updateWorker replaces the
 * artwork on each track in iTunes. The workers and grid handlers share _albumList, the counters
 * and _isInProgress, which StartProgressMode sets and StopProgressMode clears. Each album stores
 * its grid row index so that later handlers can restyle that row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using belsaRix.Dialogs;
using belsaRix.Properties;

using iTunesLib;

namespace belsaRix
{
    public partial class belsaRix : Form
    {
        /// <summary>
        /// Supplied by LoadITunesApp and must be set before LoadITunesLibrary reads the library
        /// playlist.
        /// </summary>
        private iTunesApp _iTunesApp = null;
        /// <summary>
        /// Indexed from 1, as the load loop's i + 1 shows. The update worker indexes it again with
        /// the TrackItem.Index saved at load.
        /// </summary>
        private IITTrackCollection _iTunesTracks = null;
        /// <summary>
        /// Keyed by the lower-cased album name, so "Abbey Road" and "abbey road" share one entry.
        /// The grid handlers look rows up by lower-casing the Album cell text the same way.
        /// </summary>
        private Dictionary<string, AlbumItem> _albumList = new Dictionary<string, AlbumItem>();
        /// <summary>
        /// Tracks with an empty album name, which get no AlbumItem and no grid row.
        /// </summary>
        private List<TrackItem> _trackWithNoAlbumList = new List<TrackItem>();
        private int _albumCount = 0;
        private int _trackCount = 0;
        /// <summary>
        /// Incremented at most once per album, because the artwork loop in Load_DoWork breaks after
        /// its first item.
        /// </summary>
        private int _albumsWithArtwork = 0;
        private int _albumsWithNoArtwork = 0;
        /// <summary>
        /// Decides in Organize_Completed whether the update button is shown. It is reset only after
        /// an update run completes.
        /// </summary>
        private int _artworkFound = 0;
        private int _artworkNotFound = 0;
        private int _updatedTracksCount = 0;
        private int _updatedAlbumsCount = 0;
        /// <summary>
        /// While true, both grid click handlers ignore input.
        /// </summary>
        private bool _isInProgress = false;
        /// <summary>
        /// Set by the quick start "find and update" choice so that Organize_Completed starts the
        /// update right after the search.
        /// </summary>
        private bool _updateOnFindComplete = false;
        /// <summary>
        /// Set once the activation dialog returns OK. From then on the update worker skips the
        /// activation check.
        /// </summary>
        private bool _activated = false;
        /// <summary>
        /// Counts albums visited by update runs and is never reset, so the count carries across
        /// runs. The check starts once it reaches _maxActicationCount.
        /// </summary>
        private int _acticationCount = 0;
        private int _maxActicationCount = 50;
        /// <summary>
        /// Created unsignalled so that the update worker's WaitOne blocks until the UI thread calls
        /// Set after a successful activation.
        /// </summary>
        private System.Threading.ManualResetEvent locker =
            new System.Threading.ManualResetEvent(false); 

        /// <summary>
        /// Row tint categories that getBackroundcolor maps to colours and ChangeBColor applies.
        /// </summary>
        private enum CellBackround
        {
            HasArtwork,
            FoundArt,
            NotFound
        }

        /// <summary>
        /// Light grey means the album already had art, green means art was just found, and pink
        /// means nothing was found; any other value gives white.
        /// </summary>
        private Color getBackroundcolor(CellBackround colorType)
        {
            if (colorType == CellBackround.NotFound)
                return Color.FromArgb(255, 232, 236);
            else
                if (colorType == CellBackround.FoundArt)
                    return Color.FromArgb(221, 255, 217);
                else
                    if (colorType == CellBackround.HasArtwork)
                        return Color.FromArgb(239, 239, 239);
                    else return Color.White;
        }

        public belsaRix()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the splash image, which Load_Completed hides again, and then starts loading with
        /// the given application object.
        /// </summary>
        public void LoadITunesApp(iTunesApp iTunesApp)
        {
			pictureBox1.Visible = true;
            _iTunesApp = iTunesApp;
            LoadITunesLibrary();
        }

        /// <summary>
        /// Sets the progress bar range to the track count, since Load_DoWork reports the raw track
        /// index as progress.
        /// </summary>
        private void LoadITunesLibrary()
        {
            _iTunesTracks = _iTunesApp.LibraryPlaylist.Tracks;
            _trackCount = _iTunesTracks.Count;
            _albumCount = 0;
            albumView.Rows.Clear();
            StartProgressMode("Loading iTunes Library.", _trackCount);
            loadWorker.RunWorkerAsync();
        }

        /// <summary>
        /// ProgressBar throws if Value goes outside 0..Maximum, so every progress report during the
        /// run must stay within progressMaximum.
        /// </summary>
        private void StartProgressMode(string message, int progressMaximum)
        {
            _isInProgress = true;
            albumView.Cursor = Cursors.WaitCursor;
            organizeLibrary.Enabled = false;
            statusLabel.Text = message;
            updateToITunes.Visible = false;
            progressBar.Visible = true;
            progressBar.Maximum = progressMaximum;
            progressBar.Value = 0;
        }

        /// <summary>
        /// Restores the idle state. showUpdateButton controls whether "Update to iTunes" stays
        /// visible.
        /// </summary>
        private void StopProgressMode(string message, bool showUpdateButton)
        {
            _isInProgress = false;
            statusLabel.Text = message;
            albumView.Cursor = Cursors.Default;
            organizeLibrary.Enabled = true;
            progressBar.Visible = false;
            updateToITunes.Visible = showUpdateButton;
        }

        #region Load Ituens

        /// <summary>
        /// Runs on the worker thread, so it touches no controls. New albums go to the UI thread
        /// through ReportProgress.
        /// </summary>
        private void Load_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 0; i < _trackCount; i++)
            {
                try
                {
                    Utils.ReportAction(String.Format(
                        "album track count {0}, i {1}",
                        _trackCount,i));
                    // The collection is 1-based, so loop index 0 reads the first track.
                    IITTrack iTunesTrack = _iTunesTracks[i + 1];
                    IITFileOrCDTrack fileTrack = iTunesTrack as IITFileOrCDTrack;
                    // Only file or CD tracks with a non-null Location are kept, because the update
                    // step later needs the file path.
                    if ((fileTrack != null) && (fileTrack.Location != null))
                    {
                        Utils.ReportAction(String.Format(
                            "adding iTunes track {0}, album {1}",
                            iTunesTrack.Name, iTunesTrack.Album));

                        TrackItem track = new TrackItem(iTunesTrack.Index,
                            iTunesTrack.Name,
                            iTunesTrack.Artist,
                            iTunesTrack.Album,
                            iTunesTrack.Genre);
                        track.Type = track.TrackType;

                        // Marking the track NoAlbum is what keeps it out of _albumList in the
                        // following check.
                        if (String.IsNullOrEmpty(track.Album))
                        {
                            Utils.ReportAction("no album");
                            track.Status = ItemStatus.NoAlbum;
                            _trackWithNoAlbumList.Add(track);
                        }

                        if (track.Status != ItemStatus.NoAlbum)
                        {
                            Utils.ReportAction("status not no album");
                            AlbumItem album;
                            // The first track met for an album creates the AlbumItem, so the
                            // album's artist is taken from that track. Later tracks are only
                            // appended.
                            if (!_albumList.ContainsKey(track.Album.ToLower()))
                            {
                                _albumCount++;
                                Utils.ReportAction(String.Format(
                                    "album count {0}",_albumCount));

                                album = new AlbumItem(track.Album, track.Artist);
                                album.TrackList.Add(track);

                                // Only the first artwork of the first track is saved. The break
                                // runs whether the save succeeded or failed, and the Updated
                                // status marks the album as already having art.
                                foreach (IITArtwork iTunesArtwork in iTunesTrack.Artwork)
                                {
                                    try
                                    {
                                        ArtworkItem artwork = new ArtworkItem();
                                        iTunesArtwork.SaveArtworkToFile(artwork.CreateTempFile());
                                        album.ArtworkList.Add(artwork);
                                        album.Status = ItemStatus.Updated;
                                        _albumsWithArtwork++;
                                    }
                                    catch (Exception ex)
                                    {
                                        Utils.ReportError("Load_DoWork - saving artwork for " + album.Album, ex);
                                    }
                                    break;
                                }
                                _albumList.Add(track.Album.ToLower(), album);
                                string message = String.Format("Loading album from iTunes: {0}.", track.Album);
                                // The percent argument is unused. ProcessStatus carries i for the
                                // bar, so the bar advances only when a new album appears.
                                loadWorker.ReportProgress(0,
                                    new ProcessStatus(i, message, album));
                            }
                            else
                            {
                                album = _albumList[track.Album.ToLower()];
                                album.TrackList.Add(track);
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    // A failing track is logged and the loop moves on to the next index.
                    Utils.ReportError("load_work", exc);
                }
            }
            // For example, 120 albums with 90 having artwork leaves 30, which ShowQuickStart uses
            // to decide whether to offer a search.
            _albumsWithNoArtwork = _albumCount - _albumsWithArtwork;
        }

        /// <summary>
        /// Runs on the UI thread and adds the row. It stores the returned row index in
        /// GridViewRowIndex so later handlers can find the row.
        /// </summary>
        private void Load_ProcessChanged(object sender, ProgressChangedEventArgs e)
        {
            ProcessStatus status = (ProcessStatus)e.UserState;
            progressBar.Value = status.Index;
            statusLabel.Text = status.Message;
            if (status.Album != null)
            {
                Utils.ReportAction(String.Format(
                    "load process {0}, {1}",
                    Album.Name,_albumCount));
                AlbumItem album = status.Album;
                // The cell order must match the designer's column order: Artwork, Album, Artist,
                // then the action button.
                object[] rowCells = { album.ActiveArtwork, 
                        album.Album, album.Artist, GetActionButton(album)};
                album.GridViewRowIndex = albumView.Rows.Add(rowCells);
                if (album.HasArtwork)
                {
                    ChangeBColor(album.GridViewRowIndex, CellBackround.HasArtwork);
                }
            }
        }

        /// <summary>
        /// Chooses the icon for the action column. Found or Updated albums get the remove icon,
        /// ArtworkNotFound gets the not-found icon, and every other status gets the get-artwork
        /// icon.
        /// </summary>
        public Bitmap GetActionButton(AlbumItem album)
        {
            if (album.Status == ItemStatus.ArtworkFound || album.Status == ItemStatus.Updated)
                return Resources.RemoveArtwork;
            else
                if (album.Status == ItemStatus.ArtworkNotFound)
                    return Resources.NotFound;
                else
                    return Resources.GetArtwork;
        }

        private void Load_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            Utils.ReportAction(String.Format(
                "load complete begin {0}",
                _albumCount));
            String message = String.Format("{0} albums and {1} tracks loaded from iTunes.",
                                _albumCount, _trackCount);
            StopProgressMode(message, false);

            pictureBox1.Visible = false;

			// Runs after StopProgressMode so the search it may start begins from an idle state.
			ShowQuickStart();

            Utils.ReportAction(String.Format(
                "load complete end {0}",
                _albumCount));
        }

        /// <summary>
        /// Shown only when at least one album lacks artwork. FindAndUpdate searches and then
        /// updates, while FindAndView only searches.
        /// </summary>
        private void ShowQuickStart()
        {
            if (_albumsWithNoArtwork > 0)
            {
                QuickStart quickStart = new QuickStart(_albumsWithNoArtwork);
                quickStart.ShowDialog();

                if (quickStart.FindAndUpdate)
                {
					StartProgressMode("Finding artwork for albums.", _albumCount);
					organizeWorker.RunWorkerAsync();
					// Setting this after RunWorkerAsync is still in time. Organize_Completed runs
					// on the UI thread and so cannot run before this handler returns.
					_updateOnFindComplete = true;
				}
				else
					if (quickStart.FindAndView)
					{
						StartProgressMode("Finding artwork for albums.", _albumCount);
						organizeWorker.RunWorkerAsync();
					}
            }
        }
        #endregion

        #region Organize
        /// <summary>
        /// A manual search clears the chain flag, so its results are only shown and not written.
        /// </summary>
        private void OnOrganizeLibraryClick(object sender, EventArgs e)
        {
			_updateOnFindComplete = false;
			StartProgressMode("Finding artwork for albums.", _albumCount);
            organizeWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Searches only albums without artwork. count is the 1-based number of searched albums, so
        /// it stays within the _albumCount progress range.
        /// </summary>
        private void Organize_DoWork(object sender, DoWorkEventArgs e)
        {
            // This only warns; the search loop runs either way.
            CheckInternetConnection();
            int count = 1;
            foreach (AlbumItem album in _albumList.Values)
            {
                if (!album.HasArtwork)
                {
                    try
                    {
                        // Any exception from the search service ends the whole loop after the
                        // message box.
                        AlbumSearch.Search(album);
                    }
                    catch
                    {
                        MessageBox.Show("The service to get artwork for your albums is not available, please try later.",
                        "belsaRix service is not available");
                        break;
                    }
                    string message = String.Empty;
                    if (album.Status == ItemStatus.ArtworkFound)
                    {
                        _artworkFound++;
                        message = String.Format("Artwork found for album \"{0}\".", album.Album);
						System.Threading.Thread.Sleep(100);
                    }
                    else
                    {
                        _artworkNotFound++;
                        message = "";
                    }
                    // Reported for both outcomes so that every searched row gets its tint and
                    // icon. The message is empty when nothing was found.
                    organizeWorker.ReportProgress(0, new ProcessStatus(count, message, album));
                    count++;
                }
            }
        }
        
        /// <summary>
        /// Updates the artwork cell only when art was found. It tints the row green or pink and
        /// refreshes the action icon in both cases.
        /// </summary>
        private void Organize_ProcessChanged(object sender, ProgressChangedEventArgs e)
        {
            ProcessStatus status = (ProcessStatus)e.UserState;
            progressBar.Value = status.Index;
            statusLabel.Text = status.Message;
            AlbumItem album = status.Album;
            if (album.Status == ItemStatus.ArtworkFound)
            {
                albumView.Rows[album.GridViewRowIndex].Cells[0].Value = album.ActiveArtwork;
                ChangeBColor(album.GridViewRowIndex, CellBackround.FoundArt);
            }
            else
            {
                ChangeBColor(album.GridViewRowIndex, CellBackround.NotFound);
            }
            albumView.Rows[album.GridViewRowIndex].Cells["GetRemoveArtWork"].Value = GetActionButton(album); 
        }

        private void Organize_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            String message = String.Empty;
            bool showUpdateButton = false;
            if (_artworkFound > 0)
            {
                message = String.Format("Artwork found for {0} albums. Click \"Update to iTunes\" to submit.",_artworkFound);
                showUpdateButton = true;
            }
            else
            {
                message = "No new artwork found.";
            }
            StopProgressMode(message, showUpdateButton);
			// Runs after StopProgressMode has shown the search result, then immediately re-enters
			// progress mode for the update.
			if (_updateOnFindComplete)
			{
				StartProgressMode("Updating to iTunes.", _albumList.Count);
				InitUpdateWorker();
				updateWorker.RunWorkerAsync();
			}
        }
        #endregion

        #region Update iTunes

		/// <summary>
		/// InitializeComponent never creates updateWorker, so this must run before each
		/// RunWorkerAsync on it. A fresh worker per run also gets each handler attached only once.
		/// </summary>
		private void InitUpdateWorker()
		{
			updateWorker = new BackgroundWorker();
			updateWorker.WorkerReportsProgress = true;
			updateWorker.WorkerSupportsCancellation = true;
			updateWorker.DoWork += new DoWorkEventHandler(UpdateWorker_DoWork);
			updateWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(UpdateWorker_RunWorkerCompleted);
			updateWorker.ProgressChanged += new ProgressChangedEventHandler(UpdateWorker_ProgressChanged);
		}

		private void OnUpdateToITunes(object sender, EventArgs e)
        {
			// Zeroes the counters so the completion message reports only this run.
			_updatedAlbumsCount = 0;
			_updatedTracksCount = 0;
            StartProgressMode("Updating to iTunes.", _albumList.Count);
			InitUpdateWorker();
			updateWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. For each album with ArtworkFound, it deletes every existing
        /// artwork on each of its tracks, clears the file's read-only flag, and adds the album's
        /// active artwork file.
        /// </summary>
        private void UpdateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int count = 1;
            foreach (AlbumItem album in _albumList.Values)
            {
				_acticationCount++;
				// The check happens only when not activated and the count has reached the maximum.
				// With the limit at 50, the 50th album visited tests 50 < 50, which is false, so
				// Utils.IsActivated is consulted.
				if (!(_activated || (_acticationCount < _maxActicationCount)))
				{
					if (!Utils.IsActivated())
					{
						updateWorker.ReportProgress(0, new ProcessStatus(count, "Activate belsaRix"));
						// Blocks this thread while the UI thread shows the activation dialog. An
						// OK result calls Set and the loop continues.
						locker.WaitOne();
					}
				}
                if (album.Status == ItemStatus.ArtworkFound)
                {
                    foreach (TrackItem tr in album.TrackList)
                    {
                        string message = String.Format("Updating to iTunes album \"{1}\" track \"{0}\".", tr.TrackName, album.Album);
                        updateWorker.ReportProgress(0, new ProcessStatus(count, message));
                        try
                        {
                            // Uses the index recorded at load time to get back the live iTunes
                            // track.
                            IITTrack iTunesTrack = _iTunesTracks[tr.Index];
                            foreach (IITArtwork iTunesArtwork in iTunesTrack.Artwork)
                            {
                                iTunesArtwork.Delete();
                            }
                            PrepearFileForChange(iTunesTrack);
                            iTunesTrack.AddArtworkFromFile(album.ActiveArtworkFile);
                            // Any track that succeeds marks the album Updated. That counts the
                            // album once below and keeps it out of later update runs.
                            album.Status = ItemStatus.Updated;
                            _updatedTracksCount++;
                        }
                        catch (Exception exc)
                        {
                            Utils.ReportError("AddArtworkFromFile " + album.Album, exc);
                        }
                    }
                    if (album.Status == ItemStatus.Updated)
                    {
                        _updatedAlbumsCount++;
                    }
                }
                // Advances for every album, not only updated ones, matching the _albumList.Count
                // progress range.
                count++;
            }
        }

        private void UpdateWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ProcessStatus status = (ProcessStatus)e.UserState;
            // Matched by exact text, so it must stay identical to the activation message sent by
            // UpdateWorker_DoWork.
            if (status.Message == "Activate belsaRix")
            {
				Activate activateDialog = new Activate();
				activateDialog.ShowDialog();
				// OK releases the waiting worker and sets _activated so that no later album
				// triggers the dialog.
				if (activateDialog.DialogResult == DialogResult.OK)
				{
					locker.Set();
					progressBar.Value = status.Index;
					statusLabel.Text = status.Message;
					_activated = true;
				}
				else
				{
					// Leaves the event unsignalled and shows the counts updated so far.
					locker.Reset();
					String message = String.Format("Artwork for {0} albums and {1} tracks updated to iTunes.",
										_updatedAlbumsCount, _updatedTracksCount);
					StopProgressMode(message, false);
				}
            }
            else
            {
                progressBar.Value = status.Index;
                statusLabel.Text = status.Message;
            }
        }

        private void UpdateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            String message = String.Format("Artwork for {0} albums and {1} tracks updated to iTunes.",
                                _updatedAlbumsCount, _updatedTracksCount);
            // The artwork found so far is sent, so a later search counts only what it finds.
            _artworkFound = 0;
            StopProgressMode(message,false);
        }
        #endregion

        #region DataGrid events

        /// <summary>
        /// Acts only on the action column (index 3) and ignores the header row (-1). Found or
        /// updated art is cleared, not-found albums are left alone, and anything else is searched
        /// synchronously on the UI thread.
        /// </summary>
        private void albumView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!_isInProgress)
            {
                if (e.ColumnIndex == 3)
                {
                    if (e.RowIndex >= 0)
                    {
                        DataGridViewRow row = albumView.Rows[e.RowIndex];
                        // Uses the same lower-cased key as Load_DoWork to find the album behind
                        // the row.
                        AlbumItem album = _albumList[row.Cells["Album"].Value.ToString().ToLower()];
                        if (album.Status == ItemStatus.ArtworkFound || album.Status == ItemStatus.Updated)
                        {
                            album.ClearArtworkList();
                            row.Cells[0].Value = Resources.NoArtwork;
							row.Cells["GetRemoveArtWork"].Value = GetActionButton(album);
                        }
                        else
                            if (album.Status == ItemStatus.ArtworkNotFound)
                            {
                                // artwork was not found - bail 
                            }
                            else
                            {
                                CheckInternetConnection();
                                // A maximum of 1 gives a single-step bar for a single-album
                                // search.
                                StartProgressMode(String.Format("Finding artwork for album \"{0}\".", album.Album), 1);
                                try
                                {
                                    AlbumSearch.Search(album);
                                }
                                catch
                                {
                                    MessageBox.Show("The service to get artwork for your albums is not available, please try later.",
                                    "belsaRix service is not available");
                                }
                                if (album.Status == ItemStatus.ArtworkFound)
                                {
                                    row.Cells[0].Value = album.ActiveArtwork;
                                    row.Cells["GetRemoveArtWork"].Value = GetActionButton(album);
                                    StopProgressMode(String.Format("Artwork found for album \"{0}\".", album.Album), true);
                                }
                                else
                                {
                                    // Keeps the update button as visible as it was before this
                                    // search.
                                    StopProgressMode(String.Format("Artwork not found for album \"{0}\".", album.Album), updateToITunes.Visible);
                                }
                            }
                    }
                }
            }
        }


        /// <summary>
        /// A double click outside the action column opens ChangeArtwork for the selected row. With
        /// MultiSelect off and full-row selection, at most one row is selected.
        /// </summary>
        private void albumView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!_isInProgress)
            {
                if (e.ColumnIndex != 3)
                {
                    if (albumView.SelectedRows.Count > 0)
                    {
                        DataGridViewRow row = albumView.SelectedRows[0];
                        AlbumItem album = _albumList[row.Cells["Album"].Value.ToString().ToLower()];
                        if (album != null)
                        {
                            ChangeArtwork changeDialog = new ChangeArtwork(album);
                            if (changeDialog.ShowDialog() == DialogResult.OK)
                            {
                                StartProgressMode(String.Format("Change artwork for album \"{0}\".", album.Album), 1);
                                // Takes the album back from the dialog, then shows its active
                                // artwork, action icon and found tint.
                                album = changeDialog.Album;
                                albumView.SelectedRows[0].Cells[0].Value = album.ActiveArtwork;
                                albumView.SelectedRows[0].Cells["GetRemoveArtWork"].Value = GetActionButton(album);
                                ChangeBColor(album.GridViewRowIndex, CellBackround.FoundArt);
                                // Fills the single-step bar before StopProgressMode hides it.
                                progressBar.Value = 1;
                                StopProgressMode(String.Format("Artwork set for album \"{0}\".", album.Album), true);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Clears the read-only attribute on the track's file so that the artwork can be written.
        /// Failures are logged and not rethrown, so the update still attempts AddArtworkFromFile.
        /// </summary>
        private void PrepearFileForChange(IITTrack iTunesTrack)
        {
            IITFileOrCDTrack fileTrack = iTunesTrack as IITFileOrCDTrack;
            try
            {
                FileInfo fileInfo = new FileInfo(fileTrack.Location);
                if (fileInfo.IsReadOnly)
                {
                    fileInfo.IsReadOnly = false;
                }
            }
            catch (Exception exc)
            {
                Utils.ReportError("PrepearFileForChange " + iTunesTrack.Name, exc);
            }
        }

        /// <summary>
        /// Only warns the user; callers continue either way.
        /// </summary>
        public void CheckInternetConnection()
        {
            if (!Utils.IsConnectedToInternet())
            {
                MessageBox.Show("You need to be connected to the internet to run this process.", "belsaRix is offline");
            }
        }

        /// <summary>
        /// Tints only the Album and Artist cells (columns 1 and 2). The artwork and action cells
        /// keep their default style.
        /// </summary>
        private void ChangeBColor(int index, CellBackround backround)
        {
            albumView.Rows[index].Cells[1].Style.BackColor = getBackroundcolor(backround);
            albumView.Rows[index].Cells[2].Style.BackColor = getBackroundcolor(backround);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
