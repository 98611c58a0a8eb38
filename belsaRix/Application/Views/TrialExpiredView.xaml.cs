using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using belsaRix.Application.ViewModels;
using belsaRix.Integration.Interfaces;

namespace belsaRix.Application.Views
{
	/// <summary>
	/// Interaction logic for TrialExpiredView.xaml
	/// </summary>
	public partial class TrialExpiredView : UserControl
	{
		// default constructor
		public TrialExpiredView()
		{
			// Loads the XAML-defined content. Any behavior belongs to the bound view model, not to
			// this class.
			this.InitializeComponent();
		}
	}
}
