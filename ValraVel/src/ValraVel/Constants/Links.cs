/*
 * Supplies fixed web addresses as static read-only properties: download, sign-up, manual license
 * and renewal orders, password recovery and samples. Each getter returns a constant string, so
 * callers get the same value every time.
 */
namespace ValraVel.Constants
{
    public class Links
    {
        public static string DownloadLink
        {
            get { return "http://melrerix.example/SoftwareDownload.aspx"; }
        }

        public static string AccountRegistation
        {
            get { return "http://melrerix.example/SignUp.aspx"; }
        }

        public static string AddLicenseOrderManually
        {
            get { return "https://melrerix.example/Restricted/Orders/AddLicenseOrderManually.aspx"; }
        }

        public static string AddRenewalOrderManually
        {
            get { return "https://melrerix.example/Restricted/Orders/AddRenewalOrderManually.aspx"; }
        }

        public static string ForgotPassword
        {
            get { return "http://melrerix.example/PasswordRecovery.aspx"; }
        }

        public static string Samples
        {
            get { return "http://melrerix.example/Public/Information/Samples/MelrerixSamples.aspx"; }
        }

        /// <summary>
        /// Unlike the others, this value is a template: its query value is the {0} placeholder,
        /// which a format call such as string.Format must fill with an offer id before use.
        /// </summary>
        public static string FormatResellerManualOrderLink
        {
            get { return "http://melrerix.example/Public/Resellers/ManualKeygen.aspx?OfferID={0}"; }
        }
    }
}
