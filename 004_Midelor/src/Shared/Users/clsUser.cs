/*
 * Holds one user's profile and moves it to and from XML text. The profile covers identity, contact
 * and proxy details, energy and pricing settings, product market and recent files. A user is built
 * empty, copied from another user, or read from a user XmlNode whose child elements fill in the
 * contact, proxy and recent-file parts; ToXML writes the same attributes and children back out.
 * Most setters raise a private modified flag, and Modified combines it with the contact's own flag
 * so callers can tell whether the profile has changed. The country switches, display text and
 * registration calls all read the contact details, so each constructor assigns contactInfo.
 */
using System;
using System.Xml;
using System.Web;
using System.Text;
using System.ComponentModel;
using Midelor.Shared.Users.Registration;

namespace Midelor.Shared.Users
{
    [Serializable]
    public class clsUser : ICloneable
    {
        bool isRegistered;
        string userID;
        Contact contactInfo;
        ProxyInfo proxyInfo;
        bool isUserBanned;
        double energyUsage;
        /// <summary>
        /// Starts as an empty string while customerNum starts null; HtmlEncode writes both as an
        /// empty attribute value.
        /// </summary>
        string multiplierTable = "";
        string customerNum;
        bool defaultUser;
        bool currentUser;
        ProductMarkets productMarket;
        RecentFileCollection recentFiles;
        /// <summary>
        /// Set by most property setters, but never by CurrentUser or RecentFiles. It is never
        /// copied, so a clone starts with it false.
        /// </summary>
        bool modified = false;

        public string UserID
        {
            get { return userID; }
            set { userID = value; modified = true; }
        }

        /// <summary>
        /// Contact details of the user.
        /// </summary>
        public Contact ContactInfo
        {
            get { return contactInfo; }
            set { contactInfo = value; modified = true; }
        }

        public ProxyInfo ProxyInfo
        {
            get { return proxyInfo; }
            set { proxyInfo = value; modified = true; }
        }

        /// <summary>
        /// Determine if the current user is banned.
        /// </summary>
        public bool IsUserBanned
        {
            get { return isUserBanned; }
            set { isUserBanned = value; modified = true; }
        }

        /// <summary>
        /// Energy usage rate.
        /// </summary>
        public double EnergyUsage
        {
            get { return energyUsage; }
            set { energyUsage = value; modified = true; }
        }

        /// <summary>
        /// The multiplier table.
        /// </summary>
        public string MultiplierTable
        {
            get { return multiplierTable; }
            set { multiplierTable = value; modified = true; }
        }

        /// <summary>
        /// The customer number.
        /// </summary>
        public string CustomerNum
        {
            get { return customerNum; }
            set { customerNum = value; modified = true; }
        }

        public bool DefaultUser
        {
            get { return defaultUser; }
            set { defaultUser = value; modified = true; }
        }

        public bool CurrentUser
        {
            get { return currentUser; }
            set { currentUser = value; }
        }

        public ProductMarkets ProductMarket
        {
            get { return productMarket; }
            set { productMarket = value; modified = true; }
        }

        public RecentFileCollection RecentFiles
        {
            get { return recentFiles; }
            set { recentFiles = value; }
        }

        /// <summary>
        /// Hidden from XML serialization and property grids because it is derived from
        /// ProductMarket.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public string ProductMarketName
        {
            get
            {
                string name = "";

                // Looks up the enum field whose name matches the current ProductMarket value and
                // reads its InvariantName attributes. If that member has no such attribute, the
                // empty default is returned.
                InvariantNameAttribute[] names = (InvariantNameAttribute[])Attribute.GetCustomAttributes(typeof(ProductMarkets).GetField(productMarket.ToString()), typeof(InvariantNameAttribute));
                if (names.GetLength(0) > 0)
                {
                    name = names[0].InvariantName;
                }

                return name;
            }
        }

        public bool Modified
        {
            // True after any flagged setter runs, or when the contact reports its own change, even
            // if no setter here was touched.
            get { return (modified || contactInfo.Modified); }
        }

        public bool ShowListPrices
        {
            get
            {
                bool status = false;

                // Compares after ToUpper, so a country code of "us" or "Us" also turns list prices
                // on.
                if (contactInfo.Country.CountryCode.ToUpper().Equals("US")) status = true;

                return status;
            }
        }

        public bool ShowDriveCost
        {
            get
            {
                bool status = false;

                // Drive cost is shown only for the three North American codes: US, MX and CA.
                if ((contactInfo.Country.CountryCode.ToUpper().Equals("US")) ||
                    (contactInfo.Country.CountryCode.ToUpper().Equals("MX")) ||
                    (contactInfo.Country.CountryCode.ToUpper().Equals("CA"))) status = true;

                return status;
            }
        }

        public bool ShowDetailedTension
        {
            get
            {
                bool status = false;

                // Uses the same three-country rule as ShowDriveCost.
                if ((contactInfo.Country.CountryCode.ToUpper().Equals("US")) ||
                    (contactInfo.Country.CountryCode.ToUpper().Equals("MX")) ||
                    (contactInfo.Country.CountryCode.ToUpper().Equals("CA"))) status = true;

                return status;
            }
        }

        #region Constructors

        public clsUser()
        {
            contactInfo = new Contact();
            proxyInfo = new ProxyInfo();
            recentFiles = new RecentFileCollection();
        }

        /// <summary>
        /// Copies value fields directly and clones the contact, proxy and recent files, so later
        /// edits to the clone do not reach the source. Strings are shared, which is harmless
        /// because they are immutable. proxyInfo stays null when the source has none.
        /// </summary>
        public clsUser(clsUser user)
        {
            userID = user.userID;
            energyUsage = user.energyUsage;
            multiplierTable = user.multiplierTable;
            customerNum = user.customerNum;
            productMarket = user.productMarket;
            defaultUser = user.defaultUser;
            currentUser = user.currentUser;
            contactInfo = user.contactInfo.Clone();
            isRegistered = user.isRegistered;
            isUserBanned = user.isUserBanned;
            proxyInfo = Util.IsNotNull(user.proxyInfo) ? user.proxyInfo.Clone() : null;
            recentFiles = user.recentFiles.Clone();
        }

        /// <summary>
        /// Construct from an XML element
        /// </summary>
        internal clsUser(XmlNode node)
        {
            // Userid must be present, because GetNamedItem returns null for a missing attribute.
            // Most other attributes fall back to defaults; CurrentUser simply stays false when
            // absent.
            userID = node.Attributes.GetNamedItem("Userid").Value;
            // Parsed with the current culture. ToXML also formats EnergyUsage with the current
            // culture, so a round trip expects the same culture on both ends.
            energyUsage = Double.Parse(XmlHelper.GetStringAttribute(node, "EnergyUsage", "0"));
            multiplierTable = XmlHelper.GetStringAttribute(node, "MultiplierTable", "");
            customerNum = XmlHelper.GetStringAttribute(node, "CustomerNum", "");
            XmlNode pm = node.Attributes.GetNamedItem("ProductMarket");
            // A missing or empty ProductMarket becomes NorthAmerica. Enum.Parse is case-sensitive
            // and throws on a name the enum does not define.
            if (Util.IsNotNull(pm) && pm.Value.Length > 0)
                productMarket = (ProductMarkets)Enum.Parse(typeof(ProductMarkets), pm.Value);
            else productMarket = ProductMarkets.NorthAmerica;
            defaultUser = bool.Parse(XmlHelper.GetStringAttribute(node, "DefaultUser", "false"));
            if (Util.IsNotNull(node.Attributes.GetNamedItem("CurrentUser")))
                currentUser = bool.Parse(node.Attributes.GetNamedItem("CurrentUser").Value);

            // Child names are matched exactly and in lowercase. If a child appears twice, the
            // later one replaces the earlier one. proxyInfo stays null when no proxyinfo child
            // exists.
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Name == "contact") contactInfo = new Contact(childNode);
                if (childNode.Name == "proxyinfo") proxyInfo = new ProxyInfo(childNode);
                if (childNode.Name == "recentfilecollection") recentFiles = new RecentFileCollection(childNode);
            }

            // be safe
            if (contactInfo == null)
                contactInfo = new Contact(node);
            // Without this default, ToXML and the copy constructor would dereference a null
            // recent-file collection.
            if (recentFiles == null)
                recentFiles = new RecentFileCollection();
        }
        #endregion

        public override string ToString()
        {
            // Builds the user ID, then " (default)" for the default user, then the localized
            // current-user label in parentheses.
            return UserID + (DefaultUser ? " (default)" : "") + (CurrentUser ? " (" +
                SharedResources.About_labelCurrentUser + ")" : "");
        }

        /// <summary>
        /// Writes only Userid and the contact. If read back through the XmlNode constructor, energy
        /// usage becomes 0, the market becomes NorthAmerica and DefaultUser becomes false.
        /// </summary>
        public string UserToXML()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<user");
            sb.AppendFormat(" Userid=\"{0}\"", HtmlEncode(UserID));

            sb.AppendFormat(">\n{0}\n", contactInfo.ToXML());

            sb.Append("</user>");
            return sb.ToString();
        }

        /// <summary>
        /// Writes every persisted attribute that the XmlNode constructor reads, then the contact,
        /// the proxy (only when present) and the recent files as children.
        /// </summary>
        internal string ToXML()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<user");
            sb.AppendFormat(" Userid=\"{0}\"", HtmlEncode(UserID));
            sb.AppendFormat(" EnergyUsage=\"{0}\"", EnergyUsage);
            sb.AppendFormat(" MultiplierTable=\"{0}\"", HtmlEncode(MultiplierTable));
            sb.AppendFormat(" CustomerNum=\"{0}\"", HtmlEncode(CustomerNum));
            sb.AppendFormat(" DefaultUser=\"{0}\"", DefaultUser);
            sb.AppendFormat(" CurrentUser=\"{0}\"", CurrentUser);
            sb.AppendFormat(" ProductMarket=\"{0}\"", ProductMarket);

            sb.AppendFormat(">\n{0}\n", contactInfo.ToXML());

            // Guarded because the XmlNode constructor can leave proxyInfo null.
            if (Util.IsNotNull(proxyInfo)) sb.AppendFormat(">\n{0}\n", proxyInfo.ToXML());

            sb.AppendFormat(">\n{0}\n", recentFiles.ToXML());

            sb.Append("</user>");
            return sb.ToString();
        }

        private string HtmlEncode(string val)
        {
            if (Util.IsNull(val)) val = "";
            // Ampersands are replaced first; otherwise the "&" inside entities added later would
            // be escaped again. For example, "<" would become "&amp;lt;" instead of "&lt;".
            return val.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("'", "&apos;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        public bool IsRegistered(string programNamePrefix, double programVersion, System.Net.IWebProxy Proxy)
        {
            // The lookup is keyed on the contact's registration email, and the result is stored in
            // isRegistered, which the copy constructor carries over.
            isRegistered = RegistrationTools.IsRegistered(contactInfo.RegistrationEmailAddress, programNamePrefix, programVersion, Proxy);
            return isRegistered;
        }

        public bool Register(string programNamePrefix, double programVersion, System.Net.IWebProxy Proxy)
        {
            // Sends the contact fields in a fixed order, using the state's local name and the
            // country's English name.
            return RegistrationTools.Register(programNamePrefix, programVersion, contactInfo.RegistrationEmailAddress, contactInfo.FirstName, contactInfo.LastName, contactInfo.Company,
                contactInfo.Address1, contactInfo.Address2, contactInfo.City, contactInfo.State.LocalName, contactInfo.ZipCode, contactInfo.Country.EnglishName, contactInfo.PhoneNum, Proxy);
        }

        #region ICloneable Members

        /// <summary>
        /// Both clone routes use the copy constructor, so they give the same copy depth.
        /// </summary>
        object ICloneable.Clone()
        {
            return new clsUser(this);
        }

        public clsUser Clone()
        {
            return new clsUser(this);
        }

        #endregion ICloneable Members

        /// <summary>
        /// Same text as ToString. It is marked for list display and kept out of serialization and
        /// property grids.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        [ObjectDisplayName]
        public string ListDisplayName
        {
            get { return ToString(); }
        }
    }
}
