using System;
using System.Windows.Forms;

namespace belsaRix.Dialogs
{
    /// <summary>
    /// Offers to find the missing artwork and either write it to iTunes at once or show it first.
    /// </summary>
    public partial class QuickStart : Form
    {
        public bool FindAndUpdate = false;
        public bool FindAndView = false;

        public QuickStart(int albumsWithNoArtwork)
        {
            InitializeComponent();
            messageLabel.Text = String.Format("{0} albums in your iTunes library have no artwork. belsaRix can find it for you.", albumsWithNoArtwork);
        }

        private void OnFindAndUpdateClick(object sender, EventArgs e)
        {
            FindAndUpdate = true;
        }

        private void OnFindAndViewClick(object sender, EventArgs e)
        {
            FindAndView = true;
        }
    }
}
