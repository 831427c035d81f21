/*
 * Encodes bytes, or text through a given encoding, as quoted-printable for the HTML part of the
 * MHT document.
 */
using System.Text;
using System.IO;

namespace MHT
{
    class QuotedPrintable
    {
        //////////////////////////////////////////////////////////////////////////
        // Encodes data to be Quoted-Printable.
        public static byte[] Encode(byte[] data)
        {
            int iLineLength = 0;
            MemoryStream mem = new MemoryStream();
            foreach (byte nextByte in data)
            {
                // Bytes 0–33, 126–255 and '=' become =XX hex escapes, so space, tab, CR and LF are
                // escaped too and every output line break is a soft break; e.g. 0xE9 becomes =E9.
                bool bEscape = nextByte <= 33 || nextByte >= 126 || 61 == nextByte;
                //the soft break's '=' is the 76th character at most
                if (iLineLength + (bEscape ? 3 : 1) > 75)
                {
                    // A soft break '=' CRLF goes out before any token that would push the line
                    // past 75 characters: at length 74, an escape needing 3 gives 77, so it starts
                    // a new line.
                    mem.Write(new byte[] { 0x3D, 0x0D, 0x0A }, 0, 3);
                    iLineLength = 0;
                }
                if (bEscape)
                {
                    mem.Write(new byte[] {0x3D}, 0, 1);
                    string stHex = nextByte.ToString("X2");
                    byte[] bytesHex = Encoding.Default.GetBytes(stHex);
                    mem.Write(bytesHex, 0, bytesHex.Length);
                    iLineLength += 3;
                }
                else
                {
                    mem.WriteByte(nextByte);
                    iLineLength++;
                }
            }
            return mem.ToArray();
        }




        public static string Encode(string stContent, Encoding encoding)
        {
            byte[] btContent = encoding.GetBytes(stContent);
            byte[] btEncoded = Encode(btContent);
            // The encoded bytes are all printable ASCII and are turned back into a string with the
            // same encoding.
            return encoding.GetString(btEncoded);
        }
    }
}
