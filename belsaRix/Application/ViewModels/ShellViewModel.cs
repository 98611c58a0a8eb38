/*
 * Holds the application's current screen. Switching a view replaces CurrentPresenter, which
 * CurrentViewModel exposes, and construction opens the repository screen first.
 */
using belsaRix.Integration.Interfaces;
using Caliburn.PresentationFramework.ApplicationModel;
using StructureMap;

namespace belsaRix.Application.ViewModels
{
    public partial class ShellViewModel : PresenterManager, IShell
    {      
        private IContainer _container;
        
        public string ApplicationTitle
        {
            get { return "belsaRix"; }
        }

        public IPresenter CurrentViewModel
        {
            get { return CurrentPresenter; }
        }

        /// <summary>
        /// Fixed to true, so with this shell the album list's artwork search goes to the
        /// multiple-search screen.
        /// </summary>
        public bool EnableMultipleSearch
        {
            get
            {
                return true;
            }
        }

        public ShellViewModel(IContainer container, ILicenseService licenseService)
        {
            _container = container;
            SwitchView<OpenRepositoryViewModel>();
        }

        public void SwitchView(ViewModel newViewModel)
        {
            CurrentPresenter = newViewModel;
        }

        public void SwitchView<ViewModelType>() where ViewModelType : ViewModel
        {
            // Delegates to the overload that takes a setup callback, passing no setup.
            SwitchView<ViewModelType>(null);
        }
    }
}
