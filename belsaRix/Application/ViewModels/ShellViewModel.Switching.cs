using System;
using belsaRix.Integration.Interfaces;
using Caliburn.PresentationFramework.ApplicationModel;
using Caliburn.PresentationFramework.Invocation;

namespace belsaRix.Application.ViewModels
{
    public partial class ShellViewModel
    {
        public void SwitchView<ViewModelType>(Action<ViewModelType> prepare) where ViewModelType : ViewModel
        {
            ((IShell)this).SwitchView(prepare);
        }

        // view models are made and shown on the UI thread, whichever thread asks for them
        void IShell.SwitchView<T>(Action<T> prepare)
        {
            Execute.OnUIThread(() =>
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
            });
        }

        public void Close()
        {
            System.Windows.Application.Current.Shutdown();
        }
    }
}
