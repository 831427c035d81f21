/*
 * Feeds DetectModulesTypeService a managed DLL, a hand-built native PE header and a text file
 * starting with MZ. It polls IsBusy until the run ends, then checks the events and each module's
 * MType. Events are collected under locks because the handlers may run on the service's thread.
 * The second test checks that Terminate ends a run early.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using NUnit.Framework;
using ValraVel.Constants;
using ValraVel.Services;

namespace Tests.ValraVel
{
    [TestFixture]
    public class DetectModulesTypeServiceTests : TempFolderFixture
    {
        /// <summary>
        /// A minimal PE32 image header with no CLR directory, as a native DLL has.
        /// </summary>
        private string WriteNativePE()
        {
            // 0x200 bytes passes GetFileType's bounds checks. The data directory count sits at
            // 0x58 + 92 = 0xB4 and the CLR entry at 0xB4 + 4 + 14 * 8 = 0x128, both inside the
            // file, and the entry's zero RVA makes the image Native.
            byte[] image = new byte[0x200];
            image[0] = (byte)'M';
            image[1] = (byte)'Z';
            image[0x3C] = 0x40;                                       // e_lfanew
            // The PE signature sits at e_lfanew; its two trailing zero bytes are already zero.
            image[0x40] = (byte)'P';
            image[0x41] = (byte)'E';
            image[0x44] = 0x4C;                                       // machine i386
            image[0x45] = 0x01;
            image[0x54] = 0xE0;                                       // size of optional header
            image[0x58] = 0x0B;                                       // PE32 magic
            image[0x59] = 0x01;
            // The count must exceed 14 for GetFileType to read the CLR entry at all.
            image[0x58 + 92] = 16;                                    // number of data directories
            string stPath = Path.Combine(_stDir, "native.dll");
            File.WriteAllBytes(stPath, image);
            return stPath;
        }

        [Test]
        public void DetectsEachModuleTypeOnBackgroundThread()
        {
            string stManaged = Path.Combine(_stDir, "managed.dll");
            File.Copy(typeof(DetectModulesTypeService).Assembly.Location, stManaged);
            string stNative = WriteNativePE();
            string stText = Path.Combine(_stDir, "readme.txt");
            // This starts with MZ but is shorter than 0x40 bytes, so it is Unknown.
            File.WriteAllText(stText, "MZ but not a module");

            List<PreModule> modules = new List<PreModule> { new PreModule(stManaged), new PreModule(stNative), new PreModule(stText) };
            List<int> progress = new List<int>();
            List<string> status = new List<string>();
            List<PreModule> updated = new List<PreModule>();

            DetectModulesTypeService service = new DetectModulesTypeService();
            service.EventProgress += (sender, e) => { lock (progress) progress.Add(e.Value); Assert.AreEqual(3, e.Max); };
            service.EventStatusMessage += (sender, e) => { lock (status) status.Add(e.Message); };
            service.EventUpdateModule += (sender, e) => { lock (updated) updated.Add(e.PreModule); };

            Assert.IsTrue(service.DetectAsync(modules));
            // A second DetectAsync is expected to be refused with false while the first run is
            // busy.
            Assert.IsFalse(service.DetectAsync(new List<PreModule>()));
            // This waits at most about ten seconds (100 × 100 ms).
            for (int i = 0; i < 100 && service.IsBusy; i++)
                Thread.Sleep(100);
            Assert.IsFalse(service.IsBusy);

            // Progress is reported once before the first file and once after each file, so three
            // files give 0 to 3.
            CollectionAssert.AreEqual(new[] { 0, 1, 2, 3 }, progress);
            CollectionAssert.AreEqual(new[] { "Processing file: managed.dll", "Processing file: native.dll", "Processing file: readme.txt" }, status);
            // EventUpdateModule fires once per module, in list order.
            CollectionAssert.AreEqual(modules, updated);
            Assert.AreEqual(ModuleTypes.Type.DotNet, modules[0].MType.Type);
            Assert.AreEqual(ModuleTypes.Type.Native, modules[1].MType.Type);
            Assert.AreEqual(ModuleTypes.Type.Unknown, modules[2].MType.Type);
        }

        [Test]
        public void TerminateCutsTheFinalWaitShort()
        {
            DetectModulesTypeService service = new DetectModulesTypeService();
            // An empty list is accepted, and the run still ends in a wait that Terminate cuts
            // short. The run must therefore finish within about 150 ms.
            Assert.IsTrue(service.DetectAsync(new List<PreModule>()));
            service.Terminate();
            for (int i = 0; i < 3 && service.IsBusy; i++)
                Thread.Sleep(50);
            Assert.IsFalse(service.IsBusy);
        }
    }
}
