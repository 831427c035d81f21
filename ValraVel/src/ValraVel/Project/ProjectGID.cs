/*
 * Converts 16-byte identifiers to and from 32-character lowercase hex strings, and compares byte
 * arrays. GenerateGID gives a new random Guid in the same 32-digit form, without dashes. GetString
 * and GetBytes both look digits up in one shared table, so they round-trip valid input.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace ValraVel.Project
{
    /// <summary>
    /// Summary description for ProjectGID.
    /// </summary>
    public class ProjectGID
    {
        private static readonly char[] m_charsHex = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f' };
        public static string GenerateGID()
        {
            return Guid.NewGuid().ToString("N");
        }

        public static string GetString(byte[] bytesGID)
        {
            StringBuilder strb = new StringBuilder();
            
            // Any length other than 16 returns null instead of throwing.
            if(bytesGID.Length != 16)
                return null;

            for(int i=0; i<16; i++)
            {
                byte bt = bytesGID[i];
                bt = (byte)(bt >> 4);
                strb.Append( m_charsHex[bt] );

                // Shifting left by four as a byte drops the high nibble, and shifting back leaves
                // the low one; 0xA7 becomes 0x70, then 0x07, so 'a' is followed by '7'.
                bt = (byte)(bytesGID[i] << 4);
                bt = (byte)(bt >> 4);
                strb.Append( m_charsHex[bt] );
            }
            return strb.ToString();
        }

        public static byte[] GetBytes(string stGID)
        {
            byte[] bt = new byte[16];

            if(stGID.Length != 32)
                return null;

            // Lowercasing lets upper-case digits match the lowercase table.
            stGID = stGID.ToLower();
            int ui_bt=0;
            // i steps 0, 2, up to 30, so 16 digit pairs fill the 16 bytes.
            for (int i=0; i<31; i+=2)
            {
                short hb = GetHexIndex(stGID[i]);
                short lb = GetHexIndex(stGID[i+1]);
                hb = (short)(hb<<4);
                

                // For "a7", hb is 10 shifted to 160 and lb is 7, giving 167 (0xA7).
                bt[ui_bt ++]  = (byte)(hb | lb);
            }            
            return bt;
        }
        
        private static short GetHexIndex(char chLetter)
        {
            for(short i=0; i<16; i++)
                if (chLetter == m_charsHex[i])
                    return i;
            // -1 marks a character that is not a lowercase hex digit.
            return -1;
        }

        public static bool CompareArrays(byte[] bytes1, byte[] bytes2)
        {
            // Both arrays must be non-null; they are equal when the lengths match and every byte
            // matches.
            if (bytes1.Length != bytes2.Length)
                return false;

            for(int i=0; i<bytes1.Length; i++)
                if (bytes1[i] != bytes2[i])
                    return false;
            
            return true;
        }
    }
}
