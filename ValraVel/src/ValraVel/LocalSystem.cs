/*
 * Answers hardware questions on both Windows and Unix-like systems. IsUnix picks the source: the
 * registry and the system folder's drive on Windows, and /proc/cpuinfo and the root file system
 * elsewhere. Sizes are reported in whole megabytes.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.VisualBasic.Devices;
using Microsoft.Win32;
using Win32API;

namespace ValraVel
{
    /// <summary>
    /// Facts about this machine for helpdesk tickets, and the user's default browser.
    /// </summary>
    public class LocalSystem
    {
        /// <summary>
        /// Integer division by this drops the remainder, so 1,572,863 bytes shows as "1 MB".
        /// </summary>
        private const int _ciMegabyte = 1024 * 1024;

        /// <summary>
        /// Both PlatformID values count as Unix, so macOS takes the same paths as Linux.
        /// </summary>
        private static bool IsUnix
        {
            get { return Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX; }
        }

        public class DefaultBrowser
        {
            public static void OpenURL(string stURL)
            {
                // Mono's shell execute of a URL fails, so on Unix the desktop's opener gets it.
                if (IsUnix)
                    Process.Start("xdg-open", stURL);
                else
                    Process.Start(stURL);
            }
        }

        public static string GetProcessorName()
        {
            // On Windows the name comes from the first processor's registry key, with string.Empty
            // passed as the fallback value.
            if (!IsUnix)
                return RegistryUtil.ReadFromRegistry(Registry.LocalMachine, @"HARDWARE\DESCRIPTION\System\CentralProcessor\0", "ProcessorNameString", string.Empty).Trim();

            const string stCpuInfo = "/proc/cpuinfo";
            // Systems without /proc/cpuinfo, such as macOS, get an empty name and no exception.
            if (!File.Exists(stCpuInfo))
                return string.Empty;
            foreach (string stLine in File.ReadAllLines(stCpuInfo))
            {
                // "model name	: Intel(R) Xeon(R) CPU ..."
                int iColon = stLine.IndexOf(':');
                // Only the first matching line counts, so each core's repeated entry is read once.
                // The key is compared without regard to case or the tab before the colon.
                if (iColon > 0 && string.Compare(stLine.Substring(0, iColon).Trim(), "model name", true) == 0)
                    return stLine.Substring(iColon + 1).Trim();
            }
            return string.Empty;
        }

        public static string GetTotalRAM()
        {
            ulong ulTotal = new ComputerInfo().TotalPhysicalMemory;
            // For example, 8,589,934,592 bytes / 1,048,576 = 8192, shown as "8192 MB".
            return string.Format("{0} MB", ulTotal / _ciMegabyte);
        }

        public static string GetFreeSystemDriveSpace()
        {
            // On Windows this is the drive holding the system folder, e.g. C:\ for
            // C:\Windows\system32.
            string stRoot = IsUnix ? "/" : Path.GetPathRoot(Environment.SystemDirectory);
            // AvailableFreeSpace is the space open to the current user, which can be less than the
            // drive's total free space.
            return string.Format("{0} MB", new DriveInfo(stRoot).AvailableFreeSpace / _ciMegabyte);
        }
    }
}
