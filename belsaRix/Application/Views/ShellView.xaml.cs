/*
 * Code-behind for the main window; InitializeComponent loads its XAML.
 */
using System.Windows.Controls;

namespace belsaRix.Application.Views
{
    public partial class ShellView : System.Windows.Window
    {
        public ShellView()
        {
            InitializeComponent();
        }
    }
}
