using System.IO;
using System.Net;
using System.Net.Sockets;
using NUnit.Framework;

namespace Tests
{
    /// <summary>
    /// A fixture whose tests each get a new temp folder in _stDir, deleted after the test.
    /// </summary>
    public abstract class TempFolderFixture
    {
        protected string _stDir;

        [SetUp]
        public void CreateTempFolder()
        {
            _stDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_stDir);
        }

        [TearDown]
        public void DeleteTempFolder()
        {
            Directory.Delete(_stDir, true);
        }
    }

    internal static class TestHelpers
    {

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
