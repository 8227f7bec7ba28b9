using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Midelor.Shared.wsregistration;

namespace Midelor.Shared.Update
{
    /// <summary>
    /// Update, licence and registration checks through the registration web service
    /// (WSRegistration at ProxyInfo.MidelorRegistrationAddress). The service answers with small
    /// XML fragments: CurrentVersion gives major/minor/build/revision (and required),
    /// GetUpdateDescription gives update_description (URL of the change log) and update_url (URL
    /// of the installer), the site code calls give siteCode/installCode ("0" when refused).
    /// </summary>
    public class Updater
    {
        public delegate void UpdaterScreenDisplayedHandler(object sender, EventArgs e);
        public delegate void UpdaterScreenClosedHandler(object sender, EventArgs e);

        public event UpdaterScreenDisplayedHandler UpdateScreenDisplayed;
        public event UpdaterScreenClosedHandler UpdateScreenClosed;

        private bool requiredUpdate;

        /// <summary>
        /// True when the last version check found a newer version marked as required.
        /// </summary>
        public bool RequiredUpdate
        {
            get { return requiredUpdate; }
        }

        public static Version GetAppVersion()
        {
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return assembly.GetName().Version;
        }

        private static WSRegistration CreateService(IWebProxy proxy)
        {
            WSRegistration ws = new WSRegistration();
            ws.Url = ProxyInfo.MidelorRegistrationAddress;
            if (proxy != null)
            {
                ws.Proxy = proxy;
                ws.Credentials = proxy.Credentials;
            }
            return ws;
        }

        /// <summary>
        /// True when the service offers a version newer than v.
        /// </summary>
        public bool PerformUpdateAvailabilityCheck(string prog, Version v, IWebProxy proxy)
        {
            try
            {
                string answer = CreateService(proxy).CurrentVersion(prog);
                Version current = new Version(Util.GetXmlElementByNameFromString(answer, "major") + "." +
                    Util.GetXmlElementByNameFromString(answer, "minor") + "." +
                    (Util.GetXmlElementByNameFromString(answer, "build") ?? "0") + "." +
                    (Util.GetXmlElementByNameFromString(answer, "revision") ?? "0"));
                bool newer = current > v;
                requiredUpdate = newer && Util.GetXmlElementByNameFromString(answer, "required") == "true";
                return newer;
            }
            catch (Exception ex)
            {
                Logging.Log("Update check failed: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Offers a newer version to the user: Update when accepted, Quit when a required update
        /// is declined, Continue otherwise.
        /// </summary>
        public UpdateAction PerformUpdateConfirmation(string prog, IWebProxy proxy)
        {
            if (!PerformUpdateAvailabilityCheck(prog, GetAppVersion(), proxy))
                return UpdateAction.Continue;
            if (UpdateScreenDisplayed != null)
                UpdateScreenDisplayed(this, EventArgs.Empty);
            DialogResult answer = MessageBox.Show(SharedResources.InstallThisUpdateNow,
                requiredUpdate ? SharedResources.RequiredProgramUpdate : SharedResources.NormalProgramUpdate,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (UpdateScreenClosed != null)
                UpdateScreenClosed(this, EventArgs.Empty);
            if (answer == DialogResult.Yes)
                return UpdateAction.Update;
            return requiredUpdate ? UpdateAction.Quit : UpdateAction.Continue;
        }

        /// <summary>
        /// Downloads the installer named by the service and starts it.
        /// </summary>
        public void PerformUpdateExecute(string prog, IWebProxy proxy)
        {
            string url = Util.GetXmlElementByNameFromString(CreateService(proxy).GetUpdateDescription(prog), "update_url");
            if (string.IsNullOrEmpty(url))
                return;
            string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(url).LocalPath));
            using (WebClient wc = new WebClient())
            {
                wc.Proxy = proxy;
                wc.DownloadFile(url, file);
            }
            Process.Start(file);
        }

        public UpdateInfo DoTheFIUpdate(string prog, string email, string userXml, string installCode, Version v, IWebProxy proxy)
        {
            return DoTheFIUpdate(prog, email, userXml, installCode, "", v, proxy);
        }

        /// <summary>
        /// Sends the user and install code to the service and takes back its site and install
        /// codes, then offers a newer version if there is one.
        /// </summary>
        public UpdateInfo DoTheFIUpdate(string prog, string email, string userXml, string installCode, string productMarket, Version v, IWebProxy proxy)
        {
            UpdateInfo info = new UpdateInfo();
            string answer = CreateService(proxy).GenerateFISiteCode(prog, email, userXml, installCode, productMarket, v.ToString());
            info.SiteCode = Util.GetXmlElementByNameFromString(answer, "siteCode");
            info.InstallCode = Util.GetXmlElementByNameFromString(answer, "installCode");
            info.NewVersionAvailable = PerformUpdateAvailabilityCheck(prog, v, proxy);
            if (info.NewVersionAvailable)
            {
                info.Action = PerformUpdateConfirmation(prog, proxy);
                if (info.Action == UpdateAction.Update)
                    PerformUpdateExecute(prog, proxy);
            }
            return info;
        }

        /// <summary>
        /// True when the service has the user's agreement to the current licence.
        /// </summary>
        public bool PerformLicenseAgreementCheck(string prog, string email, IWebProxy proxy)
        {
            try
            {
                return CreateService(proxy).CheckLicenseAgreementStatus(prog, email) == "true";
            }
            catch (Exception ex)
            {
                Logging.Log("Licence check failed: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Shows the current licence; true when the user accepts it.
        /// </summary>
        public bool PerformUserLicenseConfirmation(string prog, string email, IWebProxy proxy)
        {
            byte[] licence = Encoding.Default.GetBytes(GetLicenseRaw(prog, proxy) ?? "");
            using (UpdateConfirmationForm dlg = new UpdateConfirmationForm(SharedResources.LicenseAgreement,
                SharedResources.LicenseAgreement, MessageBoxButtons.OKCancel, licence))
            {
                return dlg.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// The current licence text (RTF).
        /// </summary>
        public string GetLicenseRaw(string prog, IWebProxy proxy)
        {
            return CreateService(proxy).GetCurrentLicense(prog);
        }

        /// <summary>
        /// The change log (RTF) from the address the service gives as update_description.
        /// </summary>
        public string GetUpdateDetailRaw(string prog, IWebProxy proxy)
        {
            string url = Util.GetXmlElementByNameFromString(CreateService(proxy).GetUpdateDescription(prog), "update_description");
            using (WebClient wc = new WebClient())
            {
                wc.Proxy = proxy;
                return wc.DownloadString(url);
            }
        }

        /// <summary>
        /// The contact registered under the e-mail address, as contact XML; "" when there is none or
        /// the service can't be reached.
        /// </summary>
        public string GetContactInformationXML(string email, IWebProxy proxy)
        {
            try
            {
                return CreateService(proxy).CheckContactInformationXML(email);
            }
            catch (Exception ex)
            {
                Logging.Log("Contact lookup failed: " + ex.Message);
                return "";
            }
        }
    }
}
