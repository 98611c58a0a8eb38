/*
 * Starts an album repository scan on initialization and routes the shell to the next view from the
 * repository's ready or error events. PreloadBefore picks the no-files view, the scan progress
 * view, or the requested search view, based on the scan's state.
 */
namespace belsaRix.Application.ViewModels
{
    using System;
    using belsaRix.Integration.Interfaces;

    public class OpenRepositoryViewModel : ViewModel, IOpenRepositoryViewModel
    {
        private readonly IAlbumRepository _albumRepository;

        public OpenRepositoryViewModel(IAlbumRepository albumRepository)
        {
            _albumRepository = albumRepository;
        }

        protected override void OnInitialize()
        {
            // Subscribing before BeginScan means an event raised during that call still reaches
            // these handlers.
            _albumRepository.RepositoryReady += FindArtwork;
            _albumRepository.RepositoryError += RepositoryError;
            _albumRepository.BeginScan();
        }

        public void FindArtwork(object sender, EventArgs e)
        {
            if (Shell.EnableMultipleSearch)
            {
                PreloadBefore(shell => shell.SwitchView<FindMultipleArtworksViewModel>());
            }
            else
            {
                PreloadBefore(shell => shell.SwitchView<FindArtworksViewModel>());
            }
        }

        public void RepositoryError(object sender, EventArgs e)
        {
            Shell.SwitchView<RepositoryErrorViewModel>();
        }

        public void CancelOpening()
        {
            Shell.Close();
        }

        private void PreloadBefore(Action<IShell> handler)
        {
            // A null scan, or a finished count of zero albums, means there is nothing to search. A
            // zero total before HasFoundTotalAlbums is set is not treated as empty.
            if (_albumRepository.Scan == null || (_albumRepository.Scan.TotalAlbums == 0 && _albumRepository.Scan.HasFoundTotalAlbums))
            {
                Shell.SwitchView<NoFilesInLibraryViewModel>();
            }
            else if (_albumRepository.Scan.IsRunning)
            {
                // While the scan runs, the chosen switch is handed to the scan view as AfterScan
                // instead of being run now.
                Shell.SwitchView<AlbumScanViewModel>(vm => vm.AfterScan = handler);
            }
            else
            {
                handler(Shell);
            }
        }
    }
}
