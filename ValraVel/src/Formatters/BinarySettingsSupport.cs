/*
 * Turns objects into BinaryFormatter bytes and back, using either a file or a byte array, and
 * reports success as a bool instead of throwing. Each Load pairs with the Save of the same storage
 * kind. Any exception during serialization or deserialization is caught and becomes false.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

namespace Formatters
{
    public class BinarySettingsSupport
    {
        public static bool Load(string stFilename, out object obj)
        {
            // obj stays null on every false return.
            obj = null;
            if (!File.Exists(stFilename))
            {
                return false;
            }
            try
            {
                // FileShare.ReadWrite lets the file be read while another handle still has it open
                // for writing.
                using (FileStream fs = new FileStream(stFilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {

                    BinaryFormatter formatter = new BinaryFormatter();
                    obj = formatter.Deserialize(fs);
                    fs.Close();
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            // A file that deserializes to null also counts as a failure.
            if (obj == null)
            {
                return false;
            }

            return true;
        }

        public static bool Save(string stFilename, object objToSave)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                using (FileStream fs = new FileStream(stFilename, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
                {
                    // OpenOrCreate keeps existing content, so the file is emptied first; otherwise
                    // a shorter payload would leave old trailing bytes after it.
                    fs.SetLength(0);
                    formatter.Serialize(fs, objToSave);
                    fs.Close();
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }

        public static bool Save(object objToSave, out byte[] bufferData)
        {
            bufferData = null;
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream ms;
            try
            {
                // 5 is only the starting capacity, and the stream grows as it is written.
                ms = new MemoryStream(5);
                ms.SetLength(0);
                formatter.Serialize(ms, objToSave);
            }
            catch (System.Exception)
            {
                return false;
            }
            bufferData = new byte[ms.Length];
            // GetBuffer returns the whole internal array, which can be longer than the data, so
            // only ms.Length bytes are copied. For example, 300 bytes written into a 512-byte
            // buffer give a 300-byte array.
            Array.Copy(ms.GetBuffer(), bufferData, ms.Length);
            ms.Close();
            return true;
        }

        public static bool Load(byte[] bufferData, out object objToLoad)
        {
            objToLoad = null;
            BinaryFormatter formatter = new BinaryFormatter();
            // This runs outside the try, so a null bufferData throws instead of returning false.
            MemoryStream ms = new MemoryStream(bufferData);
            try
            {
                objToLoad = formatter.Deserialize(ms);
            }
            catch (System.Exception)
            {
                return false;
            }
            ms.Close();
            return true;
        }


    }
}
