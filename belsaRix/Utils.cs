/*
 * Static helpers: logging through one shared logger that records every level from Info up, a
 * licence-accepted flag kept in the current user's registry, an activation check and a network
 * check.
 */
using System;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using belsaRix.Application.Services;
using belsaRix.Integration.Utilities;

namespace belsaRix
{
    public static class Utils
    {
        private const string REGISTRY_KEY = "Software\\belsaRix";
        private static LoggerService _logger = new LoggerService(LoggerLevel.Info);

        public static void ReportError(string source, Exception ex)
        {
            _logger.Error(source, ex);
        }

        public static void ReportAction(string message)
        {
            _logger.Info(message);
        }

        public static bool AcceptedLicence()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY);
            // A missing key or any value other than the string 1 counts as not accepted.
            return key != null && Convert.ToString(key.GetValue("LicenceAccepted")) == "1";
        }

        public static void AcceptLicence()
        {
            // CreateSubKey opens the key or makes it, so accepting again just rewrites the value.
            Registry.CurrentUser.CreateSubKey(REGISTRY_KEY).SetValue("LicenceAccepted", "1");
        }

        public static bool IsActivated()
        {
            return new SerialLicenseService().IsActivated;
        }

        public static bool IsConnectedToInternet()
        {
            // This tells only whether some network connection is up, not whether the internet can
            // be reached.
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
