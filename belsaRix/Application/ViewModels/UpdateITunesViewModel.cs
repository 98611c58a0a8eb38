/*
 * Saves each changed album back through the album repository, one at a time on the base class's
 * worker thread. The licence service is asked before every save. Found counts the saved albums,
 * and the track total is kept separately for the completion screen.
 */
using System.Linq;
using belsaRix.Application.Views;
using belsaRix.Integration.Entities;
using belsaRix.Integration.Interfaces;
using belsaRix.Integration.Utilities;

namespace belsaRix.Application.ViewModels
{
    /// <summary>
    /// Writes each album whose artwork changed back to the repository while the licence allows it;
    /// a refused album ends the import on the trial expired screen, a finished one on import completed.
    /// </summary>
    [Caliburn.PresentationFramework.ApplicationModel.View(typeof(AlbumProcessView))]
    public class UpdateITunesViewModel : AlbumProcessBase
    {
        private readonly IAlbumRepository _albumRepository;
        private readonly ILicenseService _licenseService;
        private int _updatedTracks;

        public UpdateITunesViewModel(IAlbumRepository albumRepository, ILicenseService licenseService)
            : base("{0} Imported", "{0} Left")
        {
            _albumRepository = albumRepository;
            _licenseService = licenseService;
            // Only albums marked dirty are queued for saving.
            Albums = albumRepository.GetAlbums().Where(a => a.IsDirty).ToBindable();
        }

        public override string ActionName
        {
            get { return "Importing artwork into iTunes"; }
        }

        public override string RightButtonLabel
        {
            get { return "Cancel"; }
        }

        public override void RightButtonClicked()
        {
            // Switches to the list at once without waiting for the loop. PostProcess later sees
            // Canceled and does not switch screens again.
            Cancel();
            Shell.SwitchView<AlbumListViewModel>();
        }

        protected override bool ProcessAlbum(Album album)
        {
            // Asked before every album, so a trial can end partway: albums already saved stay
            // saved, and the rest stay dirty.
            if (!_licenseService.PermissionToUpdateAlbum())
            {
                Shell.SwitchView<TrialExpiredViewModel>(vm =>
                {
                    vm.TrialUpdateCount = Found;
                    // Saved albums are cleared below, so this counts the refused album and those
                    // not yet reached, e.g. 10 queued with 3 saved gives 7.
                    vm.RemainingAlbums = Albums.Count(a => a.IsDirty);
                });
                // Throwing skips PostProcess, so the completion screen never replaces the trial
                // screen.
                throw new ProcessAbortException();
            }

            _albumRepository.SaveAlbum(album);
            // Cleared only after SaveAlbum returns, so an album whose save throws stays dirty.
            album.IsDirty = false;
            // Adds this album's track count, e.g. albums of 12 and 9 tracks give 21.
            _updatedTracks += album.Tracks.Count;
            return true;
        }

        protected override void PostProcess()
        {
            if (!Canceled)
            {
                Shell.SwitchView<ImportCompletedViewModel>(vm =>
                {
                    vm.UpdatedAlbums = Found;
                    vm.UpdatedTracks = _updatedTracks;
                });
            }
        }
    }
}
