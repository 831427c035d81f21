using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Tests
{
    internal static class TestHelpers
    {
        public static string CreateTempFolder()
        {
            string stDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(stDir);
            return stDir;
        }

        /// <summary>
        /// A loopback port that nothing listens on at the moment.
        /// </summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int iPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return iPort;
        }
    }
}
