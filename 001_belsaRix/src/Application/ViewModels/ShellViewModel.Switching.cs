using System;
using belsaRix.Integration.Interfaces;
using Caliburn.PresentationFramework.ApplicationModel;

namespace belsaRix.Application.ViewModels
{
    public partial class ShellViewModel
    {
        public void SwitchView<ViewModelType>(Action<ViewModelType> prepare) where ViewModelType : ViewModel
        {
            ((IShell)this).SwitchView(prepare);
        }

        void IShell.SwitchView<T>(Action<T> prepare)
        {
            ViewModel.Shell = this;
            IPresenter current = CurrentPresenter;
            T viewModel = _container.GetInstance<T>();

            // a view model that switched to another view while it was made is not shown
            if (CurrentPresenter != current)
            {
                return;
            }
            if (prepare != null)
            {
                prepare(viewModel);
            }
            SwitchView((ViewModel)(object)viewModel);
        }

        public void Close()
        {
            System.Windows.Application.Current.Shutdown();
        }
    }
}
