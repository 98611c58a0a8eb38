/*
 * Backs the activation screen. The entered key goes to the license service; on success a message
 * box is shown and the shell moves on, and any other result is shown through ErrorMessage. Which
 * screen comes next depends on IsImportRunning, which callers set when switching here.
 */
using System.Collections.Generic;
using belsaRix.Integration.Interfaces;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.Filters;
using System.Windows;
using System.Diagnostics;

namespace belsaRix.Application.ViewModels
{
    public class ActivateViewModel : ViewModel
    {
        public bool IsImportRunning { get; set; }
        private readonly ILicenseService _licenseService;
        private string _activationKey;
        private string _errorMessage;

        /// <summary>
        /// Holds the user text for each activation result; TryActivate looks up the result here by
        /// key.
        /// </summary>
        private readonly Dictionary<ActivationResult, string> _messages =
            new Dictionary<ActivationResult, string>
                {
                    { ActivationResult.Success, "Activation successful." },
                    { ActivationResult.InvalidCode, "Activation key doesn't exist" },
                    { ActivationResult.CouldNotConnectToServer, "Could not connect to activation server" },
                    { ActivationResult.TooManyActivations, "The activation code has been used too many times" }
                };

        public ActivateViewModel(ILicenseService licenseService)
        {
            _licenseService = licenseService;
        }

        /// <summary>
        /// Dependencies makes the CanTryActivate guard re-evaluate when ActivationKey changes, and
        /// BlockInteraction stops user input while the call to the activation server runs.
        /// </summary>
        [AsyncAction(BlockInteraction = true), Dependencies("ActivationKey")]
        public void TryActivate()
        {
            var res = _licenseService.Activate(ActivationKey);

            if (res == ActivationResult.Success)
            {
                MessageBox.Show(_messages[res]);

                // Goes back to the update screen if activation was started during an import,
                // otherwise to the album list.
                if (IsImportRunning)
                {
                    Shell.SwitchView<UpdateITunesViewModel>();
                }
                else
                {
                    Shell.SwitchView<AlbumListViewModel>();
                }
            }
            else
            {
                ErrorMessage = _messages[res];
            }
        }

        public bool CanTryActivate()
        {
            return !string.IsNullOrEmpty(ActivationKey);
        }

        public void CancelActivate()
        {
            Shell.SwitchView<AlbumListViewModel>();
        }

        public void GetActivationKey()
        {
            Process.Start("http://www.activation.example/activate.aspx");
        }

        /// <summary>
        /// Calls TryActivate directly, so an empty key still reaches the service; with
        /// SerialLicenseService that yields InvalidCode and its error message.
        /// </summary>
        public void Enter()
        {
            TryActivate();
        }

        public string ActivationKey
        {
            get { return _activationKey; }
            set
            {
                _activationKey = value;
                NotifyOfPropertyChange("ActivationKey");
            }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set
            {
                _errorMessage = value;
                NotifyOfPropertyChange("ErrorMessage");
            }
        }
    }
}
