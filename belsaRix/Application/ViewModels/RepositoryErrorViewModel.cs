/*
 * Error screen actions: TryAgain returns to the repository-opening view, and CancelOpening closes
 * the shell.
 */
using belsaRix.Integration.Interfaces;

namespace belsaRix.Application.ViewModels
{
    public class RepositoryErrorViewModel : ViewModel, IRepositoryErrorViewModel
    {

    	public void TryAgain()
        {
			Shell.SwitchView<OpenRepositoryViewModel>();
        }

    	public void CancelOpening()
        {
			Shell.Close();
        }
    }
}
