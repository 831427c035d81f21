/*
 * Wraps whole-file reads and writes and file deletion in static calls that report success as a
 * bool, returning false instead of throwing when the open or delete step fails. The HTML inliners
 * and MHTBuilder use LoadFile to pull whole files into memory and SaveFile to write their results.
 */
using System;
using System.IO;

namespace MHT
{
    class FileManager
    {
        //////////////////////////////////////////////////////////////////////////
        /// Saves or replaces the specified file.
        public static bool SaveFile(string stFilePathName, byte[] bytesToSave)
        {
            FileStream fStream;
            try
            {
                // FileMode.Create truncates an existing file, and FileShare.None keeps others from
                // opening it while it is written; a failure to open returns false.
                fStream = File.Open(stFilePathName, FileMode.Create, FileAccess.Write, FileShare.None);
            }
            catch (Exception)
            {
                return false;
            }
            fStream.Write(bytesToSave, 0, bytesToSave.Length);
            fStream.Close();
            return true;
        }

        //////////////////////////////////////////////////////////////////////////
        /// Delete the specified file.
        public static bool DeleteFile(string stFileToDel)
        {
            if (!File.Exists(stFileToDel))
            {
                // A file that is already absent counts as deleted.
                return true;
            }
            try
            {
                File.Delete(stFileToDel);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        //////////////////////////////////////////////////////////////////////////
        /// Loads a file into a byte stream. No error logging.
        public static bool LoadFile(string stFilePathname, out byte[] buffer)
        {
            buffer = null;
            if (!File.Exists(stFilePathname))
            {
                return false;
            }

            FileStream fStream;
            try
            {
                // FileShare.ReadWrite lets the file be read even while another process has it open
                // for writing.
                fStream = File.Open(stFilePathname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            catch (Exception)
            {
                return false;
            }
            // The buffer is sized to the whole file length and filled with a single Read call.
            buffer = new byte[(int) fStream.Length];
            fStream.Read(buffer, 0, buffer.Length);
            fStream.Close();
            return true;
        }
    }
}
