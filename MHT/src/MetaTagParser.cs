/*
 * Finds the character encoding an HTML page declares in its meta tags and decodes the page with
 * it. GetHTMLText decodes the bytes as UTF-8 once so Init can collect every meta tag into
 * m_listTags. GetCharset then scans those tags in order for the first charset value, and
 * GetHTMLEncoding turns it into an Encoding, leaving UTF-8 when none is found or the name is
 * unknown. The bytes are then decoded again with that result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace MHT
{
    class MetaTagParser
    {
        const RegexOptions m_roptions =
               RegexOptions.IgnoreCase |
               RegexOptions.Compiled
               | RegexOptions.Singleline;
        /// <summary>
        /// Filled by Init and read by GetCharset; Init clears it first, so an instance can be
        /// reused for another page.
        /// </summary>
        private readonly List<string> m_listTags = new List<string>();

        //returns the html charset encoding, UTF-8 if not found
        public bool GetHTMLEncoding(out Encoding encoding)
        {
            encoding = Encoding.UTF8;
            string stCharset;
            if (!GetCharset(out stCharset))
            {
                return false;
            }
            try
            {
                // An unrecognized name throws, and encoding keeps the UTF-8 default set above.
                encoding = Encoding.GetEncoding(stCharset);

            }
            catch (Exception)
            {
                return false;
            }
            return true;

        }

        private static bool GetMatch(
            string stPattern,
            string stBuffer, 
            int iStartAt, 
            out Match match)
        {
            match = null;
            Regex regex = new Regex(stPattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Searching starts at iStartAt, and only the first match is returned.
            MatchCollection matches = regex.Matches(stBuffer, iStartAt);
            if (0 == matches.Count)
            {
                return false;
            }
            match = matches[0];
            if(0==match.Groups.Count)
            {
                return false;
            }
            return true;
        }

        private bool GetCharset(out string stCharset)
        {
            stCharset = null;
            foreach (string stTag in m_listTags)
            {
                Debug.WriteLine(stTag);

                //locate encoding substring
                Match match;
                // The value must follow charset directly and be unquoted: content="text/html;
                // charset=windows-1252" yields windows-1252, but in charset="utf-8" a quote stands
                // where a word character is needed, so that tag is skipped and the next one is
                // tried.
                if (GetMatch("charset *= *([\\w-]+)", stTag, 0, out match))
                {
                    if(match.Groups.Count<2)
                    {
                        return false;
                    }
                    stCharset = match.Groups[1].Value.Trim();
                    return true;
                }
            }
            return false;
        }

        //decodes html file content with the charset its meta tag declares, UTF-8 if none
        public static string GetHTMLText(byte[] buffer, out Encoding encoding)
        {
            MetaTagParser mtParser = new MetaTagParser();
            // This first UTF-8 pass only serves to find the meta tags; the return value of
            // GetHTMLEncoding is ignored because encoding already holds UTF-8 on failure.
            mtParser.Init(Encoding.UTF8.GetString(buffer));
            mtParser.GetHTMLEncoding(out encoding);
            return encoding.GetString(buffer);
        }

        public bool Init (string stInputHTML)
        {
            m_listTags.Clear();
            if (string.IsNullOrEmpty(stInputHTML))
            {
                return false;
            }

            // [^>]+ stops at the first '>', so each match is exactly one meta tag, even one spread
            // over several lines.
            Regex regex = new Regex("<meta[^>]+>", RegexOptions.Compiled |
                RegexOptions.IgnoreCase |
                RegexOptions.Singleline);
            MatchCollection matches = regex.Matches(stInputHTML);
            if (0 == matches.Count)
            {
                return false;
            }

            foreach (Match match in matches)
            {
                m_listTags.Add(match.Groups[0].Value);
            }

            if (m_listTags.Count <= 0)
            {
                return false;
            }
           
            return true;
        }
           

    }
}
