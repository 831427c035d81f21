/*
 * Packs an HTML page and its images into a single MHT file. CreateMHT decodes the page, has
 * CSSintoHTML and JSintoHTML inline styles and scripts, and saves the result as a "_full" copy
 * beside the source. ParseHtml rereads that copy and collects image references with regular
 * expressions. CreateImageSet maps each reference to a local file or a download in the user's Temp
 * folder, and UpdateHtml rewrites the references to cid: links. MHTBuilder then takes the body and
 * the images, and the temporary downloads and the "_full" copy are deleted after Save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace MHT
{
    public class HTMLtoMHT
    {
        /// <summary>
        /// Runs five regex passes into one shared list; GetImages re-sorts and dedups the whole
        /// list after each pass. Any pass returns false on empty HTML, so an empty page stops here
        /// with an empty image list.
        /// </summary>
        private static bool ParseHtml(
            string stFilename,
            out string stHtmlBody,
            out Encoding encHtml,
            out List<ImageFile> listImagesToAttach)
        {
            byte[] buffer;
            // Created before any early return, so the out list is never null and CreateMHT can
            // always hand it to CleanupTempFiles.
            listImagesToAttach = new List<ImageFile>();

            FileManager.LoadFile(stFilename, out buffer);

            //get html file content, written by CreateMHT in the charset the page declares, UTF-8 if none
            stHtmlBody = MetaTagParser.GetHTMLText(buffer, out encHtml);

            //////////////////////////////////////////////////////////////
            // urls for images
            List<string> listImageUris = new List<string>();

            //search for images which have css background styles ex: background-image:url(images/picture.jpg);
            if(!GetImages(stHtmlBody, "url\\((['\"]*)(.+?)\\1\\)", listImageUris))
            {
                return false;
            }

            //search for images which has normal img tags with srcs
            if (!GetImages(stHtmlBody, "src\\s*=\\s*(['\"]*)(.+?)\\1", listImageUris))
            {
                return false;
            }

            //src="picture.jpg">
            if (!GetImages(stHtmlBody, "src\\s*=\\s*(.+?) ", listImageUris))
            {
                return false;
            }

            //search for normal background attribute
            if (!GetImages(stHtmlBody, "background\\s*=\\s*(['\"]*)(.+?)\\1", listImageUris))
            {
                return false;
            }

            //same as above but no quotes for filename
            if (!GetImages(stHtmlBody, "background\\s*=\\s*(.+?) ", listImageUris))
            {
                return false;
            }

            //let's make it simple for attachment, local images are attached from their location,
            //downloads will be stored on temp files.
            if(!CreateImageSet(listImageUris, Path.GetDirectoryName(stFilename), listImagesToAttach))
            {
                return false;
            }
            //update src placements in the Html with the Uri for the images
            stHtmlBody = UpdateHtml(new StringBuilder(stHtmlBody), listImagesToAttach);

            return true;
        }

        /// <summary>
        /// Plain text replace, so every occurrence of a reference anywhere in the body becomes
        /// "cid:" plus the id, not only those inside attributes. References to images that were
        /// skipped stay unchanged.
        /// </summary>
        private static string UpdateHtml(StringBuilder stbHtmlSrc, IEnumerable <ImageFile> listImagesToAttach)
        {
            //longest first, so a path that ends another one doesn't break it
            foreach (ImageFile imageFile in listImagesToAttach.OrderByDescending(file => file.StHtmlParameter.Length))
            {
                stbHtmlSrc.Replace(imageFile.StHtmlParameter, "cid:" + imageFile.StCid);
            }
            return stbHtmlSrc.ToString();
        }

        //decide whether local images are attached as they are
        //or downloaded from internet and stored in temp files
        private static bool CreateImageSet(IEnumerable<string> listParameters, string stHtmlRootFolder, ICollection<ImageFile> listImagesToAttach)
        {
            // Null target list fails the whole parse.
            if(null==listImagesToAttach)
            {
                return false;
            }


            string stFileRootFolderHeader = PathToFileUrl(stHtmlRootFolder);
            string stDestImageFolder = UserTemp;
            foreach (string stParameterData in listParameters)
            {
                string stFileName = stParameterData;
                // Seven hex characters from a fresh GUID, used both as the MIME content id and as
                // the download file name.
                string stCid = Guid.NewGuid().ToString("N").Substring(0, 7);

                //handle relative link of image
                if (IsRelativePath(stFileName))
                {
                    // Built from the original reference text, while stParameterData itself is kept
                    // unchanged as the text UpdateHtml must find in the HTML.
                    stFileName = stFileRootFolderHeader + stParameterData;
                }

                //handle remote images
                if (IsRemoteFile(stFileName))
                {
                    // The download is named by the cid alone, with no extension.
                    var stOutputFile = stDestImageFolder + "\\" + stCid;
                    // Marked for deletion, so CleanupTempFiles removes the download later.
                    ImageFile imgFile = new ImageFile(stParameterData, stOutputFile, stCid, true);

                    // A return value of zero means success; the call blocks until the file is
                    // written or the download fails.
                    int retVal = URLDownloadToFile(null, stFileName,imgFile.StFilePathName, 0, IntPtr.Zero);

                    //if there is an error DON'T include the image in the MHT.
                    if (0 != retVal)
                    {
                        continue;
                    }
                    listImagesToAttach.Add(imgFile);
                    continue;
                }

                //continue with local images
                string stImageFileLocation = FileUrlToPath(stFileName);
                //skip them when the file doesn't exists even if it is not remote.
                if (!File.Exists(stImageFileLocation))
                {
                    continue;
                }
               
                // Local images are attached from where they are and flagged false, so cleanup
                // never deletes them.
                ImageFile imageFile = new ImageFile(stParameterData, stImageFileLocation, stCid, false);
                listImagesToAttach.Add(imageFile);
            }
            return true;
        }

        //valid file formats for images to be attached.
        private static readonly string[] StsImageExtensions =
        {
          ".gif", ".jpg", ".jpeg", ".png", ".bmp"
        };

        /// <summary>
        /// Lowercases the link, unifies slashes, keeps the last path segment and compares its
        /// extension ordinally. For example, "Images/Logo.PNG" gives "logo.png" and ".png", which
        /// matches; "page.jpg.html" gives ".html", which does not.
        /// </summary>
        private static bool IsImageLink(string stLink)
        {
            stLink = stLink.ToLower();
            //convert slashes to backslashes
            string stFile = stLink.Replace('/', '\\');
            //remove leading and trailing backslashes
            stFile = stFile.Trim('\\');

            //get lastSlash position
            int iLastSlash = stFile.LastIndexOf('\\');

            //substr it to remove any folder structure
            string stFileName = stFile;
            // A slash at index 0 can't remain here, because Trim has already removed leading
            // backslashes.
            if (iLastSlash > 0)
            {
                stFileName = stFile.Substring(iLastSlash+1);
            }

            //extract extension of the file
            string stExt = Path.GetExtension(stFileName);

            foreach (string s in StsImageExtensions)
            {
                if (0 == string.CompareOrdinal(stExt, s))
                {
                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// Appends the image links that match stPattern, then sorts and dedups the whole
        /// accumulated list. Returns false for a null list or null or empty HTML.
        /// </summary>
        private static bool GetImages(string stHtml, string stPattern, List<string> listImages)
        {
            if (null == listImages)
            {
                return false;
            }

            if (string.IsNullOrEmpty(stHtml))
            {
                return false;
            }
            Regex regex = new Regex(stPattern, RegexOptions.IgnoreCase);
            MatchCollection matches = regex.Matches(stHtml);



            foreach (Match match in matches)
            {
                //for some reason I take only the last group because there are 2X the normal images.
                if (match.Groups.Count <= 1)
                {
                    continue;
                }
                // The last group holds the path. In the quoted patterns that is group 2: for
                // src="a.png", group 1 is the quote and group 2 is a.png. For url(images/p.jpg),
                // group 1 is empty. In the unquoted patterns it is group 1, up to the first space.
                CaptureCollection captures = match.Groups[match.Groups.Count - 1].Captures;
                if (0 == captures.Count)
                {
                    continue;
                }

                string stUri = captures[0].Value;

                //remove quotes (some files have ' or "),
                //there were sample html which has images in <src = "picture.jpg" ></src> tags without quotes!
                string stTrimmed = stUri.Trim(new[] { '\'', '"', ' ' });
                
                //find image not html.
                if (!IsImageLink(stTrimmed))
                {
                    continue;
                }

                listImages.Add(stTrimmed);

            }
            // Sorting puts equal paths next to each other, so comparing neighbours catches
            // duplicates, case ignored, across all passes so far.
            listImages.Sort();
            for (int i = 0; i < listImages.Count - 1; i++)
            {
                string stCurrent = listImages[i];
                string stNext = listImages[i + 1];
                if (0 == string.Compare(stCurrent, stNext, StringComparison.OrdinalIgnoreCase))
                {
                    // The decrement rechecks the same index after removal, so a run of three equal
                    // entries shrinks to one.
                    listImages.RemoveAt(i--);
                }
            }

            return true;
        }


        //////////////////////////////////////////////////////////////////////////
        // Convert file url to path
        private static string FileUrlToPath(string stFileUrl)
        {
            stFileUrl = stFileUrl.Replace("file://", "");
            stFileUrl = stFileUrl.Replace("/", "\\");
            return stFileUrl;
        }

        //////////////////////////////////////////////////////////////////////////
        // Convert Path to file url

        private static string PathToFileUrl(string stFolder)
        {
            return string.Format("file://{0}/", stFolder.Replace("\\", "/"));
        }

        private static bool IsRemoteFile(string stPath)
        {
            if (stPath.IndexOf("http:", StringComparison.Ordinal) >= 0)
            {
                return true;
            }
            if (stPath.IndexOf("https:", StringComparison.Ordinal) >= 0)
            {
                return true;
            }
            if (stPath.IndexOf("ftp:", StringComparison.Ordinal) >= 0)
            {
                return true;
            }
            return false;
        }

        private static bool IsRelativePath(string stPath)
        {
            if (stPath.IndexOf("http:", StringComparison.Ordinal) >= 0)
            {
                return false;
            }
            if (stPath.IndexOf("ftp:", StringComparison.Ordinal) >= 0)
            {
                return false;
            }
            if (stPath.IndexOf(@":\", StringComparison.Ordinal) >= 0)
            {
                return false;
            }
            if (stPath.IndexOf(@":/", StringComparison.Ordinal) >= 0)
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// The urlmon download API, called with no caller object and no progress callback.
        /// </summary>
        [DllImport("urlmon.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern int URLDownloadToFile(
            [MarshalAs(UnmanagedType.IUnknown)] object pCaller,
            [MarshalAs(UnmanagedType.LPWStr)] string szUrl,
            [MarshalAs(UnmanagedType.LPWStr)] string szFileName,
            int dwReserved,
            IntPtr lpfnCb);

        private static string UserTemp
        {
            // Reads the Temp variable from the user's environment scope, not the process scope.
            get { return Environment.GetEnvironmentVariable("Temp", EnvironmentVariableTarget.User); }
        }
        
        /// <summary>
        /// Deletes only the entries flagged as downloads; it returns false on a null list.
        /// </summary>
        private static bool CleanupTempFiles(
            IEnumerable<ImageFile> listImageFiles)
        {
            if (null == listImageFiles)
            {
                return false;
            }
            foreach (ImageFile imageFile in listImageFiles)
            {
                if (imageFile.DeleteTempFile)
                {
                    FileManager.DeleteFile(imageFile.StFilePathName);
                }
            }
            return true;
        }

        /// <summary>
        /// Public entry point. It returns false if the source can't be loaded or parsed, and
        /// otherwise true only if the MHT file exists after saving.
        /// </summary>
        public static bool CreateMHT(string stHtmlFile, string stMhtFileToSave)
        {
            string stHtmlBody;

            byte[] buffer;
            if (!FileManager.LoadFile(stHtmlFile, out buffer))
            {
                return false;
            }

            Encoding encHtml;
            stHtmlBody = MetaTagParser.GetHTMLText(buffer, out encHtml);

            string stHtmlRootDirectory = Path.GetDirectoryName(stHtmlFile);

            // For example, "C:\site\index.htm" gives "C:\site\index_full.htm", which is deleted
            // again on both the success and failure paths.
            string stOutHtml = stHtmlRootDirectory + "\\" + Path.GetFileNameWithoutExtension(stHtmlFile) +
                               "_full" +
                               Path.GetExtension(stHtmlFile);

            StringBuilder stbHtml = new StringBuilder(stHtmlBody);
            CSSintoHTML.Parse(stHtmlRootDirectory, stbHtml);
            JSintoHTML.Parse(stHtmlRootDirectory, stbHtml);

            // Saved in the encoding it was decoded with, so ParseHtml's second decode reads the
            // same text back.
            FileManager.SaveFile(stOutHtml, encHtml.GetBytes(stbHtml.ToString()));

            string stHtmlBodyParsed;
            Encoding encHtmlParsed;
            List<ImageFile> listImagesToAttach;
            // The inlined HTML is reparsed from the saved file, not from stbHtml, so relative
            // image paths resolve against the source folder.
            if (!ParseHtml(stOutHtml, out stHtmlBodyParsed, out encHtmlParsed, out listImagesToAttach))
            {
                CleanupTempFiles(listImagesToAttach);
                FileManager.DeleteFile(stOutHtml);
                return false;
            }

            MHTBuilder mBuilder = new MHTBuilder();
            // The MHT body is the cid-rewritten text and the encoding found on reparse.
            mBuilder.Init(stHtmlBodyParsed, encHtmlParsed);
 
            foreach (ImageFile imageFile in listImagesToAttach)
            {
                // Each image is attached under the same cid that UpdateHtml wrote into the body,
                // which links the references to the parts.
                mBuilder.AppendFileBinary(imageFile.StFilePathName, imageFile.StCid);    
            }

            mBuilder.Save(stMhtFileToSave);
            // Temp downloads are removed only after Save has run.
            CleanupTempFiles(listImagesToAttach);

            FileManager.DeleteFile(stOutHtml);

            return File.Exists(stMhtFileToSave);
        }

        /// <summary>
        /// Links one image's original reference text, its file on disk, its content id, and whether
        /// that file is a temporary download.
        /// </summary>
        class ImageFile
        {
            public readonly string StFilePathName;
            public readonly string StHtmlParameter;
            public readonly string StCid;
            public readonly bool DeleteTempFile;

            public ImageFile(string stHtmlParameter, string stFilePathName, string stCid, bool deleteTempFile)
            {
                StHtmlParameter = stHtmlParameter;
                StFilePathName = stFilePathName;
                StCid = stCid;
                DeleteTempFile = deleteTempFile;
            }

        }

    }
}
