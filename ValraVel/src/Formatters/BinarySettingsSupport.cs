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
            obj = null;
            if (!File.Exists(stFilename))
            {
                return false;
            }
            try
            {
                using (FileStream mm = new FileStream(stFilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {

                    BinaryFormatter b = new BinaryFormatter();
                    obj = b.Deserialize(mm);
                    mm.Close();
                }
            }
            catch (System.Exception ex)
            {
                return false;
            }
            if (obj == null)
            {
                return false;
            }

            return true;
        }

        public static bool Save(string stFilename, object objToSave)
        {
            BinaryFormatter b = new BinaryFormatter();
            try
            {
                using (FileStream mm = new FileStream(stFilename, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
                {
                    mm.SetLength(0);
                    b.Serialize(mm, objToSave);
                    mm.Close();
                }
            }
            catch (System.Exception ex)
            {
                return false;
            }
            return true;
        }

        public static bool Save(object objToSave, out byte[] bufferData)
        {
            bufferData = null;
            BinaryFormatter b = new BinaryFormatter();
            MemoryStream mm;
            try
            {
                mm = new MemoryStream(5);
                mm.SetLength(0);
                b.Serialize(mm, objToSave);
            }
            catch (System.Exception ex)
            {
                return false;
            }
            bufferData = new byte[mm.Length];
            Array.Copy(mm.GetBuffer(), bufferData, mm.Length);
            mm.Close();
            return true;
        }

        public static bool Load(byte[] bufferData, out object objToLoad)
        {
            objToLoad = null;
            BinaryFormatter b = new BinaryFormatter();
            MemoryStream mm = new MemoryStream(bufferData);
            try
            {
                objToLoad = b.Deserialize(mm);
            }
            catch (System.Exception ex)
            {
                return false;
            }
            mm.Close();
            return true;
        }


    }
}
