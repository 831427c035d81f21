using System.IO;

namespace ValraVel.Services
{
    /// <summary>
    /// A module file whose type is not known until DetectModulesTypeService sets MType.
    /// </summary>
    public class PreModule
    {
        public PreModule(string stFilePathName)
        {
            FilePathName = stFilePathName;
        }

        public string FilePathName { get; private set; }

        public string FileName
        {
            get { return Path.GetFileName(FilePathName); }
        }

        public ModuleType MType { get; set; }
    }
}
