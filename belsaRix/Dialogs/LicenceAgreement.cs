using System;
using System.Windows.Forms;

namespace belsaRix.Dialogs
{
    public partial class LicenceAgreement : Form
    {
        public LicenceAgreement()
        {
            InitializeComponent();
        }

        private void OnAcceptClick(object sender, EventArgs e)
        {
            // Remembered, so the next start goes straight on.
            Utils.AcceptLicence();
        }
    }
}
