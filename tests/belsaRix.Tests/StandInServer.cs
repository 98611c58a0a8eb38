using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;

namespace belsaRix.Tests
{
    // the stand-in web server of stubs/server on the port the tests' App.config names
    public static class StandInServer
    {
        public const int Port = 8732;
        private static Process _server;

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

        public static void Start()
        {
            if (_server != null && !_server.HasExited)
            {
                return;
            }
            _server = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1}", Path.Combine(Root, "stubs", "server", "server.py"), Port)) { UseShellExecute = false });
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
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
