/*
 * Holds a user's internet and proxy choice, saves it as a proxyinfo XML element, and turns it into
 * an IWebProxy while probing connectivity. ToXML and the XmlNode constructor form a write/read
 * pair. ToWebProxy clears and then refills the four result flags and the error message, so those
 * properties reflect only the latest call. Probe writes into the same message field, and
 * TestInternetConnection reuses the whole run. The copy constructor and Clone carry the settings
 * but not the test results.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Midelor.Shared
{
    /// <summary>
    /// Internet and proxy settings of a user (stored in the users file and in DisplaySettings),
    /// and the results of the last connection test made by ToWebProxy.
    /// </summary>
    [Serializable]
    public class ProxyInfo
    {
        /// <summary>
        /// Milliseconds each connection probe may take before it counts as failed.
        /// </summary>
        private const int ProbeTimeout = 5000;

        /// <summary>
        /// useInternet starts true, so a new object allows internet access. The strings start as ""
        /// rather than null.
        /// </summary>
        private bool useProxy;
        private bool useInternet = true;
        private bool rememberProxy;
        private string proxyHost = "";
        private int proxyPort;
        private string proxyDomain = "";
        private string proxyUser = "";
        private string proxyPassword = "";

        /// <summary>
        /// These are only written by ToWebProxy and Probe, and they stay false until the first
        /// test.
        /// </summary>
        private bool internetWorks;
        private bool dnsWorks;
        private bool webServiceWorks;
        private bool webDownloadWorks;
        private string connectivityErrorMsg = "";

        #region constructors
        public ProxyInfo()
        {
        }

        public ProxyInfo(bool useProxy)
        {
            this.useProxy = useProxy;
        }

        /// <summary>
        /// Copies only the eight settings, so the copy's test flags start false and its message
        /// starts empty.
        /// </summary>
        public ProxyInfo(ProxyInfo proxyInfo)
        {
            useProxy = proxyInfo.useProxy;
            useInternet = proxyInfo.useInternet;
            rememberProxy = proxyInfo.rememberProxy;
            proxyHost = proxyInfo.proxyHost;
            proxyPort = proxyInfo.proxyPort;
            proxyDomain = proxyInfo.proxyDomain;
            proxyUser = proxyInfo.proxyUser;
            proxyPassword = proxyInfo.proxyPassword;
        }

        public ProxyInfo(bool useProxy, bool useInternet, string host, int port, string domain, string user, string password, bool rememberProxy)
        {
            this.useProxy = useProxy;
            this.useInternet = useInternet;
            proxyHost = host;
            proxyPort = port;
            proxyDomain = domain;
            proxyUser = user;
            proxyPassword = password;
            this.rememberProxy = rememberProxy;
        }

        /// <summary>
        /// Reads the &lt;proxyinfo/&gt; element written by ToXML; a missing attribute keeps its default.
        /// </summary>
        public ProxyInfo(XmlNode proxyinfoNode)
        {
            // bool.Parse reads back the "True"/"False" that ToXML writes, in any letter case. Any
            // other text throws FormatException, as does a non-integer ProxyPort below.
            useProxy = bool.Parse(XmlHelper.GetStringAttribute(proxyinfoNode, "UseProxy", "false"));
            useInternet = bool.Parse(XmlHelper.GetStringAttribute(proxyinfoNode, "UseInternet", "true"));
            rememberProxy = bool.Parse(XmlHelper.GetStringAttribute(proxyinfoNode, "RememberProxy", "false"));
            proxyHost = XmlHelper.GetStringAttribute(proxyinfoNode, "ProxyHost", "");
            proxyPort = int.Parse(XmlHelper.GetStringAttribute(proxyinfoNode, "ProxyPort", "0"));
            proxyDomain = XmlHelper.GetStringAttribute(proxyinfoNode, "ProxyDomain", "");
            proxyUser = XmlHelper.GetStringAttribute(proxyinfoNode, "ProxyUser", "");
            // If the element was written with RememberProxy false, these three attributes are
            // absent and come back empty.
            proxyPassword = XmlHelper.GetStringAttribute(proxyinfoNode, "ProxyPassword", "");
        }
        #endregion

        #region settings
        public bool UseProxy { get { return useProxy; } set { useProxy = value; } }
        public bool UseInternet { get { return useInternet; } set { useInternet = value; } }
        public bool RememberProxy { get { return rememberProxy; } set { rememberProxy = value; } }
        public string ProxyHost { get { return proxyHost; } set { proxyHost = value; } }
        public int ProxyPort { get { return proxyPort; } set { proxyPort = value; } }
        public string ProxyDomain { get { return proxyDomain; } set { proxyDomain = value; } }
        public string ProxyUser { get { return proxyUser; } set { proxyUser = value; } }
        public string ProxyPassword { get { return proxyPassword; } set { proxyPassword = value; } }
        #endregion

        #region results of the last ToWebProxy
        public bool InternetWorks { get { return internetWorks; } }
        public bool DNSWorks { get { return dnsWorks; } }
        public bool WebServiceWorks { get { return webServiceWorks; } }
        public bool WebDownloadWorks { get { return webDownloadWorks; } }
        public string ConnectivityErrorMsg { get { return connectivityErrorMsg; } }
        #endregion

        /// <summary>
        /// Address of the registration web service, which the connection test tries.
        /// </summary>
        public static string MidelorRegistrationAddress
        {
            get { return Properties.Settings.Default.Midelor_Shared_wsregistration_WSRegistration; }
        }

        /// <summary>
        /// True when a manual proxy is chosen and names a host.
        /// </summary>
        public bool ProxyIsSet()
        {
            // For example, useProxy true with host "" gives false here.
            return useProxy && !string.IsNullOrEmpty(proxyHost);
        }

        public ProxyInfo Clone()
        {
            return new ProxyInfo(this);
        }

        /// <summary>
        /// The settings as a &lt;proxyinfo/&gt; element; the credentials only when they are to be
        /// remembered.
        /// </summary>
        public string ToXML()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<proxyinfo");
            // A bool formats as "True" or "False", which the XmlNode constructor parses back.
            sb.AppendFormat(" UseProxy=\"{0}\"", useProxy);
            sb.AppendFormat(" UseInternet=\"{0}\"", useInternet);
            sb.AppendFormat(" RememberProxy=\"{0}\"", rememberProxy);
            sb.AppendFormat(" ProxyHost=\"{0}\"", XmlHelper.EncodeForXml(proxyHost));
            sb.AppendFormat(" ProxyPort=\"{0}\"", proxyPort);
            // Credentials are written only when they are to be remembered. Reading such an element
            // back yields an empty domain, user and password.
            if (rememberProxy)
            {
                sb.AppendFormat(" ProxyDomain=\"{0}\"", XmlHelper.EncodeForXml(proxyDomain));
                sb.AppendFormat(" ProxyUser=\"{0}\"", XmlHelper.EncodeForXml(proxyUser));
                sb.AppendFormat(" ProxyPassword=\"{0}\"", XmlHelper.EncodeForXml(proxyPassword));
            }
            sb.Append("/>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the proxy for web requests and tests the connection through it: network up,
        /// the registration host resolves, the service answers, its description downloads. The
        /// four result flags hold the outcome. Null when the user works without internet.
        /// </summary>
        public IWebProxy ToWebProxy()
        {
            // Resetting first means an early return or a thrown exception leaves no success flag
            // standing from an earlier call.
            internetWorks = dnsWorks = webServiceWorks = webDownloadWorks = false;
            connectivityErrorMsg = "";
            if (!useInternet)
                return null;

            IWebProxy proxy;
            if (useProxy)
            {
                WebProxy webProxy = new WebProxy(proxyHost, proxyPort);
                // With a user name, the name, password and domain go as an explicit
                // NetworkCredential. Without one, the proxy authenticates as the logged-on Windows
                // user.
                if (!string.IsNullOrEmpty(proxyUser))
                    webProxy.Credentials = new NetworkCredential(proxyUser, proxyPassword, proxyDomain);
                else
                    webProxy.UseDefaultCredentials = true;
                proxy = webProxy;
            }
            else
                proxy = WebRequest.DefaultWebProxy;

            try
            {
                // This only says some network interface is up, not that the internet is reachable.
                internetWorks = NetworkInterface.GetIsNetworkAvailable();
                Uri service = new Uri(MidelorRegistrationAddress);
                // If the host is an IP literal or otherwise not a DNS name, this check counts as
                // passed. Otherwise at least one address must resolve. A failed lookup throws,
                // which skips both probes and leaves them false.
                dnsWorks = service.HostNameType != UriHostNameType.Dns || Dns.GetHostAddresses(service.Host).Length > 0;
                // Probe catches its own errors, so a failed service probe still lets the WSDL
                // probe run.
                webServiceWorks = Probe(service, proxy);
                // For example, an address ending in WSRegistration.asmx becomes
                // ...WSRegistration.asmx?WSDL.
                webDownloadWorks = Probe(new Uri(service.AbsoluteUri + "?WSDL"), proxy);
            }
            catch (Exception ex)
            {
                // Only failures outside Probe land here, such as an unparsable address or a DNS
                // error. Flags set before the throw keep their values.
                connectivityErrorMsg = ex.Message;
            }
            // The proxy is returned even when every test failed; callers must read the flags to
            // know the outcome.
            return proxy;
        }

        /// <summary>
        /// Runs the connection test; true when the network, DNS and the registration service work.
        /// </summary>
        public bool TestInternetConnection()
        {
            ToWebProxy();
            // The WSDL download is not required for this result.
            return internetWorks && dnsWorks && webServiceWorks;
        }

        private bool Probe(Uri address, IWebProxy proxy)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address);
                request.Proxy = proxy;
                // Each probe waits at most 5000 ms, so both probes together can take about ten
                // seconds plus the DNS lookup.
                request.Timeout = ProbeTimeout;
                // HTTP error statuses make GetResponse throw a WebException and end in the catch.
                // Any other non-200 status returns false without a message.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    return response.StatusCode == HttpStatusCode.OK;
            }
            catch (Exception ex)
            {
                // This overwrites any earlier message, so after ToWebProxy the message reports the
                // last failure.
                connectivityErrorMsg = ex.Message;
                return false;
            }
        }
    }
}
