/*
 * Shows one album from a list and steps to the album before or after it in that list, or returns
 * to the list screen.
 */
using System.Collections.Generic;
using System.Linq;
using belsaRix.Integration.Entities;

namespace belsaRix.Application.ViewModels
{
    // one album of the album list, with the list as it was filtered to step through
    public class AlbumDetailsViewModel : ViewModel
    {
        private Album _album;

        public IEnumerable<Album> AlbumList { get; set; }

        public Album Album
        {
            get { return _album; }
            set
            {
                _album = value;
                NotifyOfPropertyChange("Album");
            }
        }

        public void Previous()
        {
            // Keeps the albums before the current one and takes the last of them. At the first
            // album nothing comes before it, so the result is null and Album stays unchanged.
            Album = AlbumList.TakeWhile(a => a != Album).LastOrDefault() ?? Album;
        }

        public void Next()
        {
            // Skips past the current album and takes the one after it. At the last album, or when
            // the album is not in the list, nothing is left and Album stays unchanged.
            Album = AlbumList.SkipWhile(a => a != Album).Skip(1).FirstOrDefault() ?? Album;
        }

        public void Back()
        {
            Shell.SwitchView<AlbumListViewModel>();
        }
    }
}
