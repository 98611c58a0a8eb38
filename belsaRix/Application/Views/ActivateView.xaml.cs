/*
 * Code-behind for the activation view; InitializeComponent loads its XAML.
 */
using System.Windows.Controls;

namespace belsaRix.Application.Views
{
    public partial class ActivateView : UserControl
    {
        public ActivateView()
        {
            InitializeComponent();
        }
    }
}
