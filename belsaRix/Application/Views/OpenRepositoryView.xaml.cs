/*
 * Code-behind whose only member is a constructor that loads the control's XAML-defined content
 * through InitializeComponent; it adds no logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using belsaRix.Application.ViewModels;
using belsaRix.Integration.Interfaces;

namespace belsaRix.Application.Views
{
	/// <summary>
	/// Interaction logic for OpenRepositoryView.xaml
	/// </summary>
	public partial class OpenRepositoryView : UserControl
	{
		// default constructor
		public OpenRepositoryView()
		{
			this.InitializeComponent();
		}
	}
}
