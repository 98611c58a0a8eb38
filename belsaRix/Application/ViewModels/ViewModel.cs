using belsaRix.Integration.Interfaces;
using Caliburn.PresentationFramework.ApplicationModel;

namespace belsaRix.Application.ViewModels
{
    public abstract class ViewModel : Presenter
    {
        // the program's one shell, which makes every view model: reachable from their constructors on
        public static IShell Shell { get; internal set; }
    }
}
