/*
 * Code-behind for the album process view; InitializeComponent loads its XAML.
 */
using System.Windows.Controls;

namespace belsaRix.Application.Views
{
    public partial class AlbumProcessView : UserControl
    {
        public AlbumProcessView()
        {
            InitializeComponent();
        }
    }
}
