using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;

namespace belsaRix.Tests
{
    // the stand-in web server of stubs/server on the port the tests' App.config names
    public static class StandInServer
    {
        public const int Port = 8732;
        private static Process _server;

        // Under Mono the first web service client swaps the test domain's configuration for the web
        // one, which does not read the tests' App.config: make that swap now and put it back.
        static StandInServer()
        {
            FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object clientConfiguration = configSystem.GetValue(null);
            new AWSECommerceService().Dispose();
            configSystem.SetValue(null, clientConfiguration);
        }

        public static string Root
        {
            get
            {
                string folder = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(folder, "stubs")))
                {
                    folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
                }
                return folder;
            }
        }

        // a cover image as the server serves it
        public static byte[] Cover(string name)
        {
            return File.ReadAllBytes(Path.Combine(Root, "stubs", "server", "covers", name));
        }

        public static void Start()
        {
            if (_server != null && !_server.HasExited)
            {
                return;
            }
            _server = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1}", Path.Combine(Root, "stubs", "server", "server.py"), Port)) { UseShellExecute = false });
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Stop();
            for (int i = 0; i < 100 && !IsUp(); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        public static void Stop()
        {
            if (_server != null && !_server.HasExited)
            {
                _server.Kill();
                _server.WaitForExit();
            }
        }

        private static bool IsUp()
        {
            try
            {
                using (new TcpClient("127.0.0.1", Port))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
