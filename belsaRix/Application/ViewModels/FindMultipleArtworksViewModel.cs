/*
 * Searches for artwork in batches, for every album without it, on a BackgroundWorker that
 * OnInitialize starts. StartProcess splits Albums into groups of ALBUMS_PER_QUERY and sends each
 * group to the first service that supports multi-album search. ProcessAlbums writes the returned
 * artwork back to the matching albums, and the view returns to the album list afterwards unless it
 * was canceled or aborted. _currentBulkNr is shared by both methods and maps a result's position
 * back to its album. Cancel asks the worker to stop and, once it has finished, reactivates the
 * album list if that is the current view.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using Caliburn.PresentationFramework.ApplicationModel;
using belsaRix.Integration.Entities;
using belsaRix.Integration.Interfaces;
using belsaRix.Integration.Utilities;
using belsaRix.Application.Views;

namespace belsaRix.Application.ViewModels
{
    [Caliburn.PresentationFramework.ApplicationModel.View(typeof(AlbumProcessView))]
    public class FindMultipleArtworksViewModel : ViewModel
    {
        private const int ALBUMS_PER_QUERY = 50;
        private readonly BelsaRixService[] _artworkServices;
        private ILoggerService _loggerService;
        private BackgroundWorker _worker;
        private int _currentBulkNr;
        private int _selectedAlbumIndex;
        private string _actionFinishedLabel;

        protected bool Canceled { get; set; }
        public Album SelectedAlbum { get; private set; }

        public IList<Album> Albums { get; set; }

        public int SelectedAlbumIndex
        {
            get { return _selectedAlbumIndex; }
            set { _selectedAlbumIndex = value; }
        }

        private bool _isRunning = true;
        public bool IsRunning
        {
            get { return _isRunning; }
            set { _isRunning = value; }
        }

        public string ActionFinishedLabel
        {
            // A null label reads as the default finished message, so setting it to null switches
            // to that text.
            get { return _actionFinishedLabel == null ? string.Format("Finished searching for artwork.") : _actionFinishedLabel; }
            set { _actionFinishedLabel = value; }
        }

        public string RightButtonLabel
        {
            get { return "Skip this step"; }
        }

        public string ActionName
        {
            get { return "Searching for artwork"; }
        }

        public FindMultipleArtworksViewModel(
            IAlbumRepository albumRepository,
            BelsaRixService[] artworkServices,
            ILoggerService loggerService)
        {
            _artworkServices = artworkServices;
            _loggerService = loggerService;

            Albums = albumRepository.GetAlbums().Where(a => a.Artwork == null).ToBindable();
            IsRunning = true;

            // During construction _worker does not exist yet, so Cancel only sets Canceled. If
            // OnInitialize still runs, the batch loop does nothing and PostProcess does not switch
            // views.
            if (Albums.Count == 0)
            {
                Cancel();
                Shell.SwitchView<AlbumListViewModel>();
                return;
            }

            ActionFinishedLabel = "No artwork found";
        }

        protected override void OnInitialize()
        {
            _worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            _worker.DoWork += (sender, e) => StartProcess();
            _worker.RunWorkerAsync();
        }

        private void StartProcess()
        {
            bool abortedProcess = false;
            _currentBulkNr = 0;
            try
            {
                // The batch count rounds up: 120 albums give Math.Ceiling(2.4) = 3 batches,
                // covering indices 0–49, 50–99 and 100–119.
                for(_currentBulkNr = 0; _currentBulkNr < Math.Ceiling((double)Albums.Count / ALBUMS_PER_QUERY); _currentBulkNr++)
                {
                    // Cancellation is checked only between batches, so a batch that has already
                    // been sent is finished first.
                    if(_worker != null && _worker.CancellationPending)
                        break;
                    var query = new List<belsaRixServiceAlbum>();

                    // IDs restart at 0 in every batch, so an ID is the album's offset within its
                    // batch, not its index in Albums.
                    int id = 0;
                    for(int i = _currentBulkNr * ALBUMS_PER_QUERY; i < (_currentBulkNr + 1) * ALBUMS_PER_QUERY && i < Albums.Count; i++)
                    {
                        query.Add(new belsaRixServiceAlbum () { ID = id++, Album = Albums[i].AlbumName, Artist = Albums[i].ArtistName});
                    }

                    ProcessAlbums(query);
                }
            }
            catch(ProcessAbortException)
            {
                abortedProcess = true;
            }

            IsRunning = false;

            if(!abortedProcess)
                PostProcess();
        }

        protected void ProcessAlbums(List<belsaRixServiceAlbum> albumQuery)
        {
            // Only the first service that supports multi-album search is used, even when it
            // returns no artwork; services that don't support it are skipped.
            foreach (BelsaRixService service in _artworkServices)
            {
                if(service.SupportsMultipleAlbumSearch() == false)
                    continue;
                var results = service.FindMultipleArtwork(albumQuery);

                for(int i = 0; i < results.Count; i++)
                    if(results[i] != null)
                    {
                        try
                        {
                            results[i].SaveLocal();
                            // Converts the batch offset back to an index: result 7 of batch 2
                            // belongs to Albums[2 * 50 + 7] = Albums[107]. This relies on
                            // _currentBulkNr, so ProcessAlbums only maps correctly inside the
                            // StartProcess loop.
                            int index = _currentBulkNr * ALBUMS_PER_QUERY + i;
                            Albums[index].Artwork = results[i];
                            // Points the selection at the album just updated. A failed download
                            // leaves both the selection and the artwork unchanged.
                            SelectedAlbumIndex = index;
                            if (ActionFinishedLabel != null)
                            ActionFinishedLabel = null;
                        }
                        catch (System.Net.WebException ex)
                        {
                            _loggerService.Warning("Failed to download artwork.", ex);
                        }
                    }

                break;
            }
        }

        protected void PostProcess ()
        {
            if(!Canceled)
                Shell.SwitchView<AlbumListViewModel>();
        }

        /// <summary>
        /// Handler for the right button, which should skip to the next step
        /// </summary>
        public void RightButtonClicked()
        {
            Cancel();
            Shell.SwitchView<AlbumListViewModel>();
        }

        public void Cancel()
        {
            if (_worker != null)
            {
                // The completion handler is attached only when canceling, and it removes itself
                // after it has run.
                _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnRunWorkerCompleted);
                _worker.CancelAsync();
            }

            Canceled = true;
        }

        protected void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if(Shell.CurrentViewModel.GetType() == typeof(AlbumListViewModel))
                Shell.CurrentViewModel.Activate();

            // Removal works even with a new delegate object, because delegates to the same method
            // on the same instance compare equal.
            _worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(OnRunWorkerCompleted);
        }
    }
}
