/*
 * Inlines external scripts into an HTML page. It finds script elements whose src names a .js file,
 * resolves that path against a root folder, and replaces the whole element with an inline script
 * holding the file's text. The file-based Parse decodes the page through MetaTagParser and runs
 * the in-memory Parse. It then saves the result with the page's own encoding via FileManager; a
 * page with no matching script element is not written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

namespace MHT
{
    public class JSintoHTML
    {
        /// /////////////////////////////////////////////////////////////////////
        private static bool GetJsLink(StringBuilder stbHtml, out List<string> listLinks)
        {
            listLinks = null;
            const RegexOptions roptions = RegexOptions.Compiled | RegexOptions.IgnoreCase;
            // Matches a whole element from "<script" through "</script>" whose src names a .js
            // file made of letters, underscores, slashes and dots, with optional quotes, e.g.
            // <script type="text/javascript" src="js/app.js"></script>; without Singleline '.'
            // does not cross line breaks, so the whole element must sit on one line.
            var regex = new Regex("<script.+?src\\s*=\\s*['\"]*[_a-zA-Z/.]+\\.js['\"]*.+?</script>",roptions);
            var matches = regex.Matches(stbHtml.ToString());
            if (matches.Count == 0)
            {
                return false;
            }
            listLinks = new List<string>();
            foreach (Match match in matches)
            {
                if (match.Groups.Count == 0)
                {
                    continue;
                }
                // Group 0 is the full element text, later used as the literal search string for
                // the replacement.
                listLinks.Add(match.Groups[0].Value);
            }
            return true;
        }

        /// <summary>
        /// Parses <param name="stHtmlSrcFilePathName"/> for js links to be replaced with the actual js script,
        /// </summary>
        /// <param name="stDirectoryRoot">home folder where you have a folder tree for js and css files.</param>
        /// <param name="stHtmlSrcFilePathName">Source html file path name.</param>
        /// <param name="stHtmlDestFilePathName">The html file path name to be saved.</param>
        /// <returns></returns>
        public static bool Parse(
            string stDirectoryRoot, 
            string stHtmlSrcFilePathName, 
            string stHtmlDestFilePathName)
        {
            if (!File.Exists(stHtmlSrcFilePathName))
            {
                return false;
            }
            byte[] buffer;
            if (!FileManager.LoadFile(stHtmlSrcFilePathName, out buffer))
            {
                return false;
            }
            Encoding encHtml;
            // The page is decoded with its meta charset, or UTF-8 if there is none, and that same
            // encoding is used to write the output below.
            string stHtml = MetaTagParser.GetHTMLText(buffer, out encHtml);
            StringBuilder stbHtml = new StringBuilder(stHtml);
            // A page with no script element that has a .js src returns false here, and nothing is
            // saved.
            if (!Parse(stDirectoryRoot, stbHtml))
            {
                return false;
            }
            string stHtmlDest = stbHtml.ToString();
            return FileManager.SaveFile(stHtmlDestFilePathName, encHtml.GetBytes(stHtmlDest));
        }

        /// <summary>
        /// Parses <param name="stbHtml"/> for js links to be replaced with the actual js script,
        /// </summary>
        /// <param name="stRootFolder">Home folder containing js holding folder tree.</param>
        /// <param name="stbHtml">html file content in memory </param>
        /// <returns></returns>
        public static bool Parse(string stRootFolder, StringBuilder stbHtml)
        {
            // Adds a trailing backslash so the relative script path can be appended as is, e.g.
            // C:\site plus js\app.js gives C:\site\js\app.js.
            if (!stRootFolder.EndsWith("\\"))
            {
                stRootFolder += "\\";
            }
            List<string> listLinks;
            if (!GetJsLink(stbHtml, out listLinks))
            {
                return false;
            }

            // Replace swaps every copy of the exact element text, so a repeated element is handled
            // on its first pass and its later duplicate entry matches nothing.
            foreach (string stLink in listLinks)
            {
                StringBuilder stbJs;
                if (!LoadJsScript(stLink, stRootFolder, out stbJs))
                {
                    // An element whose script file cannot be found or read is removed from the
                    // page.
                    stbHtml.Replace(stLink, string.Empty);
                    continue;
                }

                stbHtml.Replace(stLink, stbJs.ToString());
            }
            return true;
        }

        private static bool GetJsFilename(string stLinkTag, string stRootFolder, out string stFilePathName)
        {
            stFilePathName = string.Empty;
            const RegexOptions roptions = RegexOptions.Compiled | RegexOptions.IgnoreCase;
            // Quotes around the src value are optional here; group 1 captures the path, e.g.
            // js/app.js.
            var regex = new Regex("src\\s*=\\s*['\"]*([_a-zA-Z/.]+\\.js)['\"]*", roptions);
            var match = regex.Match(stLinkTag);
            if(match.Groups.Count<1)
            {
                return false;
            }
            // With no match, group 1 is empty and the length check below returns false.
            string stFilename = match.Groups[1].Value;
            // Leading dots, slashes and spaces are trimmed, so "../js/app.js" and "/js/app.js"
            // both become "js/app.js".
            stFilename = stFilename.Trim(new[] { ' ', '.', '/' });

            if (stFilename.Length == 0)
            {
                return false;
            }
            // Forward slashes become backslashes before the path is joined to the root folder.
            stFilename = stFilename.Replace('/', '\\');
            stFilePathName = stRootFolder + stFilename;
            return true;
        }

        private static bool LoadJsScript(string stLinkTag, string stRootFolder, out StringBuilder stbJsScript)
        {
            stbJsScript = null;
            string stFilePath;
            if (!GetJsFilename(stLinkTag, stRootFolder, out stFilePath))
            {
                return false;
            }
            if (!File.Exists(stFilePath))
            {
                return false;
            }
            byte[] buffer;
            if (!FileManager.LoadFile(stFilePath, out buffer))
            {
                return false;
            }
            // Script files are always decoded as UTF-8, whatever the page encoding is.
            string stScript = Encoding.UTF8.GetString(buffer);
            stbJsScript = new StringBuilder();
            // The script is wrapped in a script element, with its text between "// <!--" and "//
            // -->" comment lines and a blank line after.
            stbJsScript.AppendLine("<script language=\"javascript\">");
            stbJsScript.AppendLine("// <!--");
            stbJsScript.AppendLine(stScript);
            stbJsScript.AppendLine("// -->");
            stbJsScript.AppendLine("</script>");
            stbJsScript.AppendLine(string.Empty);

            return true;
        }

    }
}
