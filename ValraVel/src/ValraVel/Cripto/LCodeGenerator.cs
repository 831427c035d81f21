/*
 * Builds and parses encrypted licence-generation links of the form server/[payload].keygen. Init
 * stores the link fields as properties. EncodeLink joins them into a '*'-delimited string,
 * encrypts it with StringCripter, swaps URL-unfriendly characters, wraps it in brackets and
 * URL-encodes it. DecodeLink and DecodeParameters reverse these steps and write the parsed values
 * back into the same properties. IsInitialized gates encoding: Init sets it only when a GUID is
 * supplied, and a successful decode also sets it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Globalization;

using ValraVel.StringCriptLib;

namespace ValraVel.Cripto
{
    public class LCodeGenerator
    {
        /// <summary>
        /// Field positions in a Partial parameter string built by CombineParametersShort; All is
        /// the field count.
        /// </summary>
        private enum enParamShortIndex
        {
            Version         = 0,
            ParamType       = 1,
            RegistratorID   = 2,

            All = 3,
        }

        /// <summary>
        /// Field positions in a Complete parameter string; the order must match the Add calls in
        /// CombineParametersFull and the reads in SplitParametersFull. Version and ParamType sit at
        /// the same positions as in the short layout, which lets SplitParameters read them before
        /// it knows the layout.
        /// </summary>
        private enum enParamFullIndex
        {
            Version                 = 0,
            ParamType               = 1,
            UserRole                = 2,
            RegistratorID           = 3,
            Login                   = 4,
            ProjSRSID_ROfferID      = 5,
            LicenseTypeID           = 6,
            OrderType               = 7,
            OverrideOrderNumber     = 8,
            OverridePrice           = 9,
            OverrideLCodesCount     = 10,
            Password                = 11,
            SendEmail               = 12,

            All             = 13,
        }

        /// <summary>
        /// Written as the first field of every parameter string; every split method rejects any
        /// other value.
        /// </summary>
        private const int _ciLinkVersion = 1;      
                                                   
        /// <summary>
        /// Separates fields and also follows the last one, so field values must not contain it or
        /// Split would shift every later field.
        /// </summary>
        private const char _chParamDelimiter = '*';
        private const string _cstExtension = ".keygen";
        /// <summary>
        /// Stands for an absent nullable value or an empty password in the Complete string.
        /// </summary>
        private const string _cstNullValue = "-";


        public enum enUserRole
        {
            Vendor      = 0,
            Reseller    = 1,
        }

        public enum enParamType
        {
            Partial     = 0,
            Complete    = 1,
        }

        /// <summary>
        /// Complete puts the full encrypted field set into the link; Partial puts only version,
        /// type and registrator ID in the link and returns the full set separately.
        /// </summary>
        public enParamType ParamType
        {
            get;
            private set;
        }
        public bool IsInitialized
        {
            get;
            set;
        }

        public string SRSServer
        {
            get;
            private set;
        }

        public enUserRole UserRole
        {
            get;
            private set;
        }

        public int RegistratorID
        {
            get;
            private set;
        }
        public string VLogin
        {
            get;
            private set;
        }

        public Nullable<Guid> ProjectSRSID_ROfferID
        {
            get;
            private set;
        }

        public int LicenseTypeID
        {
            get;
            private set;
        }
        
        public int OrderType
        {
            get;
            private set;
        }

        public Nullable<bool> OverrideOrderNumber
        {
            get;
            private set;
        }

        public Nullable<double> OverridePrice
        {
            get;
            private set;
        }
        public Nullable<int> OverrideLCodesCount
        {
            get;
            private set;
        }
        
        public string Password
        {
            get;
            private set;
        }
        public Nullable<bool> SendEmail
        {
            get;
            private set;
        }

        /// <summary>
        /// Builds the key used by both Encrypt and Decrypt from a fixed loop, so both directions
        /// always get the same key.
        /// </summary>
        private static string GetPassword()
        {
            StringBuilder stb = new StringBuilder();
            for (int i = 25; i < 35; i ++)
            {
                stb.Append(i.ToString());
            }

            return stb.ToString();
        }
        
        public void Init(bool bProjectInLink, string stSRSServer, 
            bool bVendor, int iSRSID, string stVLogin, Nullable<Guid> guidSRSID_ROfferID,
            int iLicenseTypeID, int iOrderType, Nullable<bool> bOverrideOrderNumber, Nullable<double> dOverridePrice, Nullable<int> iOverrideLCodesCount,
            string stPassword, Nullable<bool> bSendEmail)
        {
            SRSServer = stSRSServer.TrimEnd(new char[] { '/' });
            UserRole = (bVendor ? enUserRole.Vendor : enUserRole.Reseller);
            RegistratorID = iSRSID;
            VLogin = stVLogin;
            ProjectSRSID_ROfferID = guidSRSID_ROfferID;
            
            LicenseTypeID = iLicenseTypeID;
            OrderType = iOrderType;

            OverrideOrderNumber = bOverrideOrderNumber;
            OverridePrice = dOverridePrice;
            OverrideLCodesCount = iOverrideLCodesCount;
            ParamType = bProjectInLink ? enParamType.Complete : enParamType.Partial;
            Password = stPassword;
            SendEmail = bSendEmail;
            // Without the GUID, CombineParametersFull would return empty, so encoding is refused
            // from the start.
            IsInitialized = ProjectSRSID_ROfferID.HasValue;

        }

        /// <summary>
        /// Returns false with both outputs empty when not initialized; otherwise always true. The
        /// full field set is encrypted in both modes, and the mode decides where it goes.
        /// </summary>
        public bool EncodeLink(string stFormatLinkSrc, string stFormatParametersSrc, out string stLinkResult, out string stParametersResult)
        {
            stLinkResult = string.Empty;
            stParametersResult = string.Empty;

            

            if (!IsInitialized)
            {
                return false;
            }
            string stlink;
            string stParametersPlain = CombineParametersFull();
            
            string stParametersEnc = EncodeParameters(stParametersPlain);
            // Partial: the link carries the short encrypted set, and the full set goes to
            // stParametersResult, substituted into the format when it contains '{'.
            if (ParamType == enParamType.Partial)
            {
                string stParametersPlainShort = CombineParametersShort();
                string stParametersEncShort = EncodeParameters(stParametersPlainShort);
                stlink = string.Format("{0}/{1}{2}", SRSServer, stParametersEncShort, _cstExtension);
                if (stFormatParametersSrc != null && stFormatParametersSrc.IndexOf("{") >= 0)
                {
                    stParametersResult = string.Format(stFormatParametersSrc, stParametersEnc);
                }
                else
                {
                    stParametersResult = stParametersEnc;
                }
            }
            else
            {
                // Complete: the link carries the full set, and stParametersResult is the format
                // string passed through unformatted, or stays empty when it is null.
                stlink = string.Format("{0}/{1}{2}", SRSServer, stParametersEnc, _cstExtension);
                if (stFormatParametersSrc != null)
                {
                stParametersResult = stFormatParametersSrc;
            }

            }
            
            // A format containing '{' receives the bare link as argument 0; otherwise the bare
            // link is returned.
            if (stFormatLinkSrc != null && stFormatLinkSrc.IndexOf("{") >= 0)
            {
                stLinkResult = string.Format(stFormatLinkSrc, stlink);
            }
            else
            {
                stLinkResult = stlink;
            }
            return true;
        }

        
        
        /// <summary>
        /// The brackets mark the payload that DecodeParameters finds by searching for the first '['
        /// and last ']'. UrlEncode then escapes them along with any other reserved characters. Any
        /// exception yields an empty string, which EncodeLink still places into the link.
        /// </summary>
        private static string EncodeParameters(string stPlainParameters)
        {
            if (string.IsNullOrEmpty(stPlainParameters))
            {
                return string.Empty;
            }
            try
            {
                string stParametersEnc = string.Format("[{0}]", Encrypt(stPlainParameters));
                stParametersEnc = HttpUtility.UrlEncode(stParametersEnc);
                return stParametersEnc;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Swaps '/' for '-' and '+' for '_' in the cipher text so it can sit in a URL path;
        /// Decrypt performs the reverse swap before decrypting.
        /// </summary>
        private static string Encrypt(string stSrc)
        {
            if (string.IsNullOrEmpty(stSrc))
            {
                return string.Empty;
            }
            string stEnc = StringCripter.Encrypt(stSrc, GetPassword());
            string stEncSafe = stEnc.Replace('/', '-');
            stEncSafe = stEncSafe.Replace('+', '_');
            return stEncSafe;
        }
        private static string Decrypt(string stEncriptedSafe)
        {
            if (string.IsNullOrEmpty(stEncriptedSafe))
            {
                return string.Empty;
            }
            string stEnc = stEncriptedSafe.Replace('-', '/');
            stEnc = stEnc.Replace('_', '+');
            string stPlain = StringCripter.Decrypt(stEnc, GetPassword());
            return stPlain;
        }

        /// <summary>
        /// Uses a fixed en-US format with no group separator, so output does not depend on the
        /// machine culture. "F" uses that culture's default of two decimals, e.g. 1234.5 becomes
        /// "1234.50".
        /// </summary>
        private static string ConvertDoubleToString(IFormattable dValue)
        {
            NumberFormatInfo ni = new CultureInfo("en-US", false).NumberFormat;
            ni.NumberGroupSeparator = "";
            ni.NumberDecimalSeparator = ".";
            string stValue = dValue.ToString("F", ni);
            return stValue;
        }

        /// <summary>
        /// Parses with the same fixed format. AllowDecimalPoint alone permits no sign, exponent or
        /// surrounding spaces, so e.g. "1234.50" gives 1234.5, while "-5.00" throws, which
        /// SplitParametersFull catches.
        /// </summary>
        private static double ConvertStringToDouble(string stValue)
        {
            NumberFormatInfo ni = new CultureInfo("en-US", false).NumberFormat;
            ni.NumberGroupSeparator = "";
            ni.NumberDecimalSeparator = ".";
            return Double.Parse(stValue,System.Globalization.NumberStyles.AllowDecimalPoint, ni);
        }

        /// <summary>
        /// Produces version, Partial type and registrator ID, e.g. RegistratorID 42 gives
        /// "1*0*42*".
        /// </summary>
        private string CombineParametersShort()
        {
            if (!IsInitialized)
            {
                return string.Empty;
            }
            List<string> stsParams = new List<string>();
            stsParams.Add(_ciLinkVersion.ToString());
            stsParams.Add(((int)enParamType.Partial).ToString());
            stsParams.Add(RegistratorID.ToString());
            
            string stResult = CreateSingleLine(stsParams);
            return stResult;
        }

        /// <summary>
        /// Produces all 13 fields in enParamFullIndex order, each followed by '*'. Absent nullables
        /// and an empty password become "-".
        /// </summary>
        private string CombineParametersFull()
        {
            if (!IsInitialized)
            {
                return string.Empty;
            }
            if (!ProjectSRSID_ROfferID.HasValue)
            {
                return string.Empty;
            }

            List<string> stsParams = new List<string>();
            stsParams.Add(_ciLinkVersion.ToString());
            stsParams.Add(((int)enParamType.Complete).ToString());
            stsParams.Add(((int)UserRole).ToString());
            stsParams.Add(RegistratorID.ToString());
            stsParams.Add(VLogin);
            stsParams.Add(ProjectSRSID_ROfferID.Value.ToString("N"));
            stsParams.Add(LicenseTypeID.ToString());
            stsParams.Add(OrderType.ToString());
            // true becomes "1", false "0", null "-".
            stsParams.Add(!OverrideOrderNumber.HasValue ? _cstNullValue : Convert.ToInt32(OverrideOrderNumber.Value).ToString());
            stsParams.Add(!OverridePrice.HasValue? _cstNullValue : ConvertDoubleToString(OverridePrice.Value));
            stsParams.Add(!OverrideLCodesCount.HasValue? _cstNullValue : OverrideLCodesCount.Value.ToString());
            stsParams.Add(string.IsNullOrEmpty(Password) ? _cstNullValue : Password);
            // Reached only when SendEmail has a value, so the boxed bool converts to 1 or 0.
            stsParams.Add(!SendEmail.HasValue ? _cstNullValue : Convert.ToInt16(SendEmail).ToString());
            string stResult = CreateSingleLine(stsParams);
            return stResult;
        }

        /// <summary>
        /// Appends the delimiter after every value, including the last, so splitting the result
        /// gives one extra empty element, e.g. "1*0*42*" splits into four parts.
        /// </summary>
        private static string CreateSingleLine(ICollection<string> stsParams)
        {
            if (stsParams == null || stsParams.Count == 0)
            {
                return string.Empty;
            }
            StringBuilder stb = new StringBuilder();
            foreach (string s in stsParams)
            {
                stb.Append(s);
                stb.Append(_chParamDelimiter);
            }
            return stb.ToString();
        }


        /// <summary>
        /// Reads version and type from positions 0 and 1, which are shared by both layouts, then
        /// hands the array to the matching parser. Too few elements or non-numeric text throw, and
        /// the catch turns that into false.
        /// </summary>
        private bool SplitParameters(string stPlainParameters)
        {
            if (string.IsNullOrEmpty(stPlainParameters))
            {
                return false;
            }
            string[] stsParameters = stPlainParameters.Split(new char[] { _chParamDelimiter });

            try
            {
                int iLinkVersion = Convert.ToInt32(stsParameters[(int)enParamFullIndex.Version]);
                if (iLinkVersion != _ciLinkVersion)
                {
                    return false;
                }
                ParamType = (enParamType)Convert.ToInt32(stsParameters[(int)enParamFullIndex.ParamType]);
                switch (ParamType)
                {
                    case enParamType.Complete:
                    return SplitParametersFull(stsParameters);

                    case enParamType.Partial:
                    return SplitParametersShort(stsParameters);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets only RegistratorID and IsInitialized; every other property keeps whatever value it
        /// held before the call.
        /// </summary>
        private bool SplitParametersShort(string[] stsParameters)
        {
            try
            {
                int iLinkVersion = Convert.ToInt32(stsParameters[(int)enParamShortIndex.Version]);
                if (iLinkVersion != _ciLinkVersion)
                {
                    return false;
                }
                ParamType = (enParamType)Convert.ToInt32(stsParameters[(int)enParamShortIndex.ParamType]);
                if (ParamType != enParamType.Partial)
                {
                    return false;
                }
                
                RegistratorID = Convert.ToInt32(stsParameters[(int)enParamShortIndex.RegistratorID]);
                IsInitialized = true;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses fields in order. If parsing throws partway, properties assigned before the
        /// failure stay changed while the method returns false.
        /// </summary>
        private bool SplitParametersFull(string[] stsParameters)
        {
            try
            {
                int iLinkVersion = Convert.ToInt32(stsParameters[(int)enParamFullIndex.Version]);
                if (iLinkVersion != _ciLinkVersion)
                {
                    return false;
                }
                ParamType = (enParamType)Convert.ToInt32(stsParameters[(int)enParamFullIndex.ParamType]);
                if(ParamType != enParamType.Complete)
                {
                    return false;
                }
                UserRole = (enUserRole)Convert.ToInt32(stsParameters[(int)enParamFullIndex.UserRole]);
                RegistratorID = Convert.ToInt32(stsParameters[(int)enParamFullIndex.RegistratorID]);
                VLogin = stsParameters[(int)enParamFullIndex.Login];
                ProjectSRSID_ROfferID = new Guid(stsParameters[(int)enParamFullIndex.ProjSRSID_ROfferID]);
                LicenseTypeID = Convert.ToInt32(stsParameters[(int)enParamFullIndex.LicenseTypeID]);
                // "-" here maps OrderType to 0, although CombineParametersFull always writes a
                // number.
                if (string.Compare(stsParameters[(int)enParamFullIndex.OrderType], _cstNullValue) == 0)
                {
                    OrderType = 0;
                }
                else
                {
                    OrderType = Convert.ToInt32(stsParameters[(int)enParamFullIndex.OrderType]);
                }
                // Override fields are assigned only when not "-", so a "-" leaves the previous
                // property value in place rather than clearing it.
                if (string.Compare(stsParameters[(int)enParamFullIndex.OverrideOrderNumber], _cstNullValue) != 0)
                {
                    // Only the text "1" counts as true; any other non-"-" text becomes false.
                    OverrideOrderNumber = (string.Compare(stsParameters[(int)enParamFullIndex.OverrideOrderNumber], "1") == 0);
                }
                if (string.Compare(stsParameters[(int)enParamFullIndex.OverridePrice], _cstNullValue) != 0)
                {
                    OverridePrice = ConvertStringToDouble(stsParameters[(int)enParamFullIndex.OverridePrice]);
                }
                if (string.Compare(stsParameters[(int)enParamFullIndex.OverrideLCodesCount], _cstNullValue) != 0)
                {
                    OverrideLCodesCount = int.Parse(stsParameters[(int)enParamFullIndex.OverrideLCodesCount]);
                }
                // A Complete string from CombineParametersFull splits into 14 parts, so this
                // holds; a shorter array skips the field and keeps the earlier Password.
                if (stsParameters.Length > (int)enParamFullIndex.Password)
                {
                    Password = string.Empty;
                    // Both "-" and an empty element leave Password as the empty string.
                    if (string.Compare(stsParameters[(int)enParamFullIndex.Password], _cstNullValue) != 0 && stsParameters[(int)enParamFullIndex.Password].Length > 0)
                    {
                        Password = stsParameters[(int)enParamFullIndex.Password];
                    }

                }
                if (stsParameters.Length > (int)enParamFullIndex.SendEmail)
                {
                    SendEmail = null;

                    if (string.Compare(stsParameters[(int)enParamFullIndex.SendEmail], _cstNullValue) != 0 && stsParameters[(int)enParamFullIndex.SendEmail].Length > 0)
                    {
                        // Any nonzero number gives true, e.g. "1" gives true and "0" gives false;
                        // non-numeric text throws into the catch.
                        int iSendEmail = Convert.ToInt32(stsParameters[(int)enParamFullIndex.SendEmail]);
                        SendEmail = Convert.ToBoolean(iSendEmail);
                    }

                }
                IsInitialized = true;
                //password is optional

            }
            catch (Exception)
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// Accepts the bracketed payload either raw or URL-encoded. Decrypts the text between the
        /// first '[' and last ']', then splits it into the properties, returning false on any
        /// failure.
        /// </summary>
        public bool DecodeParameters(string stEncParametersRaw)
        {
            if (string.IsNullOrEmpty(stEncParametersRaw))
            {
                return false;
            }
            // Decoding runs only when an escape is present. UrlDecode turns '+' into a space, so
            // spaces are turned back into '+' before decryption, e.g. "%5bAB%5d" becomes "[AB]".
            if(stEncParametersRaw.IndexOf('%') >= 0)
            {
                stEncParametersRaw = HttpUtility.UrlDecode(stEncParametersRaw);
                stEncParametersRaw = stEncParametersRaw.Replace(' ', '+');
            }
            int i0 = stEncParametersRaw.IndexOf('[');
            int i1 = stEncParametersRaw.LastIndexOf(']');
            if (i0 < 0 || i1 < 0)
            {
                return false;
            }
            string stEncParametersEsc = stEncParametersRaw.Substring(i0 + 1, i1 - (i0 + 1));
            try
            {
                string stDecParameters = Decrypt(stEncParametersEsc);
                return SplitParameters(stDecParameters);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool DecodeLink(string stLinkSrc)
        {
            if (string.IsNullOrEmpty(stLinkSrc))
            {
                return false;
            }
            int iSchemeEnd = stLinkSrc.IndexOf("://");
            int i = stLinkSrc.IndexOf('/', iSchemeEnd >= 0 ? iSchemeEnd + "://".Length : "http://".Length);
            if (i < 0)
            {
                return false;
            }
            SRSServer = stLinkSrc.Substring(0, i);
            string stParameters = stLinkSrc.Substring(i + 1, stLinkSrc.Length - i - 1);
            // Any path segments after the host remain in stParameters, but DecodeParameters still
            // isolates the payload by its brackets.
            stParameters = stParameters.Trim(new char[] { '/' });

            // Everything from the last '.' onward is dropped without checking that it equals the
            // .keygen extension; a link with no '.' fails.
            int i1 = stParameters.LastIndexOf('.');
            if (i1 < 0)
            {
                return false;
            }
            string stParameters1 = stParameters.Substring(0, i1);
            if (!DecodeParameters(stParameters1))
            {
                return false;
            }
            return true;
        }
    }
}
