/*
 * Code-behind for the import-completed view, with no logic beyond loading the layout its XAML
 * defines.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Caliburn.Core.IoC;
using Caliburn.PresentationFramework.Triggers;

namespace belsaRix.Application.Views
{
    public partial class ImportCompletedView : UserControl
    {
        public ImportCompletedView()
        {
            InitializeComponent();
        }
    }
}
