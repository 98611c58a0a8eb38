/*
 * Code-behind for the album details view; InitializeComponent loads its XAML.
 */
using System.Windows.Controls;

namespace belsaRix.Application.Views
{
    public partial class AlbumDetailsView : UserControl
    {
        public AlbumDetailsView()
        {
            InitializeComponent();
        }
    }
}
