/*
 * Tests HTMLtoMHT, CSSintoHTML and JSintoHTML against a small site written into the fixture's temp
 * folder, with remote images served by a local HttpListener. The MHT checks decode the
 * quoted-printable page with ReadMht before searching it. They count base64 parts to see which
 * resources were embedded.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MHT;
using NUnit.Framework;

namespace Tests.MHT
{
    [TestFixture]
    public class MHTTests : TempFolderFixture
    {
        /// <summary>
        /// Distinct contents whose Base64 forms let the tests find each image inside the MHT.
        /// </summary>
        private static readonly byte[] LocalImage = { 0x89, (byte)'P', (byte)'N', (byte)'G', 1, 2, 3 };
        private static readonly byte[] RemoteImage = { (byte)'G', (byte)'I', (byte)'F', 4, 5, 6 };
        /// <summary>
        /// NUnit runs the base class's SetUp first, so _stDir already exists here.
        /// </summary>
        [SetUp]
        public void CreateSite()
        {
            Directory.CreateDirectory(Path.Combine(_stDir, "css"));
            Directory.CreateDirectory(Path.Combine(_stDir, "js"));
            Directory.CreateDirectory(Path.Combine(_stDir, "images"));
            // Path.Combine keeps the forward slashes, which the file system accepts on both
            // Windows and Unix.
            File.WriteAllText(Path.Combine(_stDir, "css/style.css"), "body { color: red; }");
            File.WriteAllText(Path.Combine(_stDir, "js/app.js"), "var answer = 42;");
            File.WriteAllBytes(Path.Combine(_stDir, "images/local.png"), LocalImage);
        }

        /// <summary>
        /// Serves /remote.gif and answers 404 to anything else, until stopped.
        /// </summary>
        private static HttpListener ServeImage(string stPrefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(stPrefix);
            listener.Start();
            // Requests are answered one at a time on a background thread, so a stuck listener does
            // not keep the test process alive.
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // Closing the listener makes GetContext throw, which ends the thread.
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    if (context.Request.Url.AbsolutePath == "/remote.gif")
                        context.Response.OutputStream.Write(RemoteImage, 0, RemoteImage.Length);
                    else
                        context.Response.StatusCode = 404;
                    // Closing the response sends it, including a 404 with an empty body.
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        /// <summary>
        /// The page part is quoted-printable: soft line breaks out, =XX back to characters.
        /// </summary>
        private static string ReadMht(string stMht)
        {
            // Soft breaks are removed first so an =XX split across a line end joins up. Only
            // upper-case hex matches: =3D becomes '=' and =E9 becomes é.
            return Regex.Replace(File.ReadAllText(stMht).Replace("=\r\n", ""), "=([0-9A-F]{2})",
                m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
        }

        [Test]
        public void CreateMHTInlinesStylesScriptsAndImages()
        {
            // The port was free a moment ago, so missing.gif reaches this listener and gets a 404
            // rather than a refused connection.
            string stServer = "http://127.0.0.1:" + TestHelpers.FreePort() + "/";
            string stHtml = Path.Combine(_stDir, "page.html");
            File.WriteAllText(stHtml, "<html><head>\n"
                + "<link href=\"css/style.css\" rel=\"stylesheet\" type=\"text/css\">\n"
                + "<script src=\"js/app.js\"></script>\n"
                + "</head><body>\n"
                + "<img src=\"images/local.png\" alt=\"local\">\n"
                + "<img src=\"" + stServer + "remote.gif\" alt=\"remote\">\n"
                + "<img src=\"" + stServer + "missing.gif\" alt=\"missing\">\n"
                + "</body></html>");
            string stMht = Path.Combine(_stDir, "page.mht");

            HttpListener listener = ServeImage(stServer);
            try
            {
                // The listener is closed in finally so its thread ends even when CreateMHT throws.
                Assert.IsTrue(HTMLtoMHT.CreateMHT(stHtml, stMht));
            }
            finally
            {
                listener.Close();
            }

            string stContent = ReadMht(stMht);
            Assert.That(stContent, Does.Contain("body { color: red; }"));
            Assert.That(stContent, Does.Contain("var answer = 42;"));
            // Inlined files leave no reference to their original paths.
            Assert.That(stContent, Does.Not.Contain("css/style.css").And.Not.Contain("js/app.js"));
            Assert.That(stContent, Does.Contain(Convert.ToBase64String(LocalImage)));
            Assert.That(stContent, Does.Contain(Convert.ToBase64String(RemoteImage)));
            Assert.That(stContent, Does.Not.Contain("images/local.png").And.Not.Contain("remote.gif"));
            // Embedded images are referenced by cid: links to their MIME parts.
            Assert.That(stContent, Does.Contain("<img src=\"cid:"));
            // The missing image is left out: its source stays as it was and it gets no part.
            Assert.That(stContent, Does.Contain("missing.gif"));
            // There must be exactly two base64 parts, the local and remote images; splitting on
            // the header gives one piece more than there are parts.
            Assert.AreEqual(2, stContent.Split(new[] { "Content-Transfer-Encoding: base64" }, StringSplitOptions.None).Length - 1);
            // CreateMHT must leave no page_full.html beside the page.
            Assert.IsFalse(File.Exists(Path.Combine(_stDir, "page_full.html")));
        }

        [Test]
        public void CssAndJsInlinedFileToFile()
        {
            string stSrc = Path.Combine(_stDir, "src.html");
            string stDest = Path.Combine(_stDir, "dest.html");
            // gone.css and gone.js do not exist. Since no <link and no src= remain afterwards,
            // links to missing files are dropped as well.
            File.WriteAllText(stSrc, "<head>\n<link href=\"css/style.css\" rel=\"stylesheet\">\n<link href=\"css/gone.css\" rel=\"stylesheet\">\n"
                + "<script src=\"js/app.js\"></script>\n<script src=\"js/gone.js\"></script>\n</head>");

            Assert.IsTrue(CSSintoHTML.Parse(_stDir, stSrc, stDest));
            string stCss = File.ReadAllText(stDest);
            // CSSintoHTML turns a stylesheet link into a style block and leaves script tags alone.
            Assert.That(stCss, Does.Contain("<style>" + Environment.NewLine + "body { color: red; }"));
            Assert.That(stCss, Does.Not.Contain("<link"));
            Assert.That(stCss, Does.Contain("<script src=\"js/app.js\">"));

            // This reads the same source again, so stDest holds only the script inlining and the
            // link stays as it was.
            Assert.IsTrue(JSintoHTML.Parse(_stDir, stSrc, stDest));
            string stJs = File.ReadAllText(stDest);
            Assert.That(stJs, Does.Contain("<script language=\"javascript\">" + Environment.NewLine + "// <!--" + Environment.NewLine + "var answer = 42;"));
            Assert.That(stJs, Does.Not.Contain("src="));
            Assert.That(stJs, Does.Contain("<link href=\"css/style.css\""));

            // Two scripts on one line check that each is inlined, not just the first.
            File.WriteAllText(stSrc, "<script src=\"js/app.js\"></script><script src=\"js/more.js\"></script>");
            File.WriteAllText(Path.Combine(_stDir, "js/more.js"), "var more = 1;");
            Assert.IsTrue(JSintoHTML.Parse(_stDir, stSrc, stDest));
            stJs = File.ReadAllText(stDest);
            Assert.That(stJs, Does.Contain("var answer = 42;").And.Contain("var more = 1;"));

            File.WriteAllText(stSrc, "<html><body>plain</body></html>");
            // With nothing to inline, both parsers return false.
            Assert.IsFalse(CSSintoHTML.Parse(_stDir, stSrc, stDest));
            Assert.IsFalse(JSintoHTML.Parse(_stDir, stSrc, stDest));
        }

        [Test]
        public void PageKeepsItsDeclaredCharset()
        {
            // Latin-1 stores é as a single byte that UTF-8 decoding would garble, so the outputs
            // are read back with this encoding.
            Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
            string stSrc = Path.Combine(_stDir, "latin1.html");
            string stDest = Path.Combine(_stDir, "dest.html");
            string stMht = Path.Combine(_stDir, "latin1.mht");
            File.WriteAllBytes(stSrc, latin1.GetBytes("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\">\n"
                + "<link href=\"css/style.css\" rel=\"stylesheet\">\n<script src=\"js/app.js\"></script>\n</head><body>caf\u00e9</body></html>"));

            Assert.IsTrue(HTMLtoMHT.CreateMHT(stSrc, stMht));
            string stContent = ReadMht(stMht);
            Assert.That(stContent, Does.Contain("charset=\"iso-8859-1\""));
            // ReadMht turns =E9 into é, so this matches only if the page part kept its Latin-1
            // bytes.
            Assert.That(stContent, Does.Contain("<body>caf\u00e9</body>"));

            Assert.IsTrue(CSSintoHTML.Parse(_stDir, stSrc, stDest));
            // Inlining must write the output in the page's own charset.
            Assert.That(latin1.GetString(File.ReadAllBytes(stDest)), Does.Contain("body { color: red; }").And.Contain("caf\u00e9"));
            Assert.IsTrue(JSintoHTML.Parse(_stDir, stSrc, stDest));
            Assert.That(latin1.GetString(File.ReadAllBytes(stDest)), Does.Contain("var answer = 42;").And.Contain("caf\u00e9"));
        }
    }
}
