/*
 * Code-behind for the repository error view; InitializeComponent loads its XAML layout.
 */
using System.Windows.Controls;

namespace belsaRix.Application.Views
{
    public partial class RepositoryErrorView : UserControl
    {
        public RepositoryErrorView()
        {
            InitializeComponent();
        }
    }
}
