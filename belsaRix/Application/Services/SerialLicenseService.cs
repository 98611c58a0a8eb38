/*
 * Keeps the program's license state. A serial is checked against a remote SOAP activation service,
 * and on success it is stored under the current user's registry key with a checksum appended. The
 * constructor reads that stored value back and marks the instance activated only if the checksum
 * matches, without calling the server. Until activated, PermissionToUpdateAlbum allows a fixed
 * number of album updates per instance.
 */
using System;
using Microsoft.Win32;
using belsaRix.Integration.Interfaces;
using System.Windows;
using belsaRix.Application.ActivationService;

namespace belsaRix.Application.Services
{
    public class SerialLicenseService : ILicenseService
    {
        private const int ALLOWED_UPDATES_IN_TRIAL = 30;

        private int PermissionCount
        {
            get;
            set;
        }

        /// <summary>
        /// A missing registry key or an empty stored value leaves IsActivated false.
        /// </summary>
        public SerialLicenseService()
        {
            var key = GetActivationKey();

            if (!string.IsNullOrEmpty(key))
            {
                IsActivated = CheckSerial(key);
            }
        }
        
        public bool IsActivated { get; private set; }

        public string GetActivationKey()
        {
            var key = Registry.CurrentUser.OpenSubKey("Software\\belsaRix");

            if (key != null)
            {
                return Convert.ToString(key.GetValue("Serial"));
            }

            return null;
        }

        /// <summary>
        /// The registry is written only when the server answers Success; every other result is
        /// returned unchanged and leaves the stored serial and IsActivated as they were.
        /// </summary>
        public ActivationResult Activate(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return ActivationResult.InvalidCode;
            }

            var canActivate = CanActivate(code);

            if (canActivate == ActivationResult.Success)
            {
                var key = Registry.CurrentUser.OpenSubKey("Software\\belsaRix");

                if (key == null)
                {
                    key = Registry.CurrentUser.CreateSubKey("Software\\belsaRix");
                }

                // Reopened with write access, because OpenSubKey without the flag gives a
                // read-only key and the CreateSubKey result above is replaced here.
                key = Registry.CurrentUser.OpenSubKey("Software\\belsaRix", true);

                key.SetValue("Serial", CreateRegKey(code));
                IsActivated = true;
            }

            return canActivate;
        }

        /// <summary>
        /// Any reply outside the three known codes counts as InvalidCode, and any exception during
        /// the call is reported as CouldNotConnectToServer.
        /// </summary>
        private ActivationResult CanActivate(string code)
        {
            try
            {
                var belsaRixActivateSoapClient = new ActivationService.belsaRixActivateSoapClient();
                var response = belsaRixActivateSoapClient.Activate(code, "ACTIVATION_TOKEN_PLACEHOLDER");

                switch (response)
                {
                    case 1: return ActivationResult.Success;
                    case 2: return ActivationResult.InvalidCode;
                    case 3: return ActivationResult.TooManyActivations;
                }

                return ActivationResult.InvalidCode;
            }
            catch { return ActivationResult.CouldNotConnectToServer; }
        }

        public bool PermissionToUpdateAlbum()
        {
            if (!IsActivated)
            {
                // The post-increment compares the old count, so with 30 allowed the calls at
                // counts 0 through 29 return true and every later call returns false. The count
                // lives only in this instance.
                return PermissionCount++ < ALLOWED_UPDATES_IN_TRIAL;
            }
            return true;
        }

        // quick way to verify the checksum of a stored serial
        private static bool CheckSerial(string regSerial)
        {
            // Reverses CreateRegKey. The last character gives how many digits the sum has, those
            // digits sit just before it, and the remaining prefix must add up to that sum.
            var checkSumLength = regSerial[regSerial.Length-1].ToString();
            int lengthOfCount;

            if (!int.TryParse(checkSumLength, out lengthOfCount))
            {
                return false;
            }

            int count;

            if (!int.TryParse(regSerial.Substring(regSerial.Length-lengthOfCount-1,
                           lengthOfCount), out count))
            {
                return false;
            }

            return count == GetSumFromString(regSerial.Substring(0, regSerial.Length-lengthOfCount-1));
        }

        // adds up the character codes of a string
        private static int GetSumFromString(string str)
        {
            var sum = 0;
            var serialDigits = str.ToCharArray();

            foreach (var c in serialDigits)
            {
                sum += c;
            }

            return sum;
        }

        private static string CreateRegKey(string serial)
        {
            var sum = GetSumFromString(serial);
            // Appends the sum and then its digit count. For example, "AB" sums to 65+66 = 131 and
            // becomes "AB1313". CheckSerial then reads the 3, takes "131" and compares it with the
            // sum of "AB".
            return serial + sum + sum.ToString().Length;
        }
    }
}
