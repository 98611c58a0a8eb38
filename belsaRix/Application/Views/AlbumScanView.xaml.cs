/*
 * Code-behind for the album scan view; the constructor only loads the layout defined in XAML.
 */
using System.Windows.Controls;
using Caliburn.Core.IoC;
using Caliburn.PresentationFramework.Triggers;

namespace belsaRix.Application.Views
{
    public partial class AlbumScanView : UserControl
    {
        public AlbumScanView()
        {
            InitializeComponent();
        }
    }
}
