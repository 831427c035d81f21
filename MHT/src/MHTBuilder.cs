/*
 * Builds a multipart/related MIME document (MHT) in memory. Init writes the top-level headers and
 * the HTML body as the first part. AppendFileBinary adds each resource as a base64 part tagged
 * with its Content-Location, and Save writes the closing boundary and saves the whole text to
 * disk. All parts share one boundary string and the encoding given to Init; Init must run first,
 * and after Save no more parts are accepted.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Microsoft.Win32;
using System.Reflection;


namespace MHT
{
    class MHTBuilder
    {
        private StringBuilder MhtContent { get; set; }

        private Encoding EncHtml { get; set; }

        private string Boundary { get; set; }

        /// <summary>
        /// Set true by Init and false by Save; while it is false, AppendFileText does nothing and
        /// AppendFileBinary returns false.
        /// </summary>
        private bool CanAppend { get; set; }

        public void Init(string stHtmlBody, Encoding encoding)
        {
            // A fresh GUID in 32-digit hex form makes the boundary unlikely to appear inside any
            // part's content.
            Boundary = "----=_NextPart_777_" + Guid.NewGuid().ToString("N");
            MhtContent = new StringBuilder();
            EncHtml = encoding;
            CanAppend = true;

            AppendMhtLine("From: Saved by " + Environment.UserName + " on " + Environment.MachineName);
            // The subject is the first 10 hex characters of another new GUID.
            AppendMhtLine("Subject: " + (Guid.NewGuid().ToString("N")).Remove(10));
            // The "r" format gives the RFC 1123 date form used in mail headers.
            AppendMhtLine("Date: " + DateTime.UtcNow.ToString("r"));
            AppendMhtLine("MIME-Version: 1.0");
            AppendMhtLine("Content-Type: multipart/related;");
            // A leading tab (char 9) folds this header parameter onto a continuation line.
            AppendMhtLine(Convert.ToChar(9) + "type=\"text/html\";");
            AppendMhtLine(Convert.ToChar(9) + "boundary=\"" + Boundary + "\"");
            AppendMhtLine("X-MimeOLE: Produced by " + GetType() + " "
                          + Assembly.GetExecutingAssembly().GetName().Version);
            AppendMhtLine("");
            AppendMhtLine("This is a multi-part message in MIME format.");

            // The HTML body becomes the first part, right after the preamble.
            AppendFileText(stHtmlBody);



        }

        private void AppendMhtLine(string stLine)
        {
            MhtContent.Append(stLine);
            MhtContent.Append(Environment.NewLine);
        }

        private void AppendMhtBoundaryHead()
        {
            AppendMhtLine("");
            AppendMhtLine("--" + Boundary);

        }

        private void AppendMhtBoundaryTail()
        {
            AppendMhtLine("");
            AppendMhtLine("--" + Boundary + "--");
        }

        private void AppendFileText(string stContent)
        {
            if (!CanAppend)
            {
                return;
            }
            AppendMhtBoundaryHead();
            AppendMhtLine("Content-Type: text/html;");
            // charset carries the encoding's web name, such as utf-8, and the same encoding drives
            // the quoted-printable step and the final save.
            AppendMhtLine(Convert.ToChar(9) + "charset=\"" + EncHtml.WebName + "\"");
            AppendMhtLine("Content-Transfer-Encoding: quoted-printable");
            AppendMhtLine("");
            AppendMhtLine(QuotedPrintable.Encode(stContent,EncHtml));
        }


        private static string GetContentType(string stFilename)
        {
            const string stDef = "application/octet-stream";

            string stContentType = stDef;

            string stExt = Path.GetExtension(stFilename).ToLower();

            // The MIME type comes from the "Content Type" value of the extension's key under
            // HKEY_CLASSES_ROOT in the Windows registry; if the key or value is missing,
            // application/octet-stream is used.
            RegistryKey rk = Registry.ClassesRoot.OpenSubKey(stExt);
            if (null != rk)
            {
                if (null != rk.GetValue("Content Type"))
                    stContentType = rk.GetValue("Content Type").ToString();
                rk.Close();
            }
            return stContentType;
        }
        //////////////////////////////////////////////////////////////////////////
        // Appends a file to the MHT file as binary
        public bool AppendFileBinary(string stFilePathName, string stLocation)
        {
            if (!CanAppend)
            {
                return false;
            }
            byte[] buffer;
            if (!FileManager.LoadFile(stFilePathName, out buffer))
            {
                return false;

            }

            AppendMhtBoundaryHead();
            AppendMhtLine("Content-Type: " + GetContentType(stFilePathName));
            AppendMhtLine("Content-Transfer-Encoding: base64");
            // Content-Location is the address under which MHT readers map this part to references
            // in the HTML.
            AppendMhtLine("Content-Location: " + stLocation);
            AppendMhtLine("");
            // InsertLineBreaks wraps the base64 text every 76 characters.
            AppendMhtLine(Convert.ToBase64String(buffer, 0, buffer.Length, Base64FormattingOptions.InsertLineBreaks));
            return true;
        }

        //////////////////////////////////////////////////////////////////////////
        // Creates the actual MHT file with MHTBuilder
        public bool Save(string stFilePathName)
        {
            // Appending is turned off before the terminating boundary is written, so no part can
            // follow it.
            CanAppend = false;
            AppendMhtBoundaryTail();
            //save mht content to disk
            byte[] bytes = EncHtml.GetBytes(MhtContent.ToString());

            // The whole document is encoded with the HTML encoding; headers and base64 text are
            // ASCII.
            return FileManager.SaveFile(stFilePathName, bytes);
        }

    }
}
