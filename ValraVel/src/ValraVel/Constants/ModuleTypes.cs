using System.IO;

namespace ValraVel.Constants
{
    /// <summary>
    /// Tells a module's kind from its file header.
    /// </summary>
    public class ModuleTypes
    {
        public enum Type
        {
            Unknown = 0,
            Native = 1,
            DotNet = 2,
        }

        private const ushort _cusDosSignature = 0x5A4D;        // "MZ"
        private const uint _cuiPESignature = 0x00004550;       // "PE\0\0"
        private const ushort _cusMagicPE32 = 0x10B;
        private const ushort _cusMagicPE32Plus = 0x20B;
        private const int _ciCLRDirectoryIndex = 14;

        /// <summary>
        /// A PE image with a CLR header is DotNet, one without it Native, anything else Unknown.
        /// Throws when the file can't be opened.
        /// </summary>
        public static Type GetFileType(string stFilePathName)
        {
            using (FileStream fs = new FileStream(stFilePathName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (BinaryReader reader = new BinaryReader(fs))
            {
                if (fs.Length < 0x40 || reader.ReadUInt16() != _cusDosSignature)
                    return Type.Unknown;

                fs.Position = 0x3C;
                long lPEOffset = reader.ReadUInt32();
                // PE signature (4), COFF header (20) and the optional header's magic (2)
                if (lPEOffset + 26 > fs.Length)
                    return Type.Unknown;
                fs.Position = lPEOffset;
                if (reader.ReadUInt32() != _cuiPESignature)
                    return Type.Unknown;

                long lOptionalHeader = lPEOffset + 24;
                fs.Position = lOptionalHeader;
                ushort usMagic = reader.ReadUInt16();
                long lRvaCount;
                if (usMagic == _cusMagicPE32)
                    lRvaCount = lOptionalHeader + 92;
                else if (usMagic == _cusMagicPE32Plus)
                    lRvaCount = lOptionalHeader + 108;
                else
                    return Type.Unknown;

                // The data directories follow the count; each is an RVA and a size.
                long lCLRDirectory = lRvaCount + 4 + _ciCLRDirectoryIndex * 8;
                if (lCLRDirectory + 8 > fs.Length)
                    return Type.Native;
                fs.Position = lRvaCount;
                if (reader.ReadUInt32() <= _ciCLRDirectoryIndex)
                    return Type.Native;
                fs.Position = lCLRDirectory;
                return reader.ReadUInt32() != 0 ? Type.DotNet : Type.Native;
            }
        }
    }
}
