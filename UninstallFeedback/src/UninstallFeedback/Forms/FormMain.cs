/*
 * Shows a web feedback page inside an embedded browser and closes itself when the page's Close
 * button is clicked, or soon after the page reloads following a Submit click. On load the form
 * builds a query URL from the version resource of a configured executable in the startup folder,
 * probes that URL with a plain HTTP request, and navigates only if a response arrives; otherwise
 * it closes at once. Each completed document either gets onclick handlers hooked onto two buttons
 * found by configured IDs, or, once the Submit handler has set the flag, starts a one-second timer
 * whose tick closes the form.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using HTMLEvents;
using mshtml;
using UninstallFeedback.Properties;

namespace UninstallFeedback.Forms
{
    [ComVisible(true)]
    public partial class FormMain : Form
    {
		#region Properties

		// tells when was button "Submit" clicked
		private bool IsSubmitClicked { get; set; }

		#endregion

		#region Main
        public FormMain()
        {
            InitializeComponent();

            Icon = Resources.UninstallFeedback;
            // A non-numeric width or height setting throws here and is swallowed, so the window
            // keeps its designer size of 684 by 434.
            try
            {
                int iWndWidth = Convert.ToInt32(Settings.Default.WindowWidth);
                int iWndHeight = Convert.ToInt32(Settings.Default.WindowHeight);
                Size = new System.Drawing.Size(iWndWidth, iWndHeight);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns an empty string after warning the user when the executable is missing; the
        /// availability check then fails and the form closes.
        /// </summary>
        private string CreateURL()
        {
            string stPath = Application.StartupPath + @"\" + Settings.Default.AppFilename;
            if (!File.Exists(stPath))
            {
                MessageBox.Show("Cannot find the following file: " + Environment.NewLine + stPath, Text);
                return string.Empty;
            }

            FileVersionInfo verInfo = FileVersionInfo.GetVersionInfo(stPath);

            // create URL, ex. http://feedback.example/UninstallFeedback.aspx?appName=App+Name&appVersion=6.4.5
            StringBuilder sbURL = new StringBuilder(Settings.Default.NavigateURL);
			// The query is appended directly, so the configured base URL must not already contain
			// a query string. For example, a description of "App Name" is encoded as "App+Name".
			sbURL.AppendFormat("?appName={0}", HttpUtility.UrlEncode(verInfo.FileDescription));
			sbURL.AppendFormat("&appVersion={0}", HttpUtility.UrlEncode(verInfo.FileVersion));

            return sbURL.ToString();
        }

        /// <summary>
        /// A page counts as available only when GetResponse returns; error statuses and network
        /// failures raise exceptions, which leave the result false.
        /// </summary>
        private static bool IsPageAvailable (string stLink)
		{
			if (string.IsNullOrEmpty(stLink)) {
				return false;
			}

			HttpWebRequest webRequest;
			string stError;
			if (!CreateWebRequest(stLink, out webRequest, out stError)) {
				return false;
			}

			bool bResult = false;
			try {
				using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse()) {
					bResult = true;

					// cleanup
					webResponse.Close();
				}
			}
			catch (Exception) {
			}

			// cleanup
			webRequest.Abort();

			return bResult;
		}

        private static bool CreateWebRequest (string stLink, out HttpWebRequest webRequest, out string stError)
		{
			webRequest = null;
			stError = null;

			// ensure the URL begins with http
			if (stLink.IndexOf("://") < 0) {
				stLink = "http://" + stLink;
			}

			// build request
			try {
				webRequest = (HttpWebRequest)WebRequest.Create(stLink);
				InitWebRequest(webRequest);
			}
			catch (Exception ex) {
				stError = ex.Message;
				return false;
			}

			return true;
		}

        /// <summary>
        /// Must run after WebRequest.Create, because the cookies are scoped to the request's
        /// RequestUri.
        /// </summary>
        private static void InitWebRequest (HttpWebRequest webRequest)
        {
            // MSIE 7.0 on Vista
            webRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; SLCC1; .NET CLR 2.0.50727; Media Center PC 5.0; .NET CLR 1.1.4322; .NET CLR 3.5.21022; .NET CLR 3.0.04506)";
            webRequest.Credentials = CredentialCache.DefaultCredentials;
            // The timeout is 50 seconds, and the probe runs synchronously inside the Load handler,
            // so the window stays unresponsive until it finishes.
            webRequest.Timeout = 50000;
            webRequest.KeepAlive = false;
            webRequest.Accept = "text/*, text/html";
            webRequest.ProtocolVersion = HttpVersion.Version11;
            webRequest.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip, deflate");
            webRequest.Headers.Add(HttpRequestHeader.CacheControl, "no-cache");
            webRequest.CookieContainer = new CookieContainer();
            webRequest.CookieContainer.Add(webRequest.RequestUri, new Cookie("flashsupport", "enabled"));
            webRequest.CookieContainer.Add(webRequest.RequestUri, new Cookie("javascriptsupport", "enabled"));
		}
		#endregion

		#region form events
		private void FormMain_Load(object sender, EventArgs e)
        {
            // create URL and check is it available
            string stWebUrl = CreateURL();
            if (!IsPageAvailable(stWebUrl)) {
                this.Close();
                return;
            }

            // navigate to the URL page
            wbWindow.Navigate(stWebUrl);
        }

        // fired when web page is loaded
        private void wbWindow_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser wbBrowser = (WebBrowser)sender;
            if (null == wbBrowser) {
                return;
            }
            // Clicking Submit posts the form, and the page that comes back fires this event again;
            // the flag makes that second load start the close timer instead of rebinding the
            // buttons.
            if (wbBrowser.Document == null) {
                return;
            }

            // if submit button was pressed
            if (IsSubmitClicked) {
                // Close form after 1 sec
                timerOnSubmitClose.Enabled = true;
                return;
            }

            // show page title
            this.Text = wbBrowser.Document.Title;

            // subscribe to web document events
            this.SubscribeToEvents((IHTMLDocument2)wbBrowser.Document.DomDocument);
        }

        /// <summary>
        /// Each new document has new element objects, so the handlers are attached again on every
        /// load that is not a post-submit one.
        /// </summary>
        private bool SubscribeToEvents(IHTMLDocument2 document)
        {
            if (null == document) {
                return false;
            }

            string btCloseName = Settings.Default.htBtnCloseID;
            string btSubmitName = Settings.Default.htBtnSubmitID;

            // Close
            HTMLButtonElement btClose = (HTMLButtonElement)document.all.item(btCloseName, null);
            HTMLEventProxy.Attach("onclick", btClose, new EventHandler(htBtnClose_OnClick));

            // Submit
            HTMLButtonElement btSubmit = (HTMLButtonElement)document.all.item(btSubmitName, null);
            HTMLEventProxy.Attach("onclick", btSubmit, new EventHandler(htBtnSubmit_OnClick));

            return true;
        }

        private void htBtnClose_OnClick(object sender, EventArgs e)
        {
            // close this form
            Close();
        }

        /// <summary>
        /// Only sets the flag; the form stays open so the page can post and reload before the timer
        /// closes it.
        /// </summary>
        private void htBtnSubmit_OnClick(object sender, EventArgs e)
        {
            // tells this: Submit button was cliked and web form was submited
            IsSubmitClicked = true;
        }

        private void timerOnSubmitClose_Tick(object sender, EventArgs e)
        {
            // The timer is switched off before closing so that a second tick cannot call Close
            // again.
            timerOnSubmitClose.Enabled = false;
            // close this form
            Close();
        }
		#endregion
    }
}
