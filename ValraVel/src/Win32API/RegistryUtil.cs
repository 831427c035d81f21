using System;
using Microsoft.Win32;


namespace Win32API {
    /// <summary>
    /// To help read and write values to the Windows Registry
    /// </summary>
    public class RegistryUtil {

        /// <summary>
        /// To stop instances of this class.
        /// </summary>
        private RegistryUtil() {
        }

        /// <summary>
        /// To write a value to the Windows Registry.
        /// </summary>
        /// <param name="RegHive">
        /// Registry Hive.
        /// </param>
        /// <param name="RegPath">
        /// The Sub Key source.
        /// </param>
        /// <param name="KeyName">
        /// The Key Name.
        /// </param>
        /// <param name="KeyValue">
        /// The Key value to set.
        /// </param>
        public static void WriteToRegistry(RegistryKey RegHive, string RegPath, string KeyName, string KeyValue) {
            //// Registry Writing
            string[] RegArray = RegPath.Split('\\');
            // Slot 0 holds the hive and slot i+1 the key for path segment i, so the last slot is
            // the innermost key.
            RegistryKey[] RegKey = new RegistryKey[RegArray.Length + 1];
            RegKey[0] = RegHive;
            for (int i = 0; i < RegArray.Length; i++) {
                // Opened writable so SetValue can succeed; a missing segment falls through to
                // CreateSubKey, so every level of the path ends up existing.
                RegKey[i + 1] = RegKey[i].OpenSubKey(RegArray[i], true);
                if (RegKey[i + 1] == null) {
                    RegKey[i + 1] = RegKey[i].CreateSubKey(RegArray[i]);
                }
            }

            try {
                // A string value is always stored, so the registry type is REG_SZ.
                RegKey[RegArray.Length].SetValue(KeyName, KeyValue);
            } catch (NullReferenceException) {
                // Both failures are rethrown as a plain Exception that keeps only a short message,
                // so callers cannot catch them by their specific type.
                throw new Exception("Null Reference");
            } catch (UnauthorizedAccessException) {
                throw new Exception("Unauthorized Access");
            } finally {
                CloseSubKeys(RegKey);
            }
            //// Registry ends
        }

        /// <summary>
        /// To read a value from the Windows Registry.
        /// </summary>
        /// <param name="RegHive">
        /// Registry Hive.
        /// </param>
        /// <param name="RegPath">
        /// The Sub Key source.
        /// </param>
        /// <param name="KeyName">
        /// Key Name to read.
        /// </param>
        /// <param name="DefaultValue">
        /// Value to return when the key or value is missing.
        /// </param>
        /// <returns></returns>
        public static string ReadFromRegistry(RegistryKey RegHive, string RegPath, string KeyName, string DefaultValue) {
            //// Registry Reading
            string KeyValue = "";
            string[] RegArray = RegPath.Split('\\');
            RegistryKey[] RegKey = new RegistryKey[RegArray.Length + 1];
            RegKey[0] = RegHive;
            try {
            for (int i = 0; i < RegArray.Length; i++) {
                // Opened read-only; the first missing segment ends the walk and returns the
                // fallback.
                RegKey[i + 1] = RegKey[i].OpenSubKey(RegArray[i]);
                if (RegKey[i + 1] == null) {
                    return DefaultValue;
                }
                if (i == RegArray.Length - 1) {
                    // The cast assumes a string value; GetValue returns the fallback when the name
                    // is absent.
                    KeyValue = (string)RegKey[i + 1].GetValue(KeyName, DefaultValue);
                }
            }
            } finally {
                CloseSubKeys(RegKey);
            }
            // Stays empty only when the split yields no segments.
            return KeyValue;
            //// Registry ends
        }

        /// <summary>
        /// Closes the subkeys that a walk down RegKey opened; slot 0, the hive, belongs to the caller.
        /// </summary>
        private static void CloseSubKeys(RegistryKey[] RegKey) {
            for (int i = RegKey.Length - 1; i > 0; i--) {
                if (RegKey[i] != null) RegKey[i].Close();
            }
        }

    }
}
