/*
 * Drives FormMain against a local HttpListener that serves the feedback page. SetUp puts a
 * versioned file beside the test runner and points the settings at it; TearDown reloads the
 * settings and deletes the file. One test checks that the window stays up and the page is asked
 * for once with the app's name and version. The other checks that the form disposes itself when no
 * listener answers.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using UninstallFeedback.Forms;
using UninstallFeedback.Properties;

namespace Tests.UninstallReason
{
    /// <summary>
    /// FormMain as Program makes it, under Xvfb. Mono's WebBrowser has no engine, so the page's
    /// buttons are not clicked here.
    /// </summary>
    [TestFixture]
    [Apartment(ApartmentState.STA)]
    public class FormMainTests
    {
        private const string _cstAppFilename = "UninstalledApp.dll";
        private string _stAppPath;

        [SetUp]
        public void SetUp()
        {
            // The uninstalled program stands beside the exe; any file with version info will do.
            _stAppPath = Path.Combine(Application.StartupPath, _cstAppFilename);
            // The ValraVel assembly is copied because it carries version info; true overwrites a
            // copy left by an earlier run.
            File.Copy(typeof(global::ValraVel.HelpdeskLinks).Assembly.Location, _stAppPath, true);
            // The change is made in memory only, and Reload in TearDown drops it again.
            Settings.Default["AppFilename"] = _cstAppFilename;
        }

        [TearDown]
        public void TearDown()
        {
            Settings.Default.Reload();
            File.Delete(_stAppPath);
        }

        [Test]
        public void ShowsWindowWhenFeedbackPageAnswers()
        {
            string stPrefix = "http://127.0.0.1:" + TestHelpers.FreePort() + "/feedback/";
            Settings.Default["NavigateURL"] = stPrefix + "UninstallFeedback.aspx";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(stPrefix);
            listener.Start();
            int iRequests = 0;
            string stQuery = null;
            // Only one request is accepted, and the count checks that FormMain made just one.
            listener.BeginGetContext(result =>
            {
                HttpListenerContext context = listener.EndGetContext(result);
                Interlocked.Increment(ref iRequests);
                stQuery = context.Request.Url.Query;
                context.Response.Close();
            }, null);

            FormMain form = new FormMain();
            try
            {
                form.Show();
                // DoEvents lets the form's load and navigation run before the checks.
                Application.DoEvents();
                Assert.IsTrue(form.Visible);
                Assert.IsFalse(form.IsDisposed);
            }
            finally
            {
                // The form and the listener are closed in finally, so a failing assertion leaves
                // neither the window nor the port open.
                form.Close();
                listener.Close();
            }

            System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo(_stAppPath);
            Assert.AreEqual(1, iRequests);
            Assert.AreEqual("?appName=" + info.FileDescription + "&appVersion=" + info.FileVersion, stQuery);
        }

        [Test]
        public void ClosesItselfWhenFeedbackPageIsDown()
        {
            // Nothing listens on this just-freed port, so the request to it fails.
            Settings.Default["NavigateURL"] = "http://127.0.0.1:" + TestHelpers.FreePort() + "/UninstallFeedback.aspx";

            FormMain form = new FormMain();
            form.Show();
            Application.DoEvents();
            // The failed navigation must close and dispose the form during DoEvents.
            Assert.IsTrue(form.IsDisposed);
        }
    }
}
