/*
 * Holds a session's site, user, upload-quota and group-account settings and carries them as one
 * encrypted string. The constructor gives the fields their defaults. ToXmlElement writes the
 * fields as attributes of a single XML element and encrypts that text with
 * CrypoUtility.EncryptRijndaelManaged. FromString decrypts such a string, parses it and copies the
 * attributes onto a fresh default instance, so any field it cannot read keeps its constructor
 * value. Two read-only properties build strings from stored values and Utility.UserOption.
 */
using System;
using System.Xml.Linq;
using Resources;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// Every field is public and mutable. Callers set the fields directly before calling
    /// ToXmlElement and read them directly after calling FromString.
    /// </summary>
    public class WebPageParameters
    {
        public string webPageSiteID = string.Empty;
        public string webPagePortalID = string.Empty;
        public string webPageModuleID = string.Empty;
        public string webPageUserID = string.Empty;
        public string webPageUserName = string.Empty;
        public string webPageUserEmail = string.Empty;
        public string webPagePassword = string.Empty;
        public string webPageIpAddress = string.Empty;
        /// <summary>
        /// webPageAbsoluteURI and webPageHomeUrl start null. The constructor does not set them,
        /// ToXmlElement does not write them and FromString does not read them, so they keep no
        /// value across an encrypt and decrypt round trip.
        /// </summary>
        public string webPageAbsoluteURI;
        public string webPageWebService = string.Empty;
        public string webPageEncryptedPassword = string.Empty;
        public bool webPageIsShowAds;
        public string webMapOId = string.Empty;
        public string webPageHomeUrl;
        public string webPageReportErrorTo = string.Empty;
        public bool webPageShouldLogTrace;
        /// <summary>
        /// The constructor sets the two limits to 500 and 10000 and the two counters to 231592 and
        /// 1. ToXmlElement writes all four as numeric attributes, and FromString reads them back
        /// through Utility.ConvertToInt32.
        /// </summary>
        public int webPageUploadSizeLimit = 0;
        public int webPageUploadNumberLmit = 0;
        public long webPageCurrentUploadSize = 0;
        public int webPageCurrentUploadNumber = 0;
        public int webPageAccountType = 0;
        public int webPageLogLevel;
        public bool webPageUserNameDirty;
        public string webPageMindvVersion = string.Empty;

        /// <summary>
        /// Of the group and account fields, the constructor sets only AccountExpireDate. The others
        /// start as false, 0 or null (AccountLeaderGroupName), and ToXmlElement writes a decoded
        /// default text in place of that null name.
        /// </summary>
        public bool AccountIsGroupMember;
        public bool AccountIsGroupLeader;
        public long AccountLeaderGroupID;
        public string AccountLeaderGroupName;
        public long AccountGroupUploadSizeLimit;
        public long AccountCurrentGroupUploadSize;
        public long AccountPrivateFolderID;
        public DateTime AccountExpireDate;
        // The application's own map namespace: Utility.GetOId keeps the local id of nodes read under it.
        public string ApplicationVirtualPath = Utility.Mind2APWrite;

        /// <summary>
        /// Gives each serialized field a starting value, so ToXmlElement always has something to
        /// write and FromString has a fallback for every attribute it fails to read. Most of the
        /// strings come from decoded resource ids.
        /// </summary>
        public WebPageParameters()
        {
            webPageAccountType = 0;
            webPageUploadSizeLimit = 500;
            webPageUploadNumberLmit = 10000;
            webPagePortalID = StringDecoder6.DecodeString(1970815614);
            webPageEncryptedPassword = StringDecoder7.GetString(1970815668);
            webPageIsShowAds = true;
            webPageSiteID = StringDecoder.GetString(1970815512);
            webPageModuleID = StringDecoder2.GetString(1200287567);
            webPageUserID = StringDecoder4.Decode(1970815491);
            webPagePassword = StringDecoder5.Decode(1970815608);
            webPageUserEmail = StringDecoder3.DecodeString(1970815494);
            webPageUserName = StringDecoder6.DecodeString(1970815585);
            webPageWebService = StringDecoder7.GetString(1970815492);
            webPageReportErrorTo = StringDecoder.GetString(1970815515);
            webPageShouldLogTrace = true;
            webPageLogLevel = 2;
            webMapOId = StringDecoder2.GetString(1200287723);
            MachineCode oMachine = new MachineCode();
            // This field holds the URL-encoded computer code from MachineCode.CurrentMachineCode,
            // not a network address.
            webPageIpAddress = Utility.UrlEncode(MachineCode.CurrentMachineCode.ComputerCode);
            // The version text is two decoded pieces joined together.
            webPageMindvVersion = StringDecoder.GetString(1970815514);
            webPageMindvVersion += StringDecoder7.GetString(1970815495);
            webPageCurrentUploadSize = 231592L;
            webPageCurrentUploadNumber = 1;
            // The default expiry lies far in the future. FromString, by contrast, falls back to
            // seven days from now when it reads an element without the expiry attribute.
            AccountExpireDate = new DateTime(3000, 1, 1);
        }

        /// <summary>
        /// Returns the encrypted text of one attribute-only element, not an XElement object.
        /// </summary>
        public string ToXmlElement()
        {
            // Stays empty unless the element is built and converted to text without an exception.
            string str = string.Empty;

            try
            {
                // Any string field that is null or empty is replaced by a decoded default text.
                // XAttribute throws ArgumentNullException for a null value, so a single null field
                // would otherwise fail the whole call. An empty field therefore comes back from
                // FromString as that default text, not as empty. Booleans and numbers go through
                // XAttribute's own conversion, so true is written as "true", which
                // Convert.ToBoolean in FromString accepts.
                XElement oWebPageParametersElem = new XElement(
                  StringDecoder5.Decode(1970815611),
                  new XAttribute(StringDecoder2.GetString(1200287566),
                      string.IsNullOrEmpty(this.webPageSiteID) ? StringDecoder.GetString(1970815648) :
                      this.webPageSiteID),
                  new XAttribute(StringDecoder6.DecodeString(1970815584),
                      string.IsNullOrEmpty(this.webPagePortalID) ? StringDecoder3.DecodeString(1970815654) :
                      this.webPagePortalID),
                  new XAttribute(StringDecoder4.Decode(1970815490),
                      string.IsNullOrEmpty(this.webPageModuleID) ? StringDecoder2.GetString(1200287723) :
                      this.webPageModuleID),
                  new XAttribute(StringDecoder7.GetString(1970815494),
                      string.IsNullOrEmpty(this.webPageUserID) ? StringDecoder6.DecodeString(1970815667) :
                      this.webPageUserID),
                  new XAttribute(StringDecoder5.Decode(1970815610),
                      string.IsNullOrEmpty(this.webPageUserName) ? StringDecoder4.Decode(1970815653) :
                      this.webPageUserName),
                  new XAttribute(StringDecoder.GetString(1970815517),
                      string.IsNullOrEmpty(this.webPageUserEmail) ? StringDecoder7.GetString(1970815668) :
                      this.webPageUserEmail),
                  new XAttribute(StringDecoder3.DecodeString(1970815497),
                      string.IsNullOrEmpty(this.webPagePassword) ? StringDecoder5.Decode(1970815675) :
                      this.webPagePassword),
                  new XAttribute(StringDecoder2.GetString(1200287553),
                      string.IsNullOrEmpty(this.webPageIpAddress) ? StringDecoder.GetString(1970815648) :
                      this.webPageIpAddress),
                  new XAttribute(StringDecoder6.DecodeString(1970815587),
                      string.IsNullOrEmpty(this.webPageEncryptedPassword) ? StringDecoder3.DecodeString(1970815654) :
                      this.webPageEncryptedPassword),
                  new XAttribute(StringDecoder3.DecodeString(1970815496),
                  this.webPageIsShowAds),
                  new XAttribute(StringDecoder2.GetString(1200287552),
                      string.IsNullOrEmpty(this.webMapOId) ? StringDecoder.GetString(1970815648) :
                      this.webMapOId),
                  new XAttribute(StringDecoder.GetString(1970815516),
                      string.IsNullOrEmpty(this.webPageReportErrorTo) ? StringDecoder7.GetString(1970815668) :
                      this.webPageReportErrorTo),
                  new XAttribute(StringDecoder7.GetString(1970815497),
                      this.webPageShouldLogTrace),
                  new XAttribute(StringDecoder5.Decode(1970815613),
                      this.webPageUploadSizeLimit),
                  new XAttribute(StringDecoder.GetString(1970815519),
                      this.webPageUploadNumberLmit),
                  new XAttribute(StringDecoder3.DecodeString(1970815499),
                      this.webPageCurrentUploadSize),
                  new XAttribute(StringDecoder2.GetString(1200287555),
                      this.webPageCurrentUploadNumber),
                  new XAttribute(StringDecoder6.DecodeString(1970815586),
                      this.webPageAccountType),
                  new XAttribute(StringDecoder4.Decode(1970815493),
                      this.webPageLogLevel),
                  new XAttribute(StringDecoder7.GetString(1970815496),
                      string.IsNullOrEmpty(this.webPageMindvVersion) ? StringDecoder6.DecodeString(1970815667) :
                      this.webPageMindvVersion),
                  new XAttribute(StringDecoder6.DecodeString(1970815589),
                        AccountIsGroupMember),
                  new XAttribute(StringDecoder4.Decode(1970815492),
                        AccountIsGroupLeader),
                  new XAttribute(StringDecoder7.GetString(1970815499),
                        AccountLeaderGroupID),
                  new XAttribute(StringDecoder5.Decode(1970815612),
                        string.IsNullOrEmpty(AccountLeaderGroupName) ? StringDecoder4.Decode(1970815653) : AccountLeaderGroupName),
                  new XAttribute(StringDecoder4.Decode(1970815495),
                        AccountGroupUploadSizeLimit),
                  new XAttribute(StringDecoder7.GetString(1970815498),
                        AccountCurrentGroupUploadSize),
                  new XAttribute(StringDecoder5.Decode(1970815615),
                        AccountPrivateFolderID),
                  new XAttribute(StringDecoder.GetString(1970815518),
                        Utility.GetDateTimeString(AccountExpireDate, false)
                  )
                  );
                // The element has attributes but no children, so its text is one self-closing tag.
                str = oWebPageParametersElem.ToString();
            }
            catch (Exception ex)
            {
                // Reports at level 2. The detail text joins the exception type and the stack trace
                // with decoded separators.
                Utility.ReportError(ex.Message, StringDecoder.GetString(1970815489) +
                    ex.GetType().ToString() + StringDecoder3.DecodeString(1970815498) +
                    ex.StackTrace, 2);
                // The fallback returns a default instance's already encrypted text instead of this
                // one's values.
                return new WebPageParameters().ToXmlElement();
            }

            // Only the success path reaches the encryption step, with the full element text.
            return CrypoUtility.EncryptRijndaelManaged(str);
        }

        /// <summary>
        /// Expects text produced by ToXmlElement. It does not rethrow: on any failure it reports
        /// the error and returns whatever was filled in so far.
        /// </summary>
        public static WebPageParameters FromString(string xmlElementStr)
        {
            // Created before anything is parsed, so the constructor's values serve as the fallback
            // for every field that is not assigned below.
            WebPageParameters webPageParameters = new WebPageParameters();
            try
            {
                // The input is decrypted first and then parsed, so a string that was never
                // encrypted fails here and leaves all the defaults in place.
                XElement webPageElement = Utility.GetXElementFromString(
                    CrypoUtility.DecryptRijndaelManaged(xmlElementStr));

                // When no element comes back, the defaults are returned unchanged and nothing is
                // reported.
                if (webPageElement != null)
                {
                    // The attributes are read one by one in this order. Attribute returns null for
                    // a missing name, and the .Value call then throws NullReferenceException,
                    // which ends the reading. For example, if the user-name attribute is missing,
                    // site, portal, module and user id are already set, while the user name and
                    // every later field keep their defaults.
                    webPageParameters.webPageSiteID =
                        webPageElement.Attribute(StringDecoder2.GetString(1200287566)).Value;

                    webPageParameters.webPagePortalID =
                        webPageElement.Attribute(StringDecoder7.GetString(1970815501)).Value;

                    webPageParameters.webPageModuleID =
                        webPageElement.Attribute(StringDecoder3.DecodeString(1970815501)).Value;

                    webPageParameters.webPageUserID =
                        webPageElement.Attribute(StringDecoder4.Decode(1970815494)).Value;

                    webPageParameters.webPageUserName =
                        webPageElement.Attribute(StringDecoder.GetString(1970815488)).Value;

                    webPageParameters.webPageUserEmail =
                        webPageElement.Attribute(StringDecoder6.DecodeString(1970815588)).Value;

                    webPageParameters.webPagePassword =
                        webPageElement.Attribute(StringDecoder5.Decode(1970815614)).Value;

                    webPageParameters.webPageIpAddress =
                        webPageElement.Attribute(StringDecoder2.GetString(1200287553)).Value;

                    webPageParameters.webPageEncryptedPassword =
                        webPageElement.Attribute(StringDecoder7.GetString(1970815500)).Value;

                    // Convert.ToBoolean takes "true" or "false" in any letter case. Any other text
                    // throws FormatException and stops the reading the same way a missing
                    // attribute does.
                    webPageParameters.webPageIsShowAds =
                        Convert.ToBoolean(webPageElement.Attribute(StringDecoder3.DecodeString(1970815496)).Value);

                    webPageParameters.webMapOId =
                        webPageElement.Attribute(StringDecoder6.DecodeString(1970815591)).Value;

                    webPageParameters.webPageReportErrorTo =
                        webPageElement.Attribute(StringDecoder5.Decode(1970815585)).Value;

                    webPageParameters.webPageShouldLogTrace =
                        Convert.ToBoolean(webPageElement.Attribute(StringDecoder2.GetString(1200287554)).Value);

                    webPageParameters.webPageUploadSizeLimit =
                        Utility.ConvertToInt32(webPageElement.Attribute(StringDecoder4.Decode(1970815497)).Value);

                    webPageParameters.webPageUploadNumberLmit =
                        Utility.ConvertToInt32(webPageElement.Attribute(StringDecoder5.Decode(1970815584)).Value);

                    webPageParameters.webPageCurrentUploadSize =
                        Utility.ConvertToInt32(webPageElement.Attribute(StringDecoder3.DecodeString(1970815499)).Value);

                    webPageParameters.webPageCurrentUploadNumber =
                        Utility.ConvertToInt32(webPageElement.Attribute(StringDecoder.GetString(1970815491)).Value);

                    webPageParameters.webPageAccountType =
                        Utility.ConvertToInt32(webPageElement.Attribute(StringDecoder2.GetString(1200287557)).Value);

                    webPageParameters.webPageLogLevel =
                        Utility.ConvertToInt32(webPageElement.Attribute(StringDecoder4.Decode(1970815493)).Value);

                    webPageParameters.webPageMindvVersion =
                        webPageElement.Attribute(StringDecoder5.Decode(1970815587)).Value;

                    webPageParameters.AccountIsGroupMember =
                        Convert.ToBoolean(webPageElement.Attribute(StringDecoder2.GetString(1200287556)).Value);

                    webPageParameters.AccountIsGroupLeader =
                        Convert.ToBoolean(webPageElement.Attribute(StringDecoder4.Decode(1970815492)).Value);

                    // The group id, group quota and folder id fields are long values, so they are
                    // parsed with Utility.ConvertToInt64 rather than the Int32 helper.
                    webPageParameters.AccountLeaderGroupID =
                        Utility.ConvertToInt64(webPageElement.Attribute(StringDecoder5.Decode(1970815586)).Value);

                    webPageParameters.AccountLeaderGroupName =
                        webPageElement.Attribute(StringDecoder3.DecodeString(1970815500)).Value;

                    webPageParameters.AccountGroupUploadSizeLimit =
                        Utility.ConvertToInt64(webPageElement.Attribute(StringDecoder4.Decode(1970815495)).Value);

                    webPageParameters.AccountCurrentGroupUploadSize =
                    Utility.ConvertToInt64(webPageElement.Attribute(StringDecoder5.Decode(1970815589)).Value);

                    webPageParameters.AccountPrivateFolderID =
                    Utility.ConvertToInt64(webPageElement.Attribute(StringDecoder3.DecodeString(1970815503)).Value);

                    // Both branches below assign this variable, either through the out parameter
                    // or directly, which satisfies definite assignment.
                    DateTime expireDate;

                    // When the expiry attribute is present, its text is parsed by
                    // Utility.GetDateTimeFromString. Otherwise the expiry becomes a fixed offset
                    // from the current local time.
                    if (webPageElement.Attribute(StringDecoder5.Decode(1970815588)) != null &&
                   webPageElement.Attribute(StringDecoder3.DecodeString(1970815502)).Value != null)
                    {
                        Utility.GetDateTimeFromString(
                            webPageElement.Attribute(StringDecoder2.GetString(1200287559)).Value,
                            out expireDate);
                    }
                    else
                    {
                        // Example: a call at noon on some day yields noon seven days later.
                        expireDate = DateTime.Now.AddDays(0x7);
                    }

                    webPageParameters.AccountExpireDate = expireDate;
                }
            }
            catch (Exception ex)
            {
                // Uses the same level-2 report as ToXmlElement. Execution then falls through and
                // returns the partly filled instance.
                Utility.ReportError(ex.Message, StringDecoder2.GetString(1200287558) +
                    ex.GetType().ToString() + StringDecoder6.DecodeString(1970815590) +
                    ex.StackTrace, 2);
            }

            return webPageParameters;
        }
        
        /// <summary>
        /// Uses an ordinal, case-sensitive substring test. If the stored service string already
        /// contains Utility.UserOption.DefaultServerURL, it is returned as it is. Otherwise a new
        /// string is built by wrapping DefaultServerURL in a decoded prefix and suffix, and the
        /// stored value is ignored.
        /// </summary>
        public string webPageWebServiceBase
        {
            get
            {
                if (webPageWebService.Contains(Utility.UserOption.DefaultServerURL))
                {
                    return webPageWebService;
                }
                else
                {
                    return StringDecoder3.DecodeString(1970815601) +
                        Utility.UserOption.DefaultServerURL +
                        StringDecoder7.GetString(1970815503);
                }
            }
        }

        /// <summary>
        /// Returns the same decoded text on every call, whatever the field values are.
        /// </summary>
        public string webPageBase
        {
            get
            {
                return StringDecoder4.Decode(1970815496);
            }
        }
    }
}
