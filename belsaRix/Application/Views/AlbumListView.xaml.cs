/*
 * Code-behind for the album list, which passes a double-clicked album to its view model.
 */
using System.Windows.Controls;
using System.Windows.Input;
using belsaRix.Application.ViewModels;
using belsaRix.Integration.Entities;

namespace belsaRix.Application.Views
{
    public partial class AlbumListView : UserControl
    {
        public AlbumListView()
        {
            InitializeComponent();
        }

        // a double click shows the album's details
        private void OnAlbumDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // With nothing selected there is no album to show, so the double click is ignored.
            if (AlbumItems.SelectedItem != null)
            {
                ((AlbumListViewModel)DataContext).ViewAlbum((Album)AlbumItems.SelectedItem);
            }
        }
    }
}
