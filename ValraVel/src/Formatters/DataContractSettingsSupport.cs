/*
 * Turns a byte buffer into an object and writes an object to a file, both through a
 * DataContractSerializer, reporting the outcome as a bool. Load reads from an in-memory stream
 * over the whole array and reports a caught exception's message through stError. The type-based
 * Save builds a serializer, adding the extra known types when given, and passes it to the
 * serializer-based Save, which writes the file.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Formatters
{
    /// <summary>
    /// Summary description for DataContractSettingsSupport.
    /// </summary>
    internal class DataContractSettingsSupport
    {
        public static bool Load(byte[] bytesData, DataContractSerializer serializer, out object obj, out string stError)
        {
            obj=null;
            stError=null;

            // A null serializer returns false with stError left null, the same result as a read
            // that produced a null object.
            if (serializer==null)
                return false; // we do nothing

            using(MemoryStream ms = new MemoryStream(bytesData, 0, bytesData.Length))
                try
                {
                    obj = serializer.ReadObject(ms);
                }
                catch (System.Exception e)
                {
                    stError = e.Message;
                    return false;
                }

            // Success means the read produced a non-null object; a null result returns false with
            // no error message.
            return (obj!=null);
        }

        public static bool Save(string stFilename, object objToSave, Type type, Type[] extraTypes, out string stError)
        {
            stError=null;
            DataContractSerializer serializer;

            try
            {
                // A null extraTypes picks the single-type constructor; an exception from either
                // constructor is caught and returned as stError.
                serializer = extraTypes==null ? new DataContractSerializer(type) : new DataContractSerializer(type, extraTypes); 
            }
            catch (System.Exception e)
            {
                stError = e.Message;
                return false;
            }
            
            return Save(stFilename, serializer, objToSave);
        }

        public static bool Save(string stFilename, DataContractSerializer serializer, object objToSave)
        {
            if (serializer==null)
                return false; // we do nothing

            // The StreamWriter overwrites any existing file, and the object goes straight to its
            // base stream; exceptions from opening or writing are not caught here and reach the
            // caller.
            using(StreamWriter sw = new StreamWriter(stFilename))
                serializer.WriteObject(sw.BaseStream, objToSave);

            return true;
        }
    }
}
