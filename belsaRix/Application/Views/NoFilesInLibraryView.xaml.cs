/*
 * Code-behind that only loads the control's XAML-defined content through InitializeComponent and
 * adds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using belsaRix.Integration.Interfaces;

namespace belsaRix.Application.Views
{
	/// <summary>
	/// Interaction logic for NoFilesInLibraryView.xaml
	/// </summary>
	public partial class NoFilesInLibraryView : UserControl
	{
		public NoFilesInLibraryView()
		{
			this.InitializeComponent();
		}
	}
}
