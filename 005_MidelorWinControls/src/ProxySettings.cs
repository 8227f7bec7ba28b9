/*
 * Edits the connection settings held in a ProxyInfo object through a Windows Forms dialog: whether
 * there is internet, whether a manual proxy is used, and the proxy host, port, domain, user and
 * password. The caller passes the object to ShowProxySettingsDialog or ShowProxySettings, the Load
 * handler copies its values into the controls, and OK writes them back. The proxy checkbox writes
 * UseProxy to the object as soon as it changes, so Cancel and any close other than OK restore
 * UseProxy and RememberProxy from snapshots taken at load. SetEnabled keeps OK disabled while a
 * manual proxy is chosen and internet is available, and a fully successful connection test enables
 * it.
 */
using System;
using System.Web;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Drawing;
using System.Net;

using Midelor.Shared.wsregistration;
using Midelor.Shared;

namespace Midelor.WinControls
{
    public class ProxySettings : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        private GroupBox grpProxyServer;
        private TextBox txtProxyPort;
        private Label lblProxyPort;
        private TextBox txtProxyAddress;
        private Label lblProxyAddress;
        private CheckBox chkUseProxy;
        private GroupBox grpProxyCredentials;
        private TextBox txtProxyPassword;
        private Label lblProxyPassword;
        private TextBox txtProxyUser;
        private Label lblProxyUser;
        private Button cmdOK;
        private Button cmdCancel;
        private CheckBox chkRememberProxy;
        private CheckBox chkNoInternet;
        /// <summary>
        /// The settings object being edited; Load reads it, so it must be assigned before the form
        /// is shown.
        /// </summary>
        private ProxyInfo pInfo;
        /// <summary>
        /// Snapshots of UseProxy and RememberProxy taken at load, written back on Cancel or on any
        /// close other than OK.
        /// </summary>
        bool tempUseProxy;
        bool tempRememberSettings;
        private TextBox txtProxyDomain;
        private Label lblProxyDomain;
        private Button btnTestProxy;
        private Panel pnlDownload;
        private Label lblDownload;
        private Panel pnlService;
        private Label lblService;
        private Panel pnlDNS;
        private Label lblDNS;
        private Panel pnlInternet;
        private Label lblInternet;
        /// <summary>
        /// Holds the test result icons under the keys "ok" and "error", set in InitializeComponent.
        /// </summary>
        private ImageList lstFlags;

        public ProxySettings()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The closing handler is attached here rather than in InitializeComponent, so the
            // restore on close is wired in code.
            this.FormClosing += new FormClosingEventHandler(this.ProxySettings_FormClosing);
            // Replaces the designer's fixed captions with localized resource strings.
            this.Text = SharedResources.Proxy_ConnectionSettings;
            this.grpProxyCredentials.Text = SharedResources.Proxy_ProxyCredentials;
            this.grpProxyServer.Text = SharedResources.Proxy_ProxyServer;
            this.lblProxyAddress.Text = SharedResources.Proxy_Address;
            this.lblProxyDomain.Text = SharedResources.FrmSiteCode_Domain;
            this.lblProxyPassword.Text = SharedResources.Proxy_Password ;
            this.lblProxyPort.Text = SharedResources.Proxy_Port;
            this.lblProxyUser.Text = SharedResources.FrmSiteCode_UserName;
            this.lblInternet.Text = SharedResources.FrmSiteCode_InternetWorks;
            this.lblDNS.Text = SharedResources.FrmSiteCode_DNSWorks;
            this.lblService.Text = SharedResources.FrmSiteCode_WebServiceWorks;
            this.lblDownload.Text = SharedResources.FrmSiteCode_DownloadWorks;
        }

        /// <summary>
        /// Modal; Load runs inside ShowDialog, after pInfo is set, and changes reach the object
        /// while the dialog is open.
        /// </summary>
        public DialogResult ShowProxySettingsDialog(ref ProxyInfo proxyInfo)
        {
            pInfo = proxyInfo;
            return ShowDialog();
        }

        /// <summary>
        /// Modeless; returns at once, and the object changes later when the user acts on the form.
        /// </summary>
        public void ShowProxySettings(ref ProxyInfo proxyInfo)
        {
            pInfo = proxyInfo;
            Show();
        }
        private void ProxySettings_Load(object sender, EventArgs e)
        {
            chkUseProxy.Checked = pInfo.UseProxy;
            // Calls TestInternetConnection during load, so opening the form waits for that check;
            // a failed check ticks "No Internet" even if UseInternet is true.
            chkNoInternet.Checked = !pInfo.TestInternetConnection() || !pInfo.UseInternet;
            txtProxyAddress.Text = pInfo.ProxyHost;
            // A port of zero or less is shown as an empty box.
            txtProxyPort.Text = pInfo.ProxyPort > 0 ? pInfo.ProxyPort.ToString() : "";
            tempRememberSettings = pInfo.RememberProxy;
            tempUseProxy = pInfo.UseProxy;
            txtProxyDomain.Text = pInfo.ProxyDomain;
            txtProxyUser.Text = pInfo.ProxyUser;
            txtProxyPassword.Text = pInfo.ProxyPassword;
            chkRememberProxy.Checked = pInfo.RememberProxy;
            // SetEnabled below recomputes these two groups, also taking the No Internet box into
            // account.
            grpProxyCredentials.Enabled=chkUseProxy.Checked;
            grpProxyServer.Enabled=chkUseProxy.Checked;
            SetEnabled();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Undoes the live UseProxy write done by the checkbox handler. The closing handler
            // also restores these values on this path.
            pInfo.UseProxy = tempUseProxy;
            pInfo.RememberProxy = tempRememberSettings;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ProxySettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than OK keeps the values the dialog opened with.
            if (DialogResult != DialogResult.OK)
            {
                pInfo.UseProxy = tempUseProxy;
                pInfo.RememberProxy = tempRememberSettings;
            }
        }

        /// <summary>
        /// With the proxy box unchecked, only UseProxy and UseInternet are written; host, port and
        /// credentials keep their old values.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (chkUseProxy.Checked)
            {
                int port;
                // On a parse failure TryParse leaves port at 0, so choosing OK in the warning
                // saves port 0, while Cancel returns to the port box without saving.
                if (!int.TryParse(txtProxyPort.Text,out port))
                {
                    string msg=string.Format(SharedResources.InvalidPortFormat,txtProxyPort.Text);
                    DialogResult dlg=MessageBox.Show(msg, SharedResources.InvalidPortTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (dlg==DialogResult.Cancel)
                    {
                        txtProxyPort.SelectAll();
                        txtProxyPort.Focus();
                        return;
                    }
                }
                pInfo.ProxyHost = txtProxyAddress.Text;
                pInfo.ProxyPort = port;
                pInfo.ProxyUser = txtProxyUser.Text;
                pInfo.ProxyDomain = txtProxyDomain.Text;
                pInfo.ProxyPassword = txtProxyPassword.Text;
                pInfo.RememberProxy = chkRememberProxy.Checked;
            }
            pInfo.UseProxy = chkUseProxy.Checked;
            pInfo.UseInternet = !chkNoInternet.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

 
        private void chkUseProxy_CheckedChanged(object sender, EventArgs e)
        {
            // Writes through to the settings object at once, which is why Cancel and FormClosing
            // must restore UseProxy.
            pInfo.UseProxy = chkUseProxy.Checked;
            SetEnabled();
        }

        private void checkBoxNoInternet_CheckedChanged(object sender, EventArgs e)
        {
            SetEnabled();
        }

        private void btnTestProxy_Click(object sender, EventArgs e)
        {
            if (Logging.IsLogging) Logging.Log("Proxy Settings - Test Connection - Start");
            int port = 0;
            // Without a manual proxy the port is not parsed and stays 0 for the test.
            if (chkUseProxy.Checked)
            {
                if (!int.TryParse(txtProxyPort.Text, out port))
                {
                    string msg = string.Format(SharedResources.InvalidPortFormat, txtProxyPort.Text);
                    DialogResult dlg = MessageBox.Show(msg, SharedResources.InvalidPortTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (dlg == DialogResult.Cancel)
                    {
                        txtProxyPort.SelectAll();
                        txtProxyPort.Focus();
                        return;
                    }
                }
            }
            Cursor = Cursors.WaitCursor;
            Logging.Log("Proxy Settings - Test Connection - Start ToWebProxy");
            // Builds a separate ProxyInfo from the current control values, so the test does not
            // change pInfo.
            ProxyInfo pProxy = new ProxyInfo(chkUseProxy.Checked, !chkNoInternet.Checked, txtProxyAddress.Text, port, txtProxyDomain.Text, txtProxyUser.Text, txtProxyPassword.Text, true);
            WSRegistration reg = new WSRegistration();
            System.Net.IWebProxy pInet=pProxy.ToWebProxy();
            // The four result flags are read only after ToWebProxy has run on the test object.
            Logging.Log("Proxy Settings - ToWebProxy results = Internet:" + pProxy.InternetWorks.ToString() + "; DNS:" + pProxy.DNSWorks.ToString() + "; WebService:" + pProxy.WebServiceWorks.ToString() + "; Download:" + pProxy.WebDownloadWorks.ToString());
            pnlInternet.BackgroundImage = pProxy.InternetWorks ? lstFlags.Images["ok"] : lstFlags.Images["error"];
            pnlDNS.BackgroundImage = pProxy.DNSWorks ? lstFlags.Images["ok"] : lstFlags.Images["error"];
            pnlService.BackgroundImage = pProxy.WebServiceWorks ? lstFlags.Images["ok"] : lstFlags.Images["error"];
            pnlDownload.BackgroundImage = pProxy.WebDownloadWorks? lstFlags.Images["ok"] : lstFlags.Images["error"];
            // The branches are checked from the most basic failure up: no internet, then DNS, then
            // service or download failure with or without a manual proxy, then full success. Each
            // combination of the four flags falls into one branch.
            if (!pProxy.InternetWorks)
            {
                btnTestProxy.Text = "Test Internet Settings\nInternet Connection Not Working";
                // Changing the checkbox raises its CheckedChanged handler, which already calls
                // SetEnabled; the explicit call repeats it.
                chkNoInternet.Checked = true;
                SetEnabled();
            }
            else if (pProxy.InternetWorks && !pProxy.DNSWorks)
            {
                btnTestProxy.Text = "Test Internet Settings\nInternet Present - DNS Resolution Failed";
                chkNoInternet.Checked = false;
                SetEnabled();

            }
            else if (pProxy.InternetWorks && pProxy.DNSWorks && chkUseProxy.Checked && (!pProxy.WebServiceWorks || !pProxy.WebDownloadWorks))
            {
                btnTestProxy.Text = "Test Internet Settings\nInternet Present - Bad Proxy Information";
                chkNoInternet.Checked = false;
                // Setting the box raises chkUseProxy_CheckedChanged, which also writes UseProxy =
                // true to pInfo.
                chkUseProxy.Checked = true;
                SetEnabled();
            }
            else if (pProxy.InternetWorks && pProxy.DNSWorks && !chkUseProxy.Checked && (!pProxy.WebServiceWorks || !pProxy.WebDownloadWorks))
            {
                btnTestProxy.Text = "Test Internet Settings\nInternet Present - Proxy Information Required";
                chkNoInternet.Checked = false;
                // Internet and DNS work but a service check failed without a manual proxy, so the
                // proxy fields are turned on for the user to fill in.
                chkUseProxy.Checked = true;
                SetEnabled();
            }
            else if (pProxy.InternetWorks && pProxy.DNSWorks && pProxy.WebServiceWorks && pProxy.WebDownloadWorks)
            {
                btnTestProxy.Text = "Test Internet Settings\nInternet Connections Work\n";
                // This is how OK becomes available with a manual proxy, since SetEnabled keeps it
                // off in that case. Any later SetEnabled call, such as toggling a checkbox, turns
                // it off again.
                cmdOK.Enabled = true;
            }
            
            
            
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Derives every enabled state from the two checkboxes. Example: No Internet unchecked and
        /// proxy checked enables the proxy groups and the test button and disables OK. With No
        /// Internet checked, OK is on and the proxy controls are off.
        /// </summary>
        private void SetEnabled()
        {

            chkUseProxy.Enabled = !chkNoInternet.Checked;
            btnTestProxy.Enabled = !chkNoInternet.Checked;
            grpProxyServer.Enabled = (chkUseProxy.Checked && !chkNoInternet.Checked);
            grpProxyCredentials.Enabled = (chkUseProxy.Checked && !chkNoInternet.Checked);
            // Reduces to NoInternet or not UseProxy.
            cmdOK.Enabled = chkNoInternet.Checked || (!chkNoInternet.Checked && !chkUseProxy.Checked);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProxySettings));
            this.grpProxyServer = new System.Windows.Forms.GroupBox();
            this.txtProxyPort = new System.Windows.Forms.TextBox();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.txtProxyAddress = new System.Windows.Forms.TextBox();
            this.lblProxyAddress = new System.Windows.Forms.Label();
            this.chkUseProxy = new System.Windows.Forms.CheckBox();
            this.grpProxyCredentials = new System.Windows.Forms.GroupBox();
            this.lblProxyDomain = new System.Windows.Forms.Label();
            this.txtProxyDomain = new System.Windows.Forms.TextBox();
            this.chkRememberProxy = new System.Windows.Forms.CheckBox();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            this.txtProxyUser = new System.Windows.Forms.TextBox();
            this.lblProxyUser = new System.Windows.Forms.Label();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.chkNoInternet = new System.Windows.Forms.CheckBox();
            this.btnTestProxy = new System.Windows.Forms.Button();
            this.pnlDownload = new System.Windows.Forms.Panel();
            this.lblDownload = new System.Windows.Forms.Label();
            this.pnlService = new System.Windows.Forms.Panel();
            this.lblService = new System.Windows.Forms.Label();
            this.pnlDNS = new System.Windows.Forms.Panel();
            this.lblDNS = new System.Windows.Forms.Label();
            this.pnlInternet = new System.Windows.Forms.Panel();
            this.lblInternet = new System.Windows.Forms.Label();
            this.lstFlags = new System.Windows.Forms.ImageList(this.components);
            this.grpProxyServer.SuspendLayout();
            this.grpProxyCredentials.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpProxyServer
            // 
            this.grpProxyServer.Controls.Add(this.txtProxyPort);
            this.grpProxyServer.Controls.Add(this.lblProxyPort);
            this.grpProxyServer.Controls.Add(this.txtProxyAddress);
            this.grpProxyServer.Controls.Add(this.lblProxyAddress);
            this.grpProxyServer.Location = new System.Drawing.Point(14, 53);
            this.grpProxyServer.Name = "grpProxyServer";
            this.grpProxyServer.Size = new System.Drawing.Size(329, 78);
            this.grpProxyServer.TabIndex = 2;
            this.grpProxyServer.TabStop = false;
            this.grpProxyServer.Text = "Proxy Server";
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Location = new System.Drawing.Point(105, 45);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new System.Drawing.Size(57, 20);
            this.txtProxyPort.TabIndex = 1;
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.Location = new System.Drawing.Point(6, 48);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new System.Drawing.Size(90, 15);
            this.lblProxyPort.TabIndex = 3;
            this.lblProxyPort.Text = "Port";
            this.lblProxyPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProxyAddress
            // 
            this.txtProxyAddress.Location = new System.Drawing.Point(105, 19);
            this.txtProxyAddress.Name = "txtProxyAddress";
            this.txtProxyAddress.Size = new System.Drawing.Size(219, 20);
            this.txtProxyAddress.TabIndex = 0;
            // 
            // lblProxyAddress
            // 
            this.lblProxyAddress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblProxyAddress.Location = new System.Drawing.Point(6, 22);
            this.lblProxyAddress.Name = "lblProxyAddress";
            this.lblProxyAddress.Size = new System.Drawing.Size(90, 15);
            this.lblProxyAddress.TabIndex = 2;
            this.lblProxyAddress.Text = "Address";
            this.lblProxyAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkUseProxy
            // 
            this.chkUseProxy.AutoSize = true;
            this.chkUseProxy.Location = new System.Drawing.Point(12, 25);
            this.chkUseProxy.Name = "chkUseProxy";
            this.chkUseProxy.Size = new System.Drawing.Size(220, 17);
            this.chkUseProxy.TabIndex = 1;
            this.chkUseProxy.Text = "No AutoProxy - Use Manual Proxy Server";
            this.chkUseProxy.UseVisualStyleBackColor = true;
            this.chkUseProxy.CheckedChanged += new System.EventHandler(this.chkUseProxy_CheckedChanged);
            // 
            // grpProxyCredentials
            // 
            this.grpProxyCredentials.Controls.Add(this.lblProxyDomain);
            this.grpProxyCredentials.Controls.Add(this.txtProxyDomain);
            this.grpProxyCredentials.Controls.Add(this.chkRememberProxy);
            this.grpProxyCredentials.Controls.Add(this.txtProxyPassword);
            this.grpProxyCredentials.Controls.Add(this.lblProxyPassword);
            this.grpProxyCredentials.Controls.Add(this.txtProxyUser);
            this.grpProxyCredentials.Controls.Add(this.lblProxyUser);
            this.grpProxyCredentials.Location = new System.Drawing.Point(14, 132);
            this.grpProxyCredentials.Name = "grpProxyCredentials";
            this.grpProxyCredentials.Size = new System.Drawing.Size(329, 129);
            this.grpProxyCredentials.TabIndex = 3;
            this.grpProxyCredentials.TabStop = false;
            this.grpProxyCredentials.Text = "Proxy Credentials";
            // 
            // lblProxyDomain
            // 
            this.lblProxyDomain.AutoSize = true;
            this.lblProxyDomain.Location = new System.Drawing.Point(53, 26);
            this.lblProxyDomain.Name = "lblProxyDomain";
            this.lblProxyDomain.Size = new System.Drawing.Size(43, 13);
            this.lblProxyDomain.TabIndex = 7;
            this.lblProxyDomain.Text = "Domain";
            this.lblProxyDomain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProxyDomain
            // 
            this.txtProxyDomain.Location = new System.Drawing.Point(105, 23);
            this.txtProxyDomain.Name = "txtProxyDomain";
            this.txtProxyDomain.Size = new System.Drawing.Size(219, 20);
            this.txtProxyDomain.TabIndex = 0;
            // 
            // chkRememberProxy
            // 
            this.chkRememberProxy.AutoSize = true;
            this.chkRememberProxy.Location = new System.Drawing.Point(88, 101);
            this.chkRememberProxy.Name = "chkRememberProxy";
            this.chkRememberProxy.Size = new System.Drawing.Size(161, 17);
            this.chkRememberProxy.TabIndex = 6;
            this.chkRememberProxy.Text = "Remember Proxy Credentials";
            this.chkRememberProxy.UseVisualStyleBackColor = true;
            this.chkRememberProxy.Visible = false;
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Location = new System.Drawing.Point(105, 75);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.UseSystemPasswordChar = true;
            this.txtProxyPassword.Size = new System.Drawing.Size(219, 20);
            this.txtProxyPassword.TabIndex = 2;
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.Location = new System.Drawing.Point(6, 77);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Size = new System.Drawing.Size(90, 15);
            this.lblProxyPassword.TabIndex = 5;
            this.lblProxyPassword.Text = "Password";
            this.lblProxyPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProxyUser
            // 
            this.txtProxyUser.Location = new System.Drawing.Point(105, 49);
            this.txtProxyUser.Name = "txtProxyUser";
            this.txtProxyUser.Size = new System.Drawing.Size(219, 20);
            this.txtProxyUser.TabIndex = 1;
            // 
            // lblProxyUser
            // 
            this.lblProxyUser.Location = new System.Drawing.Point(6, 51);
            this.lblProxyUser.Name = "lblProxyUser";
            this.lblProxyUser.Size = new System.Drawing.Size(90, 15);
            this.lblProxyUser.TabIndex = 4;
            this.lblProxyUser.Text = "User Name";
            this.lblProxyUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(62, 408);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(92, 31);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(199, 408);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(92, 31);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // chkNoInternet
            // 
            this.chkNoInternet.AutoSize = true;
            this.chkNoInternet.Location = new System.Drawing.Point(12, 5);
            this.chkNoInternet.Name = "chkNoInternet";
            this.chkNoInternet.Size = new System.Drawing.Size(136, 17);
            this.chkNoInternet.TabIndex = 0;
            this.chkNoInternet.Text = "No Internet Connection";
            this.chkNoInternet.UseVisualStyleBackColor = true;
            this.chkNoInternet.CheckedChanged += new System.EventHandler(this.checkBoxNoInternet_CheckedChanged);
            // 
            // btnTestProxy
            // 
            this.btnTestProxy.Location = new System.Drawing.Point(87, 276);
            this.btnTestProxy.Name = "btnTestProxy";
            this.btnTestProxy.Size = new System.Drawing.Size(189, 63);
            this.btnTestProxy.TabIndex = 7;
            this.btnTestProxy.Text = "Test Internet Settings";
            this.btnTestProxy.UseVisualStyleBackColor = true;
            this.btnTestProxy.Click += new System.EventHandler(this.btnTestProxy_Click);
            // 
            // pnlDownload
            // 
            this.pnlDownload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlDownload.Location = new System.Drawing.Point(199, 370);
            this.pnlDownload.Name = "pnlDownload";
            this.pnlDownload.Size = new System.Drawing.Size(16, 16);
            this.pnlDownload.TabIndex = 28;
            // 
            // lblDownload
            // 
            this.lblDownload.AutoSize = true;
            this.lblDownload.ImageKey = "(none)";
            this.lblDownload.Location = new System.Drawing.Point(221, 372);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(103, 13);
            this.lblDownload.TabIndex = 26;
            this.lblDownload.Text = "Download Capability";
            // 
            // pnlService
            // 
            this.pnlService.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlService.Location = new System.Drawing.Point(61, 368);
            this.pnlService.Name = "pnlService";
            this.pnlService.Size = new System.Drawing.Size(16, 16);
            this.pnlService.TabIndex = 30;
            // 
            // lblService
            // 
            this.lblService.AutoSize = true;
            this.lblService.ImageKey = "(none)";
            this.lblService.Location = new System.Drawing.Point(83, 370);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(69, 13);
            this.lblService.TabIndex = 29;
            this.lblService.Text = "Web Service";
            // 
            // pnlDNS
            // 
            this.pnlDNS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlDNS.Location = new System.Drawing.Point(199, 346);
            this.pnlDNS.Name = "pnlDNS";
            this.pnlDNS.Size = new System.Drawing.Size(16, 16);
            this.pnlDNS.TabIndex = 27;
            // 
            // lblDNS
            // 
            this.lblDNS.AutoSize = true;
            this.lblDNS.ImageKey = "(none)";
            this.lblDNS.Location = new System.Drawing.Point(221, 348);
            this.lblDNS.Name = "lblDNS";
            this.lblDNS.Size = new System.Drawing.Size(83, 13);
            this.lblDNS.TabIndex = 25;
            this.lblDNS.Text = "DNS Resolution";
            // 
            // pnlInternet
            // 
            this.pnlInternet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlInternet.Location = new System.Drawing.Point(61, 346);
            this.pnlInternet.Name = "pnlInternet";
            this.pnlInternet.Size = new System.Drawing.Size(16, 16);
            this.pnlInternet.TabIndex = 24;
            // 
            // lblInternet
            // 
            this.lblInternet.AutoSize = true;
            this.lblInternet.ImageKey = "(none)";
            this.lblInternet.Location = new System.Drawing.Point(83, 348);
            this.lblInternet.Name = "lblInternet";
            this.lblInternet.Size = new System.Drawing.Size(104, 13);
            this.lblInternet.TabIndex = 23;
            this.lblInternet.Text = "Internet Connectivity";
            // 
            // lstFlags
            // 
            this.lstFlags.Images.AddRange(new System.Drawing.Image[] { Resource.tick, Resource.error });
            this.lstFlags.TransparentColor = System.Drawing.Color.Transparent;
            this.lstFlags.Images.SetKeyName(0, "ok");
            this.lstFlags.Images.SetKeyName(1, "error");
            // 
            // ProxySettings
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(358, 455);
            this.Controls.Add(this.pnlDownload);
            this.Controls.Add(this.lblDownload);
            this.Controls.Add(this.pnlService);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.pnlDNS);
            this.Controls.Add(this.lblDNS);
            this.Controls.Add(this.pnlInternet);
            this.Controls.Add(this.lblInternet);
            this.Controls.Add(this.btnTestProxy);
            this.Controls.Add(this.chkNoInternet);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.grpProxyCredentials);
            this.Controls.Add(this.chkUseProxy);
            this.Controls.Add(this.grpProxyServer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProxySettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connection Settings";
            this.Load += new System.EventHandler(this.ProxySettings_Load);
            this.grpProxyServer.ResumeLayout(false);
            this.grpProxyServer.PerformLayout();
            this.grpProxyCredentials.ResumeLayout(false);
            this.grpProxyCredentials.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
