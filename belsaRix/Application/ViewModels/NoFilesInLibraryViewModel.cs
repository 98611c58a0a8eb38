/*
 * Screen that offers to retry opening the library or to quit.
 */
namespace belsaRix.Application.ViewModels
{
    public class NoFilesInLibraryViewModel : ViewModel
    {
        public void TryAgain()
        {
            Shell.SwitchView<OpenRepositoryViewModel>();
        }

        public void Exit()
        {
            Shell.Close();
        }
    }
}
