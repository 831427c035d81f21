namespace ValraVel.Properties {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;


    [
    CompilerGeneratedAttribute(),
    GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"),
    DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static ResourceManager resourceMan;
        
        private static CultureInfo resourceCulture;

        internal Resources() {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("ValraVel.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap About_16x16 {
            get {
                object obj = ResourceManager.GetObject("About_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Active_16x16 {
            get {
                object obj = ResourceManager.GetObject("Active_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Block_16x16 {
            get {
                object obj = ResourceManager.GetObject("Block_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BrowseFolder_16x16 {
            get {
                object obj = ResourceManager.GetObject("BrowseFolder_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Change_16x16 {
            get {
                object obj = ResourceManager.GetObject("Change_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Clone_16x16 {
            get {
                object obj = ResourceManager.GetObject("Clone_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Delete_16x16 {
            get {
                object obj = ResourceManager.GetObject("Delete_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dollar_16x16 {
            get {
                object obj = ResourceManager.GetObject("Dollar_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dollar_48x48 {
            get {
                object obj = ResourceManager.GetObject("Dollar_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Exit_16x16 {
            get {
                object obj = ResourceManager.GetObject("Exit_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Fwd_16x16 {
            get {
                object obj = ResourceManager.GetObject("Fwd_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Gift_grey48x48 {
            get {
                object obj = ResourceManager.GetObject("Gift_grey48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Gift48x48 {
            get {
                object obj = ResourceManager.GetObject("Gift48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Go_16x16 {
            get {
                object obj = ResourceManager.GetObject("Go_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HardwareBinding16x16 {
            get {
                object obj = ResourceManager.GetObject("HardwareBinding16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HardwareBinding48x48 {
            get {
                object obj = ResourceManager.GetObject("HardwareBinding48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap help_16x16 {
            get {
                object obj = ResourceManager.GetObject("help_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon IconIntelliProtector {
            get {
                object obj = ResourceManager.GetObject("IconIntelliProtector", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Import_16x16 {
            get {
                object obj = ResourceManager.GetObject("Import_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap InnoSetup_16x16 {
            get {
                object obj = ResourceManager.GetObject("InnoSetup_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Key_Activation_16x16 {
            get {
                object obj = ResourceManager.GetObject("Key_Activation_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Key_Activation_48x48 {
            get {
                object obj = ResourceManager.GetObject("Key_Activation_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Key_Registration_16x16 {
            get {
                object obj = ResourceManager.GetObject("Key_Registration_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Key_Registration_48x48 {
            get {
                object obj = ResourceManager.GetObject("Key_Registration_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Languages_16x16 {
            get {
                object obj = ResourceManager.GetObject("Languages_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LicenseType_16x16 {
            get {
                object obj = ResourceManager.GetObject("LicenseType_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LicenseTypes_16x16 {
            get {
                object obj = ResourceManager.GetObject("LicenseTypes_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LocateFolder_16x16 {
            get {
                object obj = ResourceManager.GetObject("LocateFolder_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Logout_16x16 {
            get {
                object obj = ResourceManager.GetObject("Logout_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Minus_16x16 {
            get {
                object obj = ResourceManager.GetObject("Minus_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Modules_16x16 {
            get {
                object obj = ResourceManager.GetObject("Modules_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Modules_48x48 {
            get {
                object obj = ResourceManager.GetObject("Modules_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Output_16x16 {
            get {
                object obj = ResourceManager.GetObject("Output_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Output_48x48 {
            get {
                object obj = ResourceManager.GetObject("Output_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PAD_Logo64x64 {
            get {
                object obj = ResourceManager.GetObject("PAD_Logo64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Paste_32x32 {
            get {
                object obj = ResourceManager.GetObject("Paste_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PersonalInfo_16x16 {
            get {
                object obj = ResourceManager.GetObject("PersonalInfo_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play_16x16 {
            get {
                object obj = ResourceManager.GetObject("Play_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Plus_16x16 {
            get {
                object obj = ResourceManager.GetObject("Plus_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Popups2_16x16 {
            get {
                object obj = ResourceManager.GetObject("Popups2_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Popups2_48x48 {
            get {
                object obj = ResourceManager.GetObject("Popups2_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PPVersionAvailable16x16 {
            get {
                object obj = ResourceManager.GetObject("PPVersionAvailable16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PPVersionAvailable48x48 {
            get {
                object obj = ResourceManager.GetObject("PPVersionAvailable48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PPVersionFuture16x16 {
            get {
                object obj = ResourceManager.GetObject("PPVersionFuture16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PPVersionFuture48x48 {
            get {
                object obj = ResourceManager.GetObject("PPVersionFuture48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PPVersions16x16 {
            get {
                object obj = ResourceManager.GetObject("PPVersions16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PPVersions20x20 {
            get {
                object obj = ResourceManager.GetObject("PPVersions20x20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PPVersions48x48 {
            get {
                object obj = ResourceManager.GetObject("PPVersions48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Project_16x16 {
            get {
                object obj = ResourceManager.GetObject("Project_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Project_Delete_16x16 {
            get {
                object obj = ResourceManager.GetObject("Project_Delete_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Project_Delete_32x32 {
            get {
                object obj = ResourceManager.GetObject("Project_Delete_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Project_DeleteAll_16x16 {
            get {
                object obj = ResourceManager.GetObject("Project_DeleteAll_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Project_DeleteAll_32x32 {
            get {
                object obj = ResourceManager.GetObject("Project_DeleteAll_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Project_Export_16x16 {
            get {
                object obj = ResourceManager.GetObject("Project_Export_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Project_Export_32x32 {
            get {
                object obj = ResourceManager.GetObject("Project_Export_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Project_Import_16x16 {
            get {
                object obj = ResourceManager.GetObject("Project_Import_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Project_Import_32x32 {
            get {
                object obj = ResourceManager.GetObject("Project_Import_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Project_New_16x16 {
            get {
                object obj = ResourceManager.GetObject("Project_New_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Project_New_32x32 {
            get {
                object obj = ResourceManager.GetObject("Project_New_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProjectEdit_16x16 {
            get {
                object obj = ResourceManager.GetObject("ProjectEdit_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProjectNotReady_16x16 {
            get {
                object obj = ResourceManager.GetObject("ProjectNotReady_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProjectProperties2_16x16 {
            get {
                object obj = ResourceManager.GetObject("ProjectProperties2_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProtectProject_32x32 {
            get {
                object obj = ResourceManager.GetObject("ProtectProject_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Reseller_48x48 {
            get {
                object obj = ResourceManager.GetObject("Reseller_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ResellerOffers_16x16 {
            get {
                object obj = ResourceManager.GetObject("ResellerOffers_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ResellerOffers_48x48 {
            get {
                object obj = ResourceManager.GetObject("ResellerOffers_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Resellers_16x16 {
            get {
                object obj = ResourceManager.GetObject("Resellers_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Resellers_48x48 {
            get {
                object obj = ResourceManager.GetObject("Resellers_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ResetFolderToDefault_16x16 {
            get {
                object obj = ResourceManager.GetObject("ResetFolderToDefault_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Rev_16x16 {
            get {
                object obj = ResourceManager.GetObject("Rev_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Shareware_grey48x48 {
            get {
                object obj = ResourceManager.GetObject("Shareware_grey48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Shareware48x48 {
            get {
                object obj = ResourceManager.GetObject("Shareware48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Shop_16x16 {
            get {
                object obj = ResourceManager.GetObject("Shop_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Stopwatch_16x16 {
            get {
                object obj = ResourceManager.GetObject("Stopwatch_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Stopwatch_48x48 {
            get {
                object obj = ResourceManager.GetObject("Stopwatch_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string StringAccountValidationTitle {
            get {
                return ResourceManager.GetString("StringAccountValidationTitle", resourceCulture);
            }
        }
        
        internal static string StringAllowActivationsOnlyByEmail {
            get {
                return ResourceManager.GetString("StringAllowActivationsOnlyByEmail", resourceCulture);
            }
        }
        
        internal static string StringAllowActivationsRegistrationsByEmail {
            get {
                return ResourceManager.GetString("StringAllowActivationsRegistrationsByEmail", resourceCulture);
            }
        }
        
        internal static string StringAntiCrackFeatures {
            get {
                return ResourceManager.GetString("StringAntiCrackFeatures", resourceCulture);
            }
        }
        
        internal static string StringCancel {
            get {
                return ResourceManager.GetString("StringCancel", resourceCulture);
            }
        }
        
        internal static string StringCancelAccountValudation {
            get {
                return ResourceManager.GetString("StringCancelAccountValudation", resourceCulture);
            }
        }
        
        internal static string StringCheckProjectsError {
            get {
                return ResourceManager.GetString("StringCheckProjectsError", resourceCulture);
            }
        }
        
        internal static string StringCheckProjectsOnServer {
            get {
                return ResourceManager.GetString("StringCheckProjectsOnServer", resourceCulture);
            }
        }
        
        internal static string StringClose {
            get {
                return ResourceManager.GetString("StringClose", resourceCulture);
            }
        }
        
        internal static string StringCompareProjects {
            get {
                return ResourceManager.GetString("StringCompareProjects", resourceCulture);
            }
        }
        
        internal static string StringCreateProjectOnServerError {
            get {
                return ResourceManager.GetString("StringCreateProjectOnServerError", resourceCulture);
            }
        }
        
        internal static string StringCUCheckAL {
            get {
                return ResourceManager.GetString("StringCUCheckAL", resourceCulture);
            }
        }
        
        internal static string StringCUCheckLicServers {
            get {
                return ResourceManager.GetString("StringCUCheckLicServers", resourceCulture);
            }
        }
        
        internal static string StringCUCheckLSPaths {
            get {
                return ResourceManager.GetString("StringCUCheckLSPaths", resourceCulture);
            }
        }
        
        internal static string StringCUCheckNewVersion {
            get {
                return ResourceManager.GetString("StringCUCheckNewVersion", resourceCulture);
            }
        }
        
        internal static string StringCUCheckRegServers {
            get {
                return ResourceManager.GetString("StringCUCheckRegServers", resourceCulture);
            }
        }
        
        internal static string StringCUCheckRegTemplates {
            get {
                return ResourceManager.GetString("StringCUCheckRegTemplates", resourceCulture);
            }
        }
        
        internal static string StringCUCheckRL {
            get {
                return ResourceManager.GetString("StringCUCheckRL", resourceCulture);
            }
        }
        
        internal static string StringCUError {
            get {
                return ResourceManager.GetString("StringCUError", resourceCulture);
            }
        }
        
        internal static string StringCUSettingsUpdated {
            get {
                return ResourceManager.GetString("StringCUSettingsUpdated", resourceCulture);
            }
        }
        
        internal static string StringCUStarted {
            get {
                return ResourceManager.GetString("StringCUStarted", resourceCulture);
            }
        }
        
        internal static string StringCUTaskComleted {
            get {
                return ResourceManager.GetString("StringCUTaskComleted", resourceCulture);
            }
        }
        
        internal static string StringCUUpdateAL {
            get {
                return ResourceManager.GetString("StringCUUpdateAL", resourceCulture);
            }
        }
        
        internal static string StringCUUpdateChildServers {
            get {
                return ResourceManager.GetString("StringCUUpdateChildServers", resourceCulture);
            }
        }
        
        internal static string StringCUUpdateLSPaths {
            get {
                return ResourceManager.GetString("StringCUUpdateLSPaths", resourceCulture);
            }
        }
        
        internal static string StringCUUpdateRCodeLink {
            get {
                return ResourceManager.GetString("StringCUUpdateRCodeLink", resourceCulture);
            }
        }
        
        internal static string StringCUUpdateRegistrators {
            get {
                return ResourceManager.GetString("StringCUUpdateRegistrators", resourceCulture);
            }
        }
        
        internal static string StringCUUpdateRL {
            get {
                return ResourceManager.GetString("StringCUUpdateRL", resourceCulture);
            }
        }
        
        internal static string StringDebuggerBlock {
            get {
                return ResourceManager.GetString("StringDebuggerBlock", resourceCulture);
            }
        }
        
        internal static string StringDeleteAccount {
            get {
                return ResourceManager.GetString("StringDeleteAccount", resourceCulture);
            }
        }
        
        internal static string StringDeleteAllProjectsQuestion {
            get {
                return ResourceManager.GetString("StringDeleteAllProjectsQuestion", resourceCulture);
            }
        }
        
        internal static string StringDeleteProjectQuestion {
            get {
                return ResourceManager.GetString("StringDeleteProjectQuestion", resourceCulture);
            }
        }
        
        internal static string StringDeleteProjectsFromServer {
            get {
                return ResourceManager.GetString("StringDeleteProjectsFromServer", resourceCulture);
            }
        }
        
        internal static string StringDownloadLinkIsEmpty {
            get {
                return ResourceManager.GetString("StringDownloadLinkIsEmpty", resourceCulture);
            }
        }
        
        internal static string StringError {
            get {
                return ResourceManager.GetString("StringError", resourceCulture);
            }
        }
        
        internal static string StringErrorCannotFindNetSysFiles {
            get {
                return ResourceManager.GetString("StringErrorCannotFindNetSysFiles", resourceCulture);
            }
        }
        
        internal static string StringErrorCannotOpenFile {
            get {
                return ResourceManager.GetString("StringErrorCannotOpenFile", resourceCulture);
            }
        }
        
        internal static string StringErrorOccuredDuringClone {
            get {
                return ResourceManager.GetString("StringErrorOccuredDuringClone", resourceCulture);
            }
        }
        
        internal static string StringErrorOccuredDuringExport {
            get {
                return ResourceManager.GetString("StringErrorOccuredDuringExport", resourceCulture);
            }
        }
        
        internal static string StringErrorOccuredDuringImport {
            get {
                return ResourceManager.GetString("StringErrorOccuredDuringImport", resourceCulture);
            }
        }
        
        internal static string StringErrorProtectionSkippedCppClr {
            get {
                return ResourceManager.GetString("StringErrorProtectionSkippedCppClr", resourceCulture);
            }
        }
        
        internal static string StringErrorProtectionSkippedCS {
            get {
                return ResourceManager.GetString("StringErrorProtectionSkippedCS", resourceCulture);
            }
        }
        
        internal static string StringErrorProtectionSkippedVB {
            get {
                return ResourceManager.GetString("StringErrorProtectionSkippedVB", resourceCulture);
            }
        }
        
        internal static string StringErrorProtectionUpdateItpFilesCS {
            get {
                return ResourceManager.GetString("StringErrorProtectionUpdateItpFilesCS", resourceCulture);
            }
        }
        
        internal static string StringErrorProtectionUpdateItpFilesVB {
            get {
                return ResourceManager.GetString("StringErrorProtectionUpdateItpFilesVB", resourceCulture);
            }
        }
        
        internal static string StringExportProject {
            get {
                return ResourceManager.GetString("StringExportProject", resourceCulture);
            }
        }
        
        internal static string StringFileAlreadyExist {
            get {
                return ResourceManager.GetString("StringFileAlreadyExist", resourceCulture);
            }
        }
        
        internal static string StringFileCopying {
            get {
                return ResourceManager.GetString("StringFileCopying", resourceCulture);
            }
        }
        
        internal static string StringFileDeleting {
            get {
                return ResourceManager.GetString("StringFileDeleting", resourceCulture);
            }
        }
        
        internal static string StringFileIsNotAvailable {
            get {
                return ResourceManager.GetString("StringFileIsNotAvailable", resourceCulture);
            }
        }
        
        internal static string StringFileNotAvailable {
            get {
                return ResourceManager.GetString("StringFileNotAvailable", resourceCulture);
            }
        }
        
        internal static string StringFinish {
            get {
                return ResourceManager.GetString("StringFinish", resourceCulture);
            }
        }
        
        internal static string StringFlagNO {
            get {
                return ResourceManager.GetString("StringFlagNO", resourceCulture);
            }
        }
        
        internal static string StringFlagOFF {
            get {
                return ResourceManager.GetString("StringFlagOFF", resourceCulture);
            }
        }
        
        internal static string StringFlagON {
            get {
                return ResourceManager.GetString("StringFlagON", resourceCulture);
            }
        }
        
        internal static string StringFlagYES {
            get {
                return ResourceManager.GetString("StringFlagYES", resourceCulture);
            }
        }
        
        internal static string StringFormat_AutoProtect_NoLogin {
            get {
                return ResourceManager.GetString("StringFormat_AutoProtect_NoLogin", resourceCulture);
            }
        }
        
        internal static string StringFormat_AutoProtect_NoProject {
            get {
                return ResourceManager.GetString("StringFormat_AutoProtect_NoProject", resourceCulture);
            }
        }
        
        internal static string StringFormatCancelAutoLogin {
            get {
                return ResourceManager.GetString("StringFormatCancelAutoLogin", resourceCulture);
            }
        }
        
        internal static string StringFormatCannotRenameProjectFolder {
            get {
                return ResourceManager.GetString("StringFormatCannotRenameProjectFolder", resourceCulture);
            }
        }
        
        internal static string StringFormatCreatingProjectOnServer {
            get {
                return ResourceManager.GetString("StringFormatCreatingProjectOnServer", resourceCulture);
            }
        }
        
        internal static string StringFormatDeleteAccountQuestion {
            get {
                return ResourceManager.GetString("StringFormatDeleteAccountQuestion", resourceCulture);
            }
        }
        
        internal static string StringFormatDeletingProjectFromServer {
            get {
                return ResourceManager.GetString("StringFormatDeletingProjectFromServer", resourceCulture);
            }
        }
        
        internal static string StringFormatErrorFileObfuscated {
            get {
                return ResourceManager.GetString("StringFormatErrorFileObfuscated", resourceCulture);
            }
        }
        
        internal static string StringFormatFileExists {
            get {
                return ResourceManager.GetString("StringFormatFileExists", resourceCulture);
            }
        }
        
        internal static string StringFormatHowToUseWithRegistrator {
            get {
                return ResourceManager.GetString("StringFormatHowToUseWithRegistrator", resourceCulture);
            }
        }
        
        internal static string StringFormatImportProjectOverwriteQuestion {
            get {
                return ResourceManager.GetString("StringFormatImportProjectOverwriteQuestion", resourceCulture);
            }
        }
        
        internal static string StringFormatImportProjectQuestion {
            get {
                return ResourceManager.GetString("StringFormatImportProjectQuestion", resourceCulture);
            }
        }
        
        internal static string StringFormatLCodeGeneratorLegend {
            get {
                return ResourceManager.GetString("StringFormatLCodeGeneratorLegend", resourceCulture);
            }
        }
        
        internal static string StringFormatLogout {
            get {
                return ResourceManager.GetString("StringFormatLogout", resourceCulture);
            }
        }
        
        internal static string StringFormatManualOrderForReseller {
            get {
                return ResourceManager.GetString("StringFormatManualOrderForReseller", resourceCulture);
            }
        }
        
        internal static string StringFormatMergeProject {
            get {
                return ResourceManager.GetString("StringFormatMergeProject", resourceCulture);
            }
        }
        
        internal static string StringFormatModuleSourceCanBeOverwrited {
            get {
                return ResourceManager.GetString("StringFormatModuleSourceCanBeOverwrited", resourceCulture);
            }
        }
        
        internal static string StringFormatNewProject {
            get {
                return ResourceManager.GetString("StringFormatNewProject", resourceCulture);
            }
        }
        
        internal static string StringFormatNewReseller {
            get {
                return ResourceManager.GetString("StringFormatNewReseller", resourceCulture);
            }
        }
        
        internal static string StringFormatNewResellerOffer {
            get {
                return ResourceManager.GetString("StringFormatNewResellerOffer", resourceCulture);
            }
        }
        
        internal static string StringFormatOverwriteFileQuestion {
            get {
                return ResourceManager.GetString("StringFormatOverwriteFileQuestion", resourceCulture);
            }
        }
        
        internal static string StringFormatPasswordWrongCharacters {
            get {
                return ResourceManager.GetString("StringFormatPasswordWrongCharacters", resourceCulture);
            }
        }
        
        internal static string StringFormatProcessingFile {
            get {
                return ResourceManager.GetString("StringFormatProcessingFile", resourceCulture);
            }
        }
        
        internal static string StringFormatProject_OFD_Filter {
            get {
                return ResourceManager.GetString("StringFormatProject_OFD_Filter", resourceCulture);
            }
        }
        
        internal static string StringFormatProjectPropertiesTitle {
            get {
                return ResourceManager.GetString("StringFormatProjectPropertiesTitle", resourceCulture);
            }
        }
        
        internal static string StringFormatProtectionGenerateISSCompleted {
            get {
                return ResourceManager.GetString("StringFormatProtectionGenerateISSCompleted", resourceCulture);
            }
        }
        
        internal static string StringFormatProtectionNETNotInitialized {
            get {
                return ResourceManager.GetString("StringFormatProtectionNETNotInitialized", resourceCulture);
            }
        }
        
        internal static string StringFormatProtectionPopupWindow {
            get {
                return ResourceManager.GetString("StringFormatProtectionPopupWindow", resourceCulture);
            }
        }
        
        internal static string StringFormatRemovingNETSupportModulesQuestion {
            get {
                return ResourceManager.GetString("StringFormatRemovingNETSupportModulesQuestion", resourceCulture);
            }
        }
        
        internal static string StringFormatRenamingProjectOnServer {
            get {
                return ResourceManager.GetString("StringFormatRenamingProjectOnServer", resourceCulture);
            }
        }
        
        internal static string StringFormatResellerBlockTitle {
            get {
                return ResourceManager.GetString("StringFormatResellerBlockTitle", resourceCulture);
            }
        }
        
        internal static string StringFormatResellerTitle {
            get {
                return ResourceManager.GetString("StringFormatResellerTitle", resourceCulture);
            }
        }
        
        internal static string StringFormatResetOutputHeader {
            get {
                return ResourceManager.GetString("StringFormatResetOutputHeader", resourceCulture);
            }
        }
        
        internal static string StringFormatResetOutputQuestion {
            get {
                return ResourceManager.GetString("StringFormatResetOutputQuestion", resourceCulture);
            }
        }
        
        internal static string StringFormatROfferBlockTitle {
            get {
                return ResourceManager.GetString("StringFormatROfferBlockTitle", resourceCulture);
            }
        }
        
        internal static string StringFormatROfferTitle {
            get {
                return ResourceManager.GetString("StringFormatROfferTitle", resourceCulture);
            }
        }
        
        internal static string StringFormatStartApp {
            get {
                return ResourceManager.GetString("StringFormatStartApp", resourceCulture);
            }
        }
        
        internal static string StringFormatUpdatePopupsIsRejected {
            get {
                return ResourceManager.GetString("StringFormatUpdatePopupsIsRejected", resourceCulture);
            }
        }
        
        internal static string StringFormatUpdatePopupsToDefaultTitle {
            get {
                return ResourceManager.GetString("StringFormatUpdatePopupsToDefaultTitle", resourceCulture);
            }
        }
        
        internal static string StringFormatVersionDateIsGreater {
            get {
                return ResourceManager.GetString("StringFormatVersionDateIsGreater", resourceCulture);
            }
        }
        
        internal static string StringFormatVersionDateIsLess {
            get {
                return ResourceManager.GetString("StringFormatVersionDateIsLess", resourceCulture);
            }
        }
        
        internal static string StringFormatWizardFrames {
            get {
                return ResourceManager.GetString("StringFormatWizardFrames", resourceCulture);
            }
        }
        
        internal static string StringFormatWrongSRSID {
            get {
                return ResourceManager.GetString("StringFormatWrongSRSID", resourceCulture);
            }
        }
        
        internal static string StringFromatCurrentPopupSize {
            get {
                return ResourceManager.GetString("StringFromatCurrentPopupSize", resourceCulture);
            }
        }
        
        internal static string StringGettingStartedCSharp {
            get {
                return ResourceManager.GetString("StringGettingStartedCSharp", resourceCulture);
            }
        }
        
        internal static string StringGettingStartedVBNet {
            get {
                return ResourceManager.GetString("StringGettingStartedVBNet", resourceCulture);
            }
        }
        
        internal static string StringGuestCannotBeDeleted {
            get {
                return ResourceManager.GetString("StringGuestCannotBeDeleted", resourceCulture);
            }
        }
        
        internal static string StringGuestNoProtection {
            get {
                return ResourceManager.GetString("StringGuestNoProtection", resourceCulture);
            }
        }
        
        internal static string StringHBindingEmpty {
            get {
                return ResourceManager.GetString("StringHBindingEmpty", resourceCulture);
            }
        }
        
        internal static string StringHBindingEmptyTitle {
            get {
                return ResourceManager.GetString("StringHBindingEmptyTitle", resourceCulture);
            }
        }
        
        internal static string StringIISWeBeGenerated {
            get {
                return ResourceManager.GetString("StringIISWeBeGenerated", resourceCulture);
            }
        }
        
        internal static string StringImportModules {
            get {
                return ResourceManager.GetString("StringImportModules", resourceCulture);
            }
        }
        
        internal static string StringImportProject {
            get {
                return ResourceManager.GetString("StringImportProject", resourceCulture);
            }
        }
        
        internal static string StringInstallProtectionEngine {
            get {
                return ResourceManager.GetString("StringInstallProtectionEngine", resourceCulture);
            }
        }
        
        internal static string StringIntelliProtector {
            get {
                return ResourceManager.GetString("StringIntelliProtector", resourceCulture);
            }
        }
        
        internal static string StringLaunchSoftware {
            get {
                return ResourceManager.GetString("StringLaunchSoftware", resourceCulture);
            }
        }
        
        internal static string StringLCodeGeneratorLegend_AutoGenerate {
            get {
                return ResourceManager.GetString("StringLCodeGeneratorLegend_AutoGenerate", resourceCulture);
            }
        }
        
        internal static string StringLCodeGeneratorLegend_Inherit {
            get {
                return ResourceManager.GetString("StringLCodeGeneratorLegend_Inherit", resourceCulture);
            }
        }
        
        internal static string StringLCodeGenForAllProjects {
            get {
                return ResourceManager.GetString("StringLCodeGenForAllProjects", resourceCulture);
            }
        }
        
        internal static string StringLCodeGenForThisProject {
            get {
                return ResourceManager.GetString("StringLCodeGenForThisProject", resourceCulture);
            }
        }
        
        internal static string StringLinkNotFound {
            get {
                return ResourceManager.GetString("StringLinkNotFound", resourceCulture);
            }
        }
        
        internal static string StringLoginPasswordIncorrect {
            get {
                return ResourceManager.GetString("StringLoginPasswordIncorrect", resourceCulture);
            }
        }
        
        internal static string StringMergeNotRequired {
            get {
                return ResourceManager.GetString("StringMergeNotRequired", resourceCulture);
            }
        }
        
        internal static string StringModules_OFD_Filter {
            get {
                return ResourceManager.GetString("StringModules_OFD_Filter", resourceCulture);
            }
        }
        
        internal static string StringModulesEmpty {
            get {
                return ResourceManager.GetString("StringModulesEmpty", resourceCulture);
            }
        }
        
        internal static string StringNETSupportModulesWillBeAdded {
            get {
                return ResourceManager.GetString("StringNETSupportModulesWillBeAdded", resourceCulture);
            }
        }
        
        internal static string StringNoExceptionOccurred {
            get {
                return ResourceManager.GetString("StringNoExceptionOccurred", resourceCulture);
            }
        }
        
        internal static string StringNoExceptionTitle {
            get {
                return ResourceManager.GetString("StringNoExceptionTitle", resourceCulture);
            }
        }
        
        internal static string StringOutFolderIsNotAllowed {
            get {
                return ResourceManager.GetString("StringOutFolderIsNotAllowed", resourceCulture);
            }
        }
        
        internal static string StringPAD_OFD_Filter {
            get {
                return ResourceManager.GetString("StringPAD_OFD_Filter", resourceCulture);
            }
        }
        
        internal static string StringProcessStillBusy {
            get {
                return ResourceManager.GetString("StringProcessStillBusy", resourceCulture);
            }
        }
        
        internal static string StringProductName {
            get {
                return ResourceManager.GetString("StringProductName", resourceCulture);
            }
        }
        
        internal static string StringProjectCloning {
            get {
                return ResourceManager.GetString("StringProjectCloning", resourceCulture);
            }
        }
        
        internal static string StringProjectExporting {
            get {
                return ResourceManager.GetString("StringProjectExporting", resourceCulture);
            }
        }
        
        internal static string StringProjectImporting {
            get {
                return ResourceManager.GetString("StringProjectImporting", resourceCulture);
            }
        }
        
        internal static string StringProjectName {
            get {
                return ResourceManager.GetString("StringProjectName", resourceCulture);
            }
        }
        
        internal static string StringProjectsNotFound {
            get {
                return ResourceManager.GetString("StringProjectsNotFound", resourceCulture);
            }
        }
        
        internal static string StringProtecting {
            get {
                return ResourceManager.GetString("StringProtecting", resourceCulture);
            }
        }
        
        internal static string StringProtectionArchivingPopups {
            get {
                return ResourceManager.GetString("StringProtectionArchivingPopups", resourceCulture);
            }
        }
        
        internal static string StringProtectionCannotArchivePopup {
            get {
                return ResourceManager.GetString("StringProtectionCannotArchivePopup", resourceCulture);
            }
        }
        
        internal static string StringProtectionCannotGenerateISS {
            get {
                return ResourceManager.GetString("StringProtectionCannotGenerateISS", resourceCulture);
            }
        }
        
        internal static string StringProtectionCannotGetVersion {
            get {
                return ResourceManager.GetString("StringProtectionCannotGetVersion", resourceCulture);
            }
        }
        
        internal static string StringProtectionCannotProtectModule {
            get {
                return ResourceManager.GetString("StringProtectionCannotProtectModule", resourceCulture);
            }
        }
        
        internal static string StringProtectionCannotReadCertificates {
            get {
                return ResourceManager.GetString("StringProtectionCannotReadCertificates", resourceCulture);
            }
        }
        
        internal static string StringProtectionCannotUploadCertificates {
            get {
                return ResourceManager.GetString("StringProtectionCannotUploadCertificates", resourceCulture);
            }
        }
        
        internal static string StringProtectionCertificatesSize {
            get {
                return ResourceManager.GetString("StringProtectionCertificatesSize", resourceCulture);
            }
        }
        
        internal static string StringProtectionCheckNETInit {
            get {
                return ResourceManager.GetString("StringProtectionCheckNETInit", resourceCulture);
            }
        }
        
        internal static string StringProtectionCompleted {
            get {
                return ResourceManager.GetString("StringProtectionCompleted", resourceCulture);
            }
        }
        
        internal static string StringProtectionCreateInstallUninstall {
            get {
                return ResourceManager.GetString("StringProtectionCreateInstallUninstall", resourceCulture);
            }
        }
        
        internal static string StringProtectionDebugMode {
            get {
                return ResourceManager.GetString("StringProtectionDebugMode", resourceCulture);
            }
        }
        
        internal static string StringProtectionGenerateISS {
            get {
                return ResourceManager.GetString("StringProtectionGenerateISS", resourceCulture);
            }
        }
        
        internal static string StringProtectionGetVersion {
            get {
                return ResourceManager.GetString("StringProtectionGetVersion", resourceCulture);
            }
        }
        
        internal static string StringProtectionInitModules {
            get {
                return ResourceManager.GetString("StringProtectionInitModules", resourceCulture);
            }
        }
        
        internal static string StringProtectionInjectNETInit {
            get {
                return ResourceManager.GetString("StringProtectionInjectNETInit", resourceCulture);
            }
        }
        
        internal static string StringProtectionModulesCount {
            get {
                return ResourceManager.GetString("StringProtectionModulesCount", resourceCulture);
            }
        }
        
        internal static string StringProtectionOpFailed {
            get {
                return ResourceManager.GetString("StringProtectionOpFailed", resourceCulture);
            }
        }
        
        internal static string StringProtectionPrName {
            get {
                return ResourceManager.GetString("StringProtectionPrName", resourceCulture);
            }
        }
        
        internal static string StringProtectionProtectingModules {
            get {
                return ResourceManager.GetString("StringProtectionProtectingModules", resourceCulture);
            }
        }
        
        internal static string StringProtectionPrVersion {
            get {
                return ResourceManager.GetString("StringProtectionPrVersion", resourceCulture);
            }
        }
        
        internal static string StringProtectionSaveSettings {
            get {
                return ResourceManager.GetString("StringProtectionSaveSettings", resourceCulture);
            }
        }
        
        internal static string StringProtectionStarted {
            get {
                return ResourceManager.GetString("StringProtectionStarted", resourceCulture);
            }
        }
        
        internal static string StringProtectionSupportEMail {
            get {
                return ResourceManager.GetString("StringProtectionSupportEMail", resourceCulture);
            }
        }
        
        internal static string StringProtectionSupportWebPage {
            get {
                return ResourceManager.GetString("StringProtectionSupportWebPage", resourceCulture);
            }
        }
        
        internal static string StringProtectionUnderPause {
            get {
                return ResourceManager.GetString("StringProtectionUnderPause", resourceCulture);
            }
        }
        
        internal static string StringProtectionUploadingCertificates {
            get {
                return ResourceManager.GetString("StringProtectionUploadingCertificates", resourceCulture);
            }
        }
        
        internal static string StringProtectionUploadingCompleted {
            get {
                return ResourceManager.GetString("StringProtectionUploadingCompleted", resourceCulture);
            }
        }
        
        internal static string StringProtectionWaitCheckUpdates {
            get {
                return ResourceManager.GetString("StringProtectionWaitCheckUpdates", resourceCulture);
            }
        }
        
        internal static string StringReady {
            get {
                return ResourceManager.GetString("StringReady", resourceCulture);
            }
        }
        
        internal static string StringRealOrderLicenseCode {
            get {
                return ResourceManager.GetString("StringRealOrderLicenseCode", resourceCulture);
            }
        }
        
        internal static string StringRealOrderRenewalCode {
            get {
                return ResourceManager.GetString("StringRealOrderRenewalCode", resourceCulture);
            }
        }
        
        internal static string StringRemoveNETSupportModulesQuestion {
            get {
                return ResourceManager.GetString("StringRemoveNETSupportModulesQuestion", resourceCulture);
            }
        }
        
        internal static string StringRenameProjectFolder {
            get {
                return ResourceManager.GetString("StringRenameProjectFolder", resourceCulture);
            }
        }
        
        internal static string StringRenameProjectOnServer {
            get {
                return ResourceManager.GetString("StringRenameProjectOnServer", resourceCulture);
            }
        }
        
        internal static string StringRenameProjectOnServerError {
            get {
                return ResourceManager.GetString("StringRenameProjectOnServerError", resourceCulture);
            }
        }
        
        internal static string StringResellerBlock {
            get {
                return ResourceManager.GetString("StringResellerBlock", resourceCulture);
            }
        }
        
        internal static string StringResellerBlockMessage {
            get {
                return ResourceManager.GetString("StringResellerBlockMessage", resourceCulture);
            }
        }
        
        internal static string StringResellerIsActive {
            get {
                return ResourceManager.GetString("StringResellerIsActive", resourceCulture);
            }
        }
        
        internal static string StringResellerIsBlocked {
            get {
                return ResourceManager.GetString("StringResellerIsBlocked", resourceCulture);
            }
        }
        
        internal static string StringResellerOfferAddTitle {
            get {
                return ResourceManager.GetString("StringResellerOfferAddTitle", resourceCulture);
            }
        }
        
        internal static string StringResellerOfferEditTitle {
            get {
                return ResourceManager.GetString("StringResellerOfferEditTitle", resourceCulture);
            }
        }
        
        internal static string StringResellerOffersNoReseller {
            get {
                return ResourceManager.GetString("StringResellerOffersNoReseller", resourceCulture);
            }
        }
        
        internal static string StringResellerUnblock {
            get {
                return ResourceManager.GetString("StringResellerUnblock", resourceCulture);
            }
        }
        
        internal static string StringROfferBlockMessage {
            get {
                return ResourceManager.GetString("StringROfferBlockMessage", resourceCulture);
            }
        }
        
        internal static string StringROfferIsActive {
            get {
                return ResourceManager.GetString("StringROfferIsActive", resourceCulture);
            }
        }
        
        internal static string StringROfferIsBlocked {
            get {
                return ResourceManager.GetString("StringROfferIsBlocked", resourceCulture);
            }
        }
        
        internal static string StringSaveNonSavedLicenseTypesQuestion {
            get {
                return ResourceManager.GetString("StringSaveNonSavedLicenseTypesQuestion", resourceCulture);
            }
        }
        
        internal static string StringSaveNonSavedResellersQuestion {
            get {
                return ResourceManager.GetString("StringSaveNonSavedResellersQuestion", resourceCulture);
            }
        }
        
        internal static string StringSaveNonSavedROffersQuestion {
            get {
                return ResourceManager.GetString("StringSaveNonSavedROffersQuestion", resourceCulture);
            }
        }
        
        internal static string StringSaveNonSavedVersionsQuestion {
            get {
                return ResourceManager.GetString("StringSaveNonSavedVersionsQuestion", resourceCulture);
            }
        }
        
        internal static string StringSaving {
            get {
                return ResourceManager.GetString("StringSaving", resourceCulture);
            }
        }
        
        internal static string StringSelectCountry {
            get {
                return ResourceManager.GetString("StringSelectCountry", resourceCulture);
            }
        }
        
        internal static string StringSelectDestinationFolder {
            get {
                return ResourceManager.GetString("StringSelectDestinationFolder", resourceCulture);
            }
        }
        
        internal static string StringSelectProjectOutFolder {
            get {
                return ResourceManager.GetString("StringSelectProjectOutFolder", resourceCulture);
            }
        }
        
        internal static string StringSelectRegistrator {
            get {
                return ResourceManager.GetString("StringSelectRegistrator", resourceCulture);
            }
        }
        
        internal static string StringSelectRegistratorText {
            get {
                return ResourceManager.GetString("StringSelectRegistratorText", resourceCulture);
            }
        }
        
        internal static string StringSelectSourceFolder {
            get {
                return ResourceManager.GetString("StringSelectSourceFolder", resourceCulture);
            }
        }
        
        internal static string StringSRSGuid_Saving {
            get {
                return ResourceManager.GetString("StringSRSGuid_Saving", resourceCulture);
            }
        }
        
        internal static string StringSRSGuid_Updating {
            get {
                return ResourceManager.GetString("StringSRSGuid_Updating", resourceCulture);
            }
        }
        
        internal static string StringSRSID_Changed {
            get {
                return ResourceManager.GetString("StringSRSID_Changed", resourceCulture);
            }
        }
        
        internal static string StringTestOrderLicenseCode {
            get {
                return ResourceManager.GetString("StringTestOrderLicenseCode", resourceCulture);
            }
        }
        
        internal static string StringTestOrderRenewalCode {
            get {
                return ResourceManager.GetString("StringTestOrderRenewalCode", resourceCulture);
            }
        }
        
        internal static string StringUninstallProtectionEngine {
            get {
                return ResourceManager.GetString("StringUninstallProtectionEngine", resourceCulture);
            }
        }
        
        internal static string StringUnsupportedCharactersTitle {
            get {
                return ResourceManager.GetString("StringUnsupportedCharactersTitle", resourceCulture);
            }
        }
        
        internal static string StringUpdatePersonalInformation {
            get {
                return ResourceManager.GetString("StringUpdatePersonalInformation", resourceCulture);
            }
        }
        
        internal static string StringUpdatePopupsToDefaultRequest {
            get {
                return ResourceManager.GetString("StringUpdatePopupsToDefaultRequest", resourceCulture);
            }
        }
        
        internal static string StringUpdateProductIDOnServerBusy {
            get {
                return ResourceManager.GetString("StringUpdateProductIDOnServerBusy", resourceCulture);
            }
        }
        
        internal static string StringUpdateProductIDOnServerError {
            get {
                return ResourceManager.GetString("StringUpdateProductIDOnServerError", resourceCulture);
            }
        }
        
        internal static string StringUpdateProductIDOnServerTitle {
            get {
                return ResourceManager.GetString("StringUpdateProductIDOnServerTitle", resourceCulture);
            }
        }
        
        internal static string StringUpdateResellers {
            get {
                return ResourceManager.GetString("StringUpdateResellers", resourceCulture);
            }
        }
        
        internal static string StringUpdating {
            get {
                return ResourceManager.GetString("StringUpdating", resourceCulture);
            }
        }
        
        internal static string StringUpdatingLicenseTypes {
            get {
                return ResourceManager.GetString("StringUpdatingLicenseTypes", resourceCulture);
            }
        }
        
        internal static string StringVersionIsEmpty {
            get {
                return ResourceManager.GetString("StringVersionIsEmpty", resourceCulture);
            }
        }
        
        internal static string StringVersionIsExists {
            get {
                return ResourceManager.GetString("StringVersionIsExists", resourceCulture);
            }
        }
        
        internal static string StringWizActivation {
            get {
                return ResourceManager.GetString("StringWizActivation", resourceCulture);
            }
        }
        
        internal static string StringWizExit {
            get {
                return ResourceManager.GetString("StringWizExit", resourceCulture);
            }
        }
        
        internal static string StringWizOutputFolder {
            get {
                return ResourceManager.GetString("StringWizOutputFolder", resourceCulture);
            }
        }
        
        internal static string StringWizProjectLicense {
            get {
                return ResourceManager.GetString("StringWizProjectLicense", resourceCulture);
            }
        }
        
        internal static string StringWizProjectModules {
            get {
                return ResourceManager.GetString("StringWizProjectModules", resourceCulture);
            }
        }
        
        internal static string StringWizProjectName {
            get {
                return ResourceManager.GetString("StringWizProjectName", resourceCulture);
            }
        }
        
        internal static string StringWizProjectNotCreated {
            get {
                return ResourceManager.GetString("StringWizProjectNotCreated", resourceCulture);
            }
        }
        
        internal static string StringWizProtection {
            get {
                return ResourceManager.GetString("StringWizProtection", resourceCulture);
            }
        }
        
        internal static string StringWizPurchase {
            get {
                return ResourceManager.GetString("StringWizPurchase", resourceCulture);
            }
        }
        
        internal static string StringWizRegistration {
            get {
                return ResourceManager.GetString("StringWizRegistration", resourceCulture);
            }
        }
        
        internal static string StringWizRegProductIDs {
            get {
                return ResourceManager.GetString("StringWizRegProductIDs", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Wall_16x16 {
            get {
                object obj = ResourceManager.GetObject("Wall_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Wall_48x48 {
            get {
                object obj = ResourceManager.GetObject("Wall_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Wizard_NewProject_64x64 {
            get {
                object obj = ResourceManager.GetObject("Wizard_NewProject_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
