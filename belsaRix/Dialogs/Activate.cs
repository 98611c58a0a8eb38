/*
 * Handles the activation form's events. The button stays disabled for a blank key, only the
 * trimmed key is sent to the licence service, and each refusal is turned into a message on the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using belsaRix.Application.Services;
using belsaRix.Integration.Interfaces;

namespace belsaRix.Dialogs
{
    /// <summary>
    /// Asks for an activation key and activates through the licence service; OK only once the
    /// service accepts the key.
    /// </summary>
    public partial class Activate : Form
    {
        /// <summary>
        /// Every failure result must have an entry here, because the indexer below throws
        /// KeyNotFoundException for a result that has none.
        /// </summary>
        private readonly Dictionary<ActivationResult, string> _messages =
            new Dictionary<ActivationResult, string>
                {
                    { ActivationResult.InvalidCode, "Activation key doesn't exist" },
                    { ActivationResult.CouldNotConnectToServer, "Could not connect to activation server" },
                    { ActivationResult.TooManyActivations, "The activation code has been used too many times" }
                };

        public Activate()
        {
            InitializeComponent();
        }

        private void OnActivationKeyChanged(object sender, EventArgs e)
        {
            // An empty key cannot be sent.
            activateButton.Enabled = activationKey.Text.Trim().Length > 0;
        }

        private void OnActivateClick(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The call runs on the UI thread, so the form does not respond under the wait cursor
            // until the service answers.
            ActivationResult result = new SerialLicenseService().Activate(activationKey.Text.Trim());
            Cursor = Cursors.Default;
            if (result == ActivationResult.Success)
            {
                // Setting DialogResult closes the modal form and returns OK to the caller.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // On failure the dialog stays open with the message, so the key can be corrected
                // and tried again.
                errorLabel.Text = _messages[result];
            }
        }
    }
}
