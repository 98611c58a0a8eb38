/*
 * Contract of the main window: the current view model, switching views by type, and closing.
 */
using System;
using Caliburn.PresentationFramework.ApplicationModel;

namespace belsaRix.Integration.Interfaces
{
    public interface IShell
    {
        bool EnableMultipleSearch { get; }

        IPresenter CurrentViewModel { get; }

        void SwitchView<T>(Action<T> prepare = null);

        void Close();
    }
}
