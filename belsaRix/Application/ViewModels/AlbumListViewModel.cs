/*
 * Presents the repository's albums as a sorted, filtered WPF collection view and drives navigation
 * from the album list to the other screens. The constructor wraps the album list in a
 * CollectionViewSource sorted by artist, whose Filter event runs FilterAlbum for each item
 * whenever the view is refreshed. The artwork, type and search properties only store state for
 * that filter, and Search refreshes the view so they take effect. Activate recounts the badge
 * labels from the source list each time the screen is shown.
 */
using System.Collections.Generic;
using System.Windows.Data;
using belsaRix.Integration.Entities;
using belsaRix.Integration.Interfaces;
using Caliburn.PresentationFramework.Filters;
using Caliburn.PresentationFramework.Triggers;
using System.Linq;
using System;
using belsaRix.Integration.Utils;
using System.ComponentModel;
using System.Windows;

namespace belsaRix.Application.ViewModels
{
    public class AlbumListViewModel : ViewModel, IAlbumListViewModel
    {
        private IAlbumRepository _albumRepository;      
        private ILicenseService _licenseService;
        private CollectionViewSource _albums;
        private FilterByType _typeFilter;
        private FilterByArtwork _artworkFilter;
        private string _searchFilter = "";
        private int _importIntoITunesLabel;
        private int _allLabel;
        private int _newLabel;
        private int _missingLabel;
        private bool _importEnabled;

        public AlbumListViewModel(IAlbumRepository albumRepository, ILicenseService licenseService)
        {
            _licenseService = licenseService;
            _albumRepository = albumRepository;
            var albums = _albumRepository.GetAlbums();

             _albums = new CollectionViewSource();
             _albums.Source = albums;
             _albums.Filter += FilterAlbum;
             _albums.SortDescriptions.Add( new SortDescription("ArtistName", ListSortDirection.Ascending ) );
        }

        public override void Activate()
        {
            // Counts are taken from the whole source list, not the filtered view, so they are the
            // same whichever filters are set.
            if (_albums != null && _albums.Source != null && _albums.Source is IList<Album>)
            {
				var source = _albums.Source as IList<Album>;
				var count = source.Count(x => x.IsDirty);

				ImportEnabled = (count > 0);
                ImportIntoITunesLabel = count;

                // With no dirty albums, the Album artwork filter would show nothing, so the filter
                // is reset to All.
                if (count == 0)
                {
                    ArtworkFilter = FilterByArtwork.All;
                }

                AllLabel = source.Count();
                NewLabel = count;
                MissingLabel = source.Count(x => x.Artwork == null);
            }

            // The setter stores nothing and only raises a change notification, so bindings re-read
            // the license state, which activation on another screen may have changed.
            IsActivated = IsActivated; // true if pro 
        }

        /// <summary>
        /// Runs once per album on each refresh. e.Accepted starts true and each stage can only
        /// clear it, so an album must pass the artwork, type and search checks together.
        /// </summary>
        private void FilterAlbum(Object sender, FilterEventArgs e)
        {
            Album album = (e.Item as Album);

            if (ArtworkFilter == FilterByArtwork.Album)
            {
                e.Accepted = (album.IsDirty);
            }
            else if (ArtworkFilter != FilterByArtwork.All)
            {
                // For any value other than All and Album, only Artwork keeps albums that have
                // artwork; every other value keeps albums without artwork.
                var hasArtwork = (album.Artwork != null);
                var filterSaysArt = (ArtworkFilter == FilterByArtwork.Artwork);
                
                if (hasArtwork != filterSaysArt)
                {
                    e.Accepted = false;
                }
            }

            // Music, Videos and Podcasts each require the matching AlbumType; any other value that
            // is not All lets the album through.
            if (e.Accepted && TypeFilter != FilterByType.All)
            {
                if (TypeFilter == FilterByType.Music && album.AlbumType != AlbumType.Album)
                {
                    e.Accepted = false;
                }
                else if (TypeFilter == FilterByType.Videos && album.AlbumType != AlbumType.Video)
                {
                    e.Accepted = false;
                }
                else if (TypeFilter == FilterByType.Podcasts && album.AlbumType != AlbumType.Podcast)
                {
                    e.Accepted = false;
                }

            }

            if (e.Accepted && !string.IsNullOrEmpty(SearchFilter))
            {
                // This is a case-insensitive prefix search: every space-separated search word must
                // begin some word of the artist or album name. For example, "bea abb" matches "The
                // Beatles" with "Abbey Road", but "eat" matches neither. Repeated spaces produce
                // empty tokens, which match any word.
                var searchTokens = SearchFilter.ToLower().Split(' ');
                
                // Null names are treated as empty so that ToLower and Split do not fail.
                var artistName = (album.ArtistName == null ? string.Empty : album.ArtistName);
                var albumName = (album.AlbumName == null ? string.Empty : album.AlbumName);

                var albumTokens =
                    artistName.ToLower().Split(' ')
                        .Concat(albumName.ToLower().Split(' '));
                    
                e.Accepted = searchTokens.All(q => albumTokens.Any(t => t.StartsWith(q)));
            }
        }

        /// <summary>
        /// Re-runs FilterAlbum over every album and reapplies the artist sort.
        /// </summary>
        private void RefreshSource()
        {
            _albums.View.Refresh();

        }

        // shell goes to search for artwork screen
        public void FindArtworks()
        {
            if (Shell.EnableMultipleSearch)
            {
                Shell.SwitchView<FindMultipleArtworksViewModel>();
            }
            else
            {
                Shell.SwitchView<FindArtworksViewModel>();
            }
        }

        // shell goes to update iTunes
        public void ImportIntoiTunes()
        {
            Shell.SwitchView<UpdateITunesViewModel>();
        }

        // shell shows the details of the given album
        public void ViewAlbum(Album album)
        {
           Shell.SwitchView<AlbumDetailsViewModel>( ( AlbumDetailsViewModel vm ) =>
            {
                vm.Album = album;
                // The details screen gets the currently filtered and sorted sequence, not the
                // whole list. Cast is lazy, so the sequence follows later refreshes of this view.
                vm.AlbumList = _albums.View.Cast<Album>();
            } );
        }

        // shell goes to the activation screen
        public void ActivateNow()
        {
            // Clearing IsImportRunning makes a successful activation return to the album list.
            Shell.SwitchView<ActivateViewModel>(vm => vm.IsImportRunning = false);
        }

        #region Properties
        public ICollectionView Albums
        {
            get { return _albums.View; }
        }

        /// <summary>
        /// This property and the two filter properties below it are read by FilterAlbum. Setting
        /// them only notifies bindings; the view changes on the next refresh.
        /// </summary>
        public FilterByType TypeFilter
        {
            get { return _typeFilter; }
            set
            {
                _typeFilter = value;
                NotifyOfPropertyChange("TypeFilter");
            }
        }

        public FilterByArtwork ArtworkFilter
        {
            get { return _artworkFilter; }
            set
            {
                _artworkFilter = value;
                NotifyOfPropertyChange("ArtworkFilter");
            }
        }

        public string SearchFilter
        {
            get { return _searchFilter; }
            set
            {
                _searchFilter = value;
                NotifyOfPropertyChange("SearchFilter");
            }
        }

        /// <summary>
        /// These labels are set by Activate; ImportIntoITunesLabel and NewLabel both hold the
        /// dirty-album count.
        /// </summary>
        public int ImportIntoITunesLabel
        {
            get { return _importIntoITunesLabel; }
            set
            {
                _importIntoITunesLabel = value;
                NotifyOfPropertyChange("ImportIntoITunesLabel");
            }
        }

        public int AllLabel
        {
            get { return _allLabel; }
            set
            {
                _allLabel = value;
                NotifyOfPropertyChange("AllLabel");
            }
        }

        public int NewLabel
        {
            get { return _newLabel; }
            set
            {
                _newLabel = value;
                NotifyOfPropertyChange("NewLabel");
            }
        }

        public int MissingLabel
        {
            get { return _missingLabel; }
            set
            {
                _missingLabel = value;
                NotifyOfPropertyChange("MissingLabel");
            }
        }

        public bool ImportEnabled
        {
            get { return _importEnabled; }
            set
            {
                _importEnabled = value;
                NotifyOfPropertyChange("ImportEnabled");
            }
        }

        /// <summary>
        /// Reads straight from the license service, so this class holds no copy that could go
        /// stale. The setter exists only to raise the notification that Activate triggers.
        /// </summary>
        public bool IsActivated
        {
            get
            {
                return _licenseService.IsActivated;
            }
            set
            {
                NotifyOfPropertyChange("IsActivated");
            }
        }
        #endregion

        /// <summary>
        /// Applies the current filter settings by refreshing the view.
        /// </summary>
        public void Search()
        {
            RefreshSource();
        }
    }
}
