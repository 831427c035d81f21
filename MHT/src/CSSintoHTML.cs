/*
 * Inlines external stylesheets into an HTML page. It finds link tags that point at .css files,
 * resolves each href against a root folder, and replaces the whole tag with a style block that
 * holds the file's text. The file-based Parse decodes the page through MetaTagParser and runs the
 * in-memory Parse. It then writes the result with the page's own encoding through FileManager; a
 * page with no matching link is not written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

namespace MHT
{
    public class CSSintoHTML
    {
        /// /////////////////////////////////////////////////////////////////////
        private static bool GetCssLink(StringBuilder stbHtml, out List<string> listLinks)
        {
            listLinks = null;
            const RegexOptions roptions = RegexOptions.Compiled | RegexOptions.IgnoreCase;
            // Matches only tags where href comes right after "<link" and whitespace, with a file
            // name made of letters, underscores, slashes and dots ending in .css, so <link
            // href="css/site.css" rel="stylesheet"> matches but a tag with rel first or digits in
            // the name does not.
            var regex = new Regex("<link\\s+href\\s*=\\s*['\"]+[_a-zA-Z/.]+\\.css['\"]+.+?>",roptions);
            var matches = regex.Matches(stbHtml.ToString());
            // No matching tag makes this return false, and both Parse overloads then report
            // failure.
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
                // Group 0 is the whole tag text, which Parse later uses as the literal search
                // string for the replacement.
                listLinks.Add(match.Groups[0].Value);
            }
            return true;
        }

        /// <summary>
        ///  Parses <param name="stHtmlSrcFilePathName"/> for css links to be replaced with the actual css styles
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
            // GetHTMLText picks the encoding from the page's meta charset, or UTF-8 if there is
            // none; the same encoding turns the result back into bytes when saving below.
            string stHtml = MetaTagParser.GetHTMLText(buffer, out encHtml);
            StringBuilder stbHtml = new StringBuilder(stHtml);
            // A page without any stylesheet link returns false here, so no destination file is
            // written.
            if (!Parse(stDirectoryRoot, stbHtml))
            {
                return false;
            }
            string stHtmlDest = stbHtml.ToString();
            return FileManager.SaveFile(stHtmlDestFilePathName, encHtml.GetBytes(stHtmlDest));
        }

        /// <summary>
        ///  Parses <param name="stbHtml"/> for css links to be replaced with the actual css styles
        /// </summary>
        /// <param name="stRootFolder">Home folder containing js holding folder tree.</param>
        /// <param name="stbHtml">Html file content in memory</param>
        /// <returns></returns>
        public static bool Parse(string stRootFolder, StringBuilder stbHtml)
        {
            // Ensures a trailing backslash so GetCssFilename can append the relative path
            // directly, e.g. C:\site plus css\a.css gives C:\site\css\a.css.
            if (!stRootFolder.EndsWith("\\"))
            {
                stRootFolder += "\\";
            }
            List<String> listLinks;
            if (!GetCssLink(stbHtml, out listLinks))
            {
                return false;
            }

            // Each tag is replaced as exact text, and StringBuilder.Replace swaps every
            // occurrence, so a tag repeated in the page is handled on its first pass and its
            // duplicate entry then finds nothing to replace.
            foreach (string stLink in listLinks)
            {
                StringBuilder stbCss;
                if (!LoadCssStyle(stLink, stRootFolder, out stbCss))
                {
                    // A link whose file cannot be resolved or read is removed from the page rather
                    // than left in place.
                    stbHtml.Replace(stLink, string.Empty);
                    continue;
                }

                stbHtml.Replace(stLink, stbCss.ToString());
            }
            return true;
        }

        private static bool GetCssFilename(string stLinkTag, string stRootFolder, out string stFilePathName)
        {
            stFilePathName = string.Empty;
            const RegexOptions roptions = RegexOptions.Compiled | RegexOptions.IgnoreCase;
            var regex = new Regex("href\\s*=\\s*['\"]+([_a-zA-Z/.]+\\.css)['\"]+", roptions);
            var match = regex.Match(stLinkTag);
            if (match.Groups.Count < 1)
            {
                return false;
            }
            // When the pattern does not match, group 1 has an empty value, which the length check
            // below rejects.
            string stFilename = match.Groups[1].Value;
            // Trimming leading dots, slashes and spaces turns "../css/a.css" or "/css/a.css" into
            // "css/a.css"; the name ends in "css", so its end is left as it is.
            stFilename = stFilename.Trim(new[] { ' ', '.', '/' });

            if (0 == stFilename.Length)
            {
                return false;
            }
            // URL slashes become Windows separators before the name is joined to the root, giving
            // root + css\a.css.
            stFilename = stFilename.Replace('/', '\\');
            stFilePathName = stRootFolder + stFilename;
            return true;
        }

        private static bool LoadCssStyle(string stLinkTag, string stRootFolder, out StringBuilder stbCssStyle)
        {
            stbCssStyle = null;
            string stFilePath;
            if (!GetCssFilename(stLinkTag, stRootFolder, out stFilePath))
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
            // The stylesheet is always read as UTF-8, whatever encoding the page uses.
            string stStyle = Encoding.UTF8.GetString(buffer);
            // Every ".." becomes ".", so a url such as ../img/bg.png inside the CSS turns into
            // ./img/bg.png.
            stStyle = stStyle.Replace("..", ".");
            stbCssStyle = new StringBuilder();
            // The text is wrapped in a style element followed by a blank line, and this takes the
            // place of the link tag.
            stbCssStyle.AppendLine("<style>");
            stbCssStyle.AppendLine(stStyle);
            stbCssStyle.AppendLine("</style>");
            stbCssStyle.AppendLine(string.Empty);

            return true;
        }

    }
}
