/*
 * Searches for artwork one album at a time, for every album in the repository that has none,
 * trying each injected artwork service in turn. ProcessAlbum, PostProcess and the button members
 * override AlbumProcessBase members. The base constructor receives the "{0} Found" and "{0}
 * Missing" templates.
 */
using System;
using System.Linq;
using Caliburn.PresentationFramework.ApplicationModel;
using belsaRix.Integration.Entities;
using belsaRix.Integration.Interfaces;
using belsaRix.Integration.Utilities;
using belsaRix.Application.Views;

namespace belsaRix.Application.ViewModels
{
    [Caliburn.PresentationFramework.ApplicationModel.View(typeof(AlbumProcessView))]
    public class FindArtworksViewModel : AlbumProcessBase
    {
        private readonly BelsaRixService[] _artworkServices;
        private ILoggerService _loggerService;

        public override string ActionName
        {
            get { return "Searching for artwork"; }
        }

        public FindArtworksViewModel(
            IAlbumRepository albumRepository,
            BelsaRixService[] artworkServices,
            ILoggerService loggerService)
            : base("{0} Found", "{0} Missing")
        {
            DisplayAlbumAfterProcessing = true;
            Albums = albumRepository.GetAlbums().Where(a => a.Artwork == null).ToBindable();
            _artworkServices = artworkServices;
            _loggerService = loggerService;

            // With nothing to search, the step cancels itself and goes straight back to the album
            // list.
            if (Albums.Count == 0)
            {
                Cancel();
                Shell.SwitchView<AlbumListViewModel>();
                return;
            }

            // This label stays until the first album receives artwork, at which point ProcessAlbum
            // clears it.
            ActionFinishedLabel = "No artwork found";
        }

        protected override void PostProcess ()
        {
            if(!Canceled)
                Shell.SwitchView<AlbumListViewModel>();
        }

        public override string RightButtonLabel
        {
            get { return "Skip this step"; }
        }

        public override void RightButtonClicked()
        {
            Cancel();
            Shell.SwitchView<AlbumListViewModel>();
        }
        
        public override string LeftButtonLabel
        {
            get { return "Review results"; }
        }

        public override void LeftButtonClicked()
        {
            Shell.SwitchView<AlbumListViewModel>();
        }

        protected override bool ProcessAlbum(Album album)
        {
            // Null or empty parts are joined as empty strings, and Trim removes the leftover
            // space, so artist "" and album "Blue" give the query "Blue".
            string query = string.Join(" ", album.ArtistName, album.AlbumName).Trim();

            // Services are tried in array order. If a service has no results, or its download
            // fails with a WebException, the next service is tried; the first saved artwork ends
            // the search.
            foreach (BelsaRixService service in _artworkServices)
            {
                var results = service.FindArtwork(query);
                if (results.Count > 0)
                {
                    try
                    {
                        results[0].SaveLocal();
                        album.Artwork = results[0];
                        if (ActionFinishedLabel != null)
                            ActionFinishedLabel = null;
                    }
                    catch (System.Net.WebException ex)
                    {
                        _loggerService.Warning("Failed to download artwork.", ex);
                        continue;
                    }
                    break;
                }

            }

            // True only when a service supplied artwork whose local save succeeded, because
            // Artwork is assigned only after SaveLocal returns.
            return album.Artwork != null;
        }
    }
}
