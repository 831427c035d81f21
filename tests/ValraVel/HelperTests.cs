/*
 * Tests small helpers: reading a purchase link from a PAD XML file, converting project GIDs
 * between string and bytes, saving and loading settings in binary and data-contract form, and
 * writing and reading registry values. Each file-based test works in the folder _stDir from the
 * base fixture. The settings tests share SampleSettings, which carries both the binary and the
 * data-contract attributes so one object can go through either format.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Formatters;
using Microsoft.Win32;
using NUnit.Framework;
using ValraVel;
using ValraVel.Project;
using Win32API;

namespace Tests.ValraVel
{
    [TestFixture]
    public class HelperTests : TempFolderFixture
    {
        [Test]
        public void PadPurchaseLinkSkipsJunkBeforeXml()
        {
            string stPad = Path.Combine(_stDir, "pad.xml");
            const string stXml = "<XML_DIZ_INFO><Company_Info><Company_Name>Co</Company_Name></Company_Info>"
                + "<Web_Info><Application_URLs><Application_Order_URL> http://shop.example/buy </Application_Order_URL></Application_URLs></Web_Info></XML_DIZ_INFO>";
            // Encoding.ASCII turns each non-ASCII character into '?', so the file starts with
            // three question marks and "junk" before the XML.
            File.WriteAllText(stPad, "\u00ef\u00bb\u00bfjunk" + stXml, Encoding.ASCII);

            string stLink;
            Assert.IsTrue(PAD_Parser.GetPurchaseLink(stPad, out stLink));
            Assert.AreEqual("http://shop.example/buy", stLink);
            // The parser rewrites the file with everything before the root element removed, and it
            // returns the order URL with its surrounding spaces trimmed.
            Assert.AreEqual(stXml, File.ReadAllText(stPad));

            // A PAD file with no order URL still parses and yields an empty link; only the missing
            // file returns false.
            File.WriteAllText(stPad, "<XML_DIZ_INFO><Web_Info></Web_Info></XML_DIZ_INFO>");
            Assert.IsTrue(PAD_Parser.GetPurchaseLink(stPad, out stLink));
            Assert.AreEqual(string.Empty, stLink);

            Assert.IsFalse(PAD_Parser.GetPurchaseLink(Path.Combine(_stDir, "missing.xml"), out stLink));
        }

        [Test]
        public void ProjectGidRoundTrip()
        {
            string stGID = ProjectGID.GenerateGID();
            // GetBytes accepts upper case and GetString gives back the generated text, so the
            // input case does not matter.
            byte[] bytes = ProjectGID.GetBytes(stGID.ToUpper());
            Assert.AreEqual(stGID, ProjectGID.GetString(bytes));
            Assert.IsTrue(ProjectGID.CompareArrays(bytes, ProjectGID.GetBytes(stGID)));
            // Flipping the low bit of byte 15 needs an array of at least 16 bytes; one changed
            // byte makes the comparison fail, and so does a length mismatch.
            bytes[15] ^= 1;
            Assert.IsFalse(ProjectGID.CompareArrays(bytes, ProjectGID.GetBytes(stGID)));
            Assert.IsFalse(ProjectGID.CompareArrays(bytes, new byte[15]));

            // Input of the wrong length or format gives null rather than throwing.
            Assert.IsNull(ProjectGID.GetString(new byte[15]));
            Assert.IsNull(ProjectGID.GetBytes("abc"));
        }

        [Serializable]
        [DataContract]
        public class SampleSettings
        {
            [DataMember] public string Name;
            [DataMember] public int Count;
        }

        [Test]
        public void BinarySettingsSaveAndLoad()
        {
            SampleSettings settings = new SampleSettings { Name = "binary", Count = 3 };
            string stFile = Path.Combine(_stDir, "settings.bin");
            object obj;

            Assert.IsTrue(BinarySettingsSupport.Save(stFile, settings));
            Assert.IsTrue(BinarySettingsSupport.Load(stFile, out obj));
            Assert.AreEqual("binary", ((SampleSettings)obj).Name);

            byte[] data;
            // The byte-array overloads mirror the file overloads without touching disk.
            Assert.IsTrue(BinarySettingsSupport.Save(settings, out data));
            Assert.IsTrue(BinarySettingsSupport.Load(data, out obj));
            Assert.AreEqual(3, ((SampleSettings)obj).Count);

            // A missing file or foreign bytes is reported through the return value, not an
            // exception.
            Assert.IsFalse(BinarySettingsSupport.Load(Path.Combine(_stDir, "missing.bin"), out obj));
            Assert.IsFalse(BinarySettingsSupport.Load(Encoding.ASCII.GetBytes("not a saved object"), out obj));
        }

        [Test]
        public void DataContractSettingsSaveAndLoad()
        {
            string stFile = Path.Combine(_stDir, "settings.xml");
            string stError;
            Assert.IsTrue(DataContractSettingsSupport.Save(stFile, new SampleSettings { Name = "xml", Count = 5 }, typeof(SampleSettings), null, out stError));

            object obj;
            DataContractSerializer serializer = new DataContractSerializer(typeof(SampleSettings));
            Assert.IsTrue(DataContractSettingsSupport.Load(File.ReadAllBytes(stFile), serializer, out obj, out stError));
            Assert.AreEqual("xml", ((SampleSettings)obj).Name);
            Assert.AreEqual(5, ((SampleSettings)obj).Count);

            // Malformed XML returns false and fills in the error text.
            Assert.IsFalse(DataContractSettingsSupport.Load(Encoding.ASCII.GetBytes("<broken"), serializer, out obj, out stError));
            Assert.IsNotEmpty(stError);
        }

        [Test]
        public void RegistryValueRoundTrip()
        {
            // Mono keeps the registry under $HOME/.mono, read once per process; the test's key is
            // removed at the end.
            string stPath = @"Software\TestsRegistryUtil\" + Path.GetRandomFileName() + @"\Nested";
            try
            {
                // WriteToRegistry must create the random key and its Nested child, since neither
                // exists beforehand.
                RegistryUtil.WriteToRegistry(Registry.CurrentUser, stPath, "Value", "stored");
                Assert.AreEqual("stored", RegistryUtil.ReadFromRegistry(Registry.CurrentUser, stPath, "Value", "default"));
                // A missing key and a missing value under an existing key both fall back to the
                // default.
                Assert.AreEqual("default", RegistryUtil.ReadFromRegistry(Registry.CurrentUser, stPath + @"\Missing", "Value", "default"));
                Assert.AreEqual("default", RegistryUtil.ReadFromRegistry(Registry.CurrentUser, stPath, "MissingValue", "default"));
            }
            finally
            {
                // Deletes the whole test tree, passing false so that cleanup does not throw if the
                // write failed before creating it.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\TestsRegistryUtil", false);
            }
        }
    }
}
