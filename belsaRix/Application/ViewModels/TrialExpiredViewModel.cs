/*
 * Backs the trial-expired screen. It offers three ways out: the activation web page in a new
 * process, the key-entry view with IsImportRunning set, or the album list.
 */
namespace belsaRix.Application.ViewModels
{
    using System.Diagnostics;
    using belsaRix.Integration.Interfaces;

    public class TrialExpiredViewModel : ViewModel
    {
        public int TrialUpdateCount
        {
            get;
            set;
        }

        public int RemainingAlbums
        {
            get;
            set;
        }

        public void ActivateNow()
        {
            Process.Start("http://www.product.example/activate.aspx");
        }

        public void InsertKey()
        {
            Shell.SwitchView<ActivateViewModel>(vm => vm.IsImportRunning = true);
        }

        public void Cancel()
        {
            Shell.SwitchView<AlbumListViewModel>();
        }
    }
}
