/*
 * Builds the borderless start-up window that its designer half lays out.
 */
using System.Windows.Forms;

namespace belsaRix.Dialogs
{
    public partial class SplashScreen : Form
    {
        public SplashScreen()
        {
            InitializeComponent();
        }
    }
}
