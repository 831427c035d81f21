/*
 * Tests that helpdesk links open the expected URL in the default browser. A recording stub is put
 * ahead of the real opener on PATH, and the test reads back the URL it logged. SetUp and TearDown
 * bracket each test so the PATH change lasts only for that test. OpenedURL waits for the stub's
 * log, because the test does not assume the launch has finished when the link call returns.
 */
using System;
using System.IO;
using System.Threading;
using System.Web;
using NUnit.Framework;
using ValraVel;

namespace Tests.ValraVel
{
    /// <summary>
    /// The default browser is stubs/xdg-open, put first on PATH; it records each URL it gets.
    /// </summary>
    [TestFixture]
    public class HelpdeskLinksTests
    {
        private const string _cstBase = "http://melrerix.example/Public/Landing/Helpdesk/Default.aspx";
        private string _stLog;
        private string _stOldPath;

        [SetUp]
        public void SetUp()
        {
            _stLog = Path.GetTempFileName();
            // Only the unique name is kept, and the file is removed so that its appearance shows
            // the stub ran; OpenedURL waits on exactly that.
            File.Delete(_stLog);
            // The stubs folder is resolved four levels above the test output directory.
            string stStubs = Path.GetFullPath(Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../../stubs"));
            _stOldPath = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", stStubs + Path.PathSeparator + _stOldPath);
            Environment.SetEnvironmentVariable("XDG_OPEN_STUB_LOG", _stLog);
        }

        [TearDown]
        public void TearDown()
        {
            Environment.SetEnvironmentVariable("PATH", _stOldPath);
            File.Delete(_stLog);
        }

        private string OpenedURL()
        {
            // Polls up to 100 times at 100 ms, about ten seconds; if the log never appears,
            // ReadAllText throws FileNotFoundException and the test fails.
            for (int i = 0; i < 100 && !File.Exists(_stLog); i++)
                Thread.Sleep(100);
            return File.ReadAllText(_stLog).Trim();
        }

        [Test]
        public void ReportABugOpensPrefilledTicket()
        {
            HelpdeskLinks.ReportABug("subject with spaces & signs", "description");
            string stURL = OpenedURL();

            // The fixed leading parameters must come first and in this order; the rest are checked
            // only by value.
            Assert.That(stURL, Does.StartWith(_cstBase + "?cpn=1&DropDownListPriority=3&"));
            var query = HttpUtility.ParseQueryString(new Uri(stURL).Query);
            // The ampersand in the subject comes back whole only if it was escaped in the URL
            // rather than splitting the query.
            Assert.AreEqual("subject with spaces & signs", query["TBTicketSubject"]);
            Assert.AreEqual("description", query["TBProblemDescription"]);
            Assert.That(query["TBIPVersion"], Does.StartWith("v"));
            Assert.IsNotNull(query["TBCPU_Speed"]);
            // Memory must be a positive whole number of megabytes, while drive space may be zero.
            Assert.That(query["TBMemory"], Does.Match(@"^[1-9]\d* MB$"));
            Assert.That(query["TBDriveSpace"], Does.Match(@"^\d+ MB$"));
        }

        [Test]
        public void SubmitRegistratorSendsOnlyItsCategory()
        {
            HelpdeskLinks.SubmitRegistrator();
            // Exact match: this link carries its category parameter and nothing else.
            Assert.AreEqual(_cstBase + "?cpn=102", OpenedURL());
        }
    }
}
