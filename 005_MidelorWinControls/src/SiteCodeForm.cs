/*
 * Shows the install code, site key, user name and email held by a Security object, lets the user
 * edit them, asks a registration web service for new codes and can start an application update.
 * Callers hand over state through SetFormValues, directly or through one of the Show overloads,
 * before the form loads, because the Load handler reads those fields. Load fills the controls,
 * shows the connectivity checks from ProxyInfo and then clears the change flags; closing writes
 * the text box values back into the Security object. Every network action builds a WSRegistration
 * client with the proxy made from ProxyInfo, and the connectivity flags decide whether an action
 * is attempted.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Midelor.Shared;
using Midelor.Shared.Security;
using System.Net;
using Midelor.Shared.Update;

//Description: Shows and updates the installation, site and registration information for the user


namespace Midelor.WinControls
{
  public partial class SiteCodeForm : Form
  {
    /// <summary>
    /// Program key passed to every web service call and to Updater.
    /// </summary>
    private string prog;
    private string uName;
    private string uEmail;
    /// <summary>
    /// Read when the form loads and written on closing and by UpdateSiteCode, so the caller sees
    /// the new codes in the object it passed in.
    /// </summary>
    private Security sec;
    private ProxyInfo pInfo;
    /// <summary>
    /// Built from pInfo in SetFormValues and rebuilt after the proxy dialog returns OK; a null
    /// proxy blocks the site code, version and download actions.
    /// </summary>
    private IWebProxy proxy;
    /// <summary>
    /// Set by the TextChanged handlers and reset at the end of Load, so they mark only user edits
    /// made after loading.
    /// </summary>
    private bool bInstallCodeChanged;
    private bool bSiteCodeChanged;
    private bool bUserNameChanged;
    private bool bEmailChanged;

    public bool InstallCodeChanged { get { return bInstallCodeChanged; } }
    public bool SiteCodeChanged { get { return bSiteCodeChanged; } }
    public bool UserNameChanged { get { return bUserNameChanged; } }
    public bool EmailChanged { get { return bEmailChanged; } }
    /// <summary>
    /// These setters only assign fields; setting ProxInfo does not rebuild proxy, which only
    /// SetFormValues and the proxy dialog do.
    /// </summary>
    public string Program { get { return prog; } set { prog = value; } }
    public string UserName { get { return uName; } set { uName = value; } }
    public Security Sec { get { return sec; } set { sec = value; } }
    public ProxyInfo ProxInfo { get { return pInfo; } set { pInfo = value; } }

    public SiteCodeForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Must run before the form loads, since the Load handler reads pInfo and sec; pInfo must not
    /// be null because ToWebProxy is called on it here.
    /// </summary>
    public void SetFormValues(string programKey, string userName, string email, Security security, ProxyInfo proxyInfo)
    {
      prog = programKey;
      uName = userName;
      uEmail = email;
      sec = security;
      pInfo = proxyInfo;
      proxy = pInfo.ToWebProxy();
    }

    public void SetEmailEnabledProperty(bool enabled)
    {
      txtEmail.ReadOnly = !enabled;
    }

    public void SetUserNameEnabledProperty(bool enabled)
    {
      txtUserName.ReadOnly = !enabled;
    }

    /// <summary>
    /// Overloads without an email take it from security.EmailAddress; the Dialog versions block and
    /// return the result, the others show the form modelessly.
    /// </summary>
    public DialogResult ShowSiteCodeFormDialog(string programKey, string userName, Security security, ProxyInfo proxyInfo)
    {
      SetFormValues(programKey, userName, security.EmailAddress, security, proxyInfo);
      return ShowDialog();
    }

    public DialogResult ShowSiteCodeFormDialog(string programKey, string userName, string email, Security security, ProxyInfo proxyInfo)
    {
      SetFormValues(programKey, userName, email, security, proxyInfo);
      return ShowDialog();
    }

    public void ShowSiteCodeForm(string programKey, string userName, Security security, ProxyInfo proxyInfo)
    {
      SetFormValues(programKey, userName, security.EmailAddress, security, proxyInfo);
      this.Show();
    }

    public void ShowSiteCodeForm(string programKey, string userName, string email, Security security, ProxyInfo proxyInfo)
    {
      SetFormValues(programKey, userName, email, security, proxyInfo);
      this.Show();
    }

    private void SiteCodeForm_Load(object sender, EventArgs e)
    {
      lblInstallCode.Text = SharedResources.FrmSiteCode_InstallCode + ":";
      lblSiteCode.Text = SharedResources.FrmSiteCode_SiteCode + ":";
      lblUserName.Text = SharedResources.FrmSiteCode_UserName + ":";
      lblEmail.Text = SharedResources.FrmSiteCode_Email;
      btnClose.Text = SharedResources.Close;
      chkNoInternet.Text = SharedResources.NoInternet;
      // If this assignment changes the check state, chkNoInternet_CheckedChanged runs and sets
      // pInfo.UseInternet to the opposite, so a failed connection test can switch UseInternet off
      // before the buttons below read it.
      chkNoInternet.Checked = !pInfo.TestInternetConnection() || !pInfo.UseInternet;
      btnUpdateSiteCode.Text = SharedResources.FrmSiteCode_Update;
      btnUpdateSiteCode.Enabled = pInfo.UseInternet;
      btnGetNewVersion.Text = SharedResources.Updates_GetNewVersion;
      btnGetNewVersion.Enabled = pInfo.UseInternet;
      // IsUpdateAvailable may contact the update service while the form is loading.
      btnGetNewVersion.Visible = IsUpdateAvailable();
      chkShowUpdateDetail.Text = SharedResources.Updates_ShowUpdateDetail;
      chkShowUpdateDetail.Enabled = btnGetNewVersion.Enabled;
      chkShowUpdateDetail.Visible = btnGetNewVersion.Visible;

      // Right-aligns each label 10 pixels left of its text box: a box at Left 120 with a label 80
      // wide puts the label at Left 30.
      lblInstallCode.Left = txtInstallCode.Left - lblInstallCode.Width - 10;
      lblSiteCode.Left = txtSiteCode.Left - lblSiteCode.Width - 10;
      lblUserName.Left = txtUserName.Left - lblUserName.Width - 10;

      string sInstallCode = sec.InstallCode;
      string sSiteKey = sec.SiteKey;

      txtUserName.Text = uName;
      txtEmail.Text = uEmail;
      txtInstallCode.Text = sInstallCode;
      txtSiteCode.Text = sSiteKey;

      // Expiry is the install date taken from the install code plus the expiration days taken from
      // the site key; with 30 days the code counts as expired from day 31 on. With an empty site
      // key txtUpdate keeps its designer text.
      if (sSiteKey.Length > 0)
      {
        DateTime nInstallDate = sec.GetInstallDate(sInstallCode).AddDays(sec.GetExpirationDays(sSiteKey));
        bool bExpired = (DateTime.Now > nInstallDate);
        if (bExpired)
          txtUpdate.Text = SharedResources.FrmSiteCode_ExpiredCode;
        else
          txtUpdate.Text = SharedResources.MessageSiteCode_ToUpdate;
      }

      lblInternet.Text = SharedResources.FrmSiteCode_InternetWorks;
      lblDNS.Text = SharedResources.FrmSiteCode_DNSWorks;
      lblService.Text = SharedResources.FrmSiteCode_WebServiceWorks;
      lblDownload.Text = SharedResources.FrmSiteCode_DownloadWorks;

      // Each panel shows the "ok" or "error" image from lstFlags for one connectivity result held
      // in pInfo.
      pnlInternet.BackgroundImage = pInfo.InternetWorks ? lstFlags.Images["ok"] : lstFlags.Images["error"];
      pnlDNS.BackgroundImage = pInfo.DNSWorks ? lstFlags.Images["ok"] : lstFlags.Images["error"];
      pnlService.BackgroundImage = pInfo.WebServiceWorks ? lstFlags.Images["ok"] : lstFlags.Images["error"];
      pnlDownload.BackgroundImage = pInfo.WebDownloadWorks ? lstFlags.Images["ok"] : lstFlags.Images["error"];
      // The proxy button appears when any of the four checks failed or a proxy is already in use;
      // with all four passing and no proxy it stays hidden.
      btnForProxy.Visible = (!(pInfo.InternetWorks && pInfo.DNSWorks && pInfo.WebServiceWorks && pInfo.WebDownloadWorks)) || pInfo.UseProxy;
      btnForProxy.Enabled = pInfo.UseInternet;

      // Runs after the connectivity flags are read; it may call the web service and show an error
      // box during loading.
      UpdateVersions();

      // Filling the text boxes above raises their TextChanged handlers, which set the change
      // flags. They are cleared after the filling, so they report only edits the user makes
      // later.
      bInstallCodeChanged = false;
      bSiteCodeChanged = false;
      bUserNameChanged = false;
      bEmailChanged = false;
    }

    /// <summary>
    /// Writes all three values into sec regardless of the change flags and of how the form is
    /// closed; the user name is kept only in uName, read through UserName.
    /// </summary>
    private void SiteCodeForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      uName = txtUserName.Text;
      uEmail = txtEmail.Text;
      sec.EmailAddress = txtEmail.Text;
      sec.InstallCode = txtInstallCode.Text;
      sec.SiteKey = txtSiteCode.Text;
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      // Sets OK so ShowSiteCodeFormDialog returns OK when the form is closed with this button.
      DialogResult = DialogResult.OK;
      this.Close();
    }

    private void chkNoInternet_CheckedChanged(object sender, EventArgs e)
    {
      pInfo.UseInternet = !chkNoInternet.Checked;
      btnForProxy.Enabled = pInfo.UseInternet;
      btnUpdateSiteCode.Enabled = pInfo.UseInternet;
      btnGetNewVersion.Enabled = pInfo.UseInternet;
    }

    private void txtInstallCode_TextChanged(object sender, EventArgs e)
    {
      bInstallCodeChanged = true;
    }

    /// <summary>
    /// Assigning Text moves the caret, so the saved SelectionStart is put back and typing continues
    /// where it was; the assignment raises this handler again, and on that pass the text is already
    /// upper case.
    /// </summary>
    private void txtSiteCode_TextChanged(object sender, EventArgs e)
    {
      int iSelStart = txtSiteCode.SelectionStart;
      txtSiteCode.Text = txtSiteCode.Text.ToUpper();
      txtSiteCode.SelectionStart = iSelStart;
      bSiteCodeChanged = true;
      toolTip.SetToolTip(txtSiteCode, txtSiteCode.Text);
    }

    private void txtUserName_TextChanged(object sender, EventArgs e)
    {
      bUserNameChanged = true;
    }

    private void txtEmail_TextChanged(object sender, EventArgs e)
    {
      bEmailChanged = true;
      toolTip.SetToolTip(txtEmail, txtEmail.Text);
    }

    private void txt_MouseHover(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The flag images are cleared while the proxy dialog is open and redrawn afterwards from
    /// pInfo, which the dialog receives by reference and may change whatever its result.
    /// </summary>
    private void btnForProxy_Click(object sender, EventArgs e)
    {
      ProxySettings welcrome = new ProxySettings();

      pnlInternet.BackgroundImage = null;
      pnlDNS.BackgroundImage = null;
      pnlService.BackgroundImage = null;
      pnlDownload.BackgroundImage = null;

      if (welcrome.ShowProxySettingsDialog(ref pInfo) == DialogResult.OK)
      {
        // The wait cursor covers IsUpdateAvailable, which may contact the network.
        this.Cursor = Cursors.WaitCursor;
        proxy = pInfo.ToWebProxy();
        // Changing the check state here also runs chkNoInternet_CheckedChanged, which writes
        // UseInternet back from the box.
        chkNoInternet.Checked = !pInfo.UseInternet;
        btnUpdateSiteCode.Enabled = pInfo.UseInternet;
        btnGetNewVersion.Enabled = pInfo.UseInternet;
        btnGetNewVersion.Visible = IsUpdateAvailable();
        chkShowUpdateDetail.Enabled = btnGetNewVersion.Enabled;
        chkShowUpdateDetail.Visible = btnGetNewVersion.Visible;
        this.Cursor = Cursors.Default;
      }

      pnlInternet.BackgroundImage = pInfo.InternetWorks ? lstFlags.Images["ok"] : lstFlags.Images["error"];
      pnlDNS.BackgroundImage = pInfo.DNSWorks ? lstFlags.Images["ok"] : lstFlags.Images["error"];
      pnlService.BackgroundImage = pInfo.WebServiceWorks ? lstFlags.Images["ok"] : lstFlags.Images["error"];
      pnlDownload.BackgroundImage = pInfo.WebDownloadWorks ? lstFlags.Images["ok"] : lstFlags.Images["error"];
      btnForProxy.Visible = (!(pInfo.InternetWorks && pInfo.DNSWorks && pInfo.WebServiceWorks && pInfo.WebDownloadWorks)) || pInfo.UseProxy;
      btnForProxy.Enabled = pInfo.UseInternet;
    }

    private void btnUpdateSiteCode_Click(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;

      // The edited email is copied into uEmail first, because UpdateSiteCode reads the address
      // from uEmail, not from the text box.
      if (bEmailChanged)
      {
        uEmail = txtEmail.Text;
        sec.EmailAddress = txtEmail.Text;
        bEmailChanged = false;
      }
      
      // The download check is not required here, unlike the update actions.
      if (proxy != null && pInfo.InternetWorks && pInfo.DNSWorks && pInfo.WebServiceWorks)
      {
        Midelor.Shared.wsregistration.WSRegistration WS = new Midelor.Shared.wsregistration.WSRegistration();
        WS.Url = ProxyInfo.MidelorRegistrationAddress;
        WS.Proxy = proxy;
        WS.Credentials = proxy.Credentials;
        txtUpdate.Text = UpdateSiteCode(true, CheckForExpired(), WS);

        // Refreshing the boxes from sec raises their TextChanged handlers, so the change flags are
        // set again.
        txtInstallCode.Text = sec.InstallCode;
        txtSiteCode.Text = sec.SiteKey;
      }
      else
      {
        // The message from ProxyInfo is preferred; the shared resource text is used when it is
        // null or empty.
        if(pInfo.ConnectivityErrorMsg != null && pInfo.ConnectivityErrorMsg != "")
          MessageBox.Show(pInfo.ConnectivityErrorMsg, "Internet Connectivity Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        else
          MessageBox.Show(SharedResources.MessageSiteCode_UnableToProcess, "Internet Connectivity Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
      }

      this.Cursor = Cursors.Default;
    }

    protected virtual void btnGetNewVersion_Click(object sender, EventArgs e)
    {
      // Needs a proxy and working internet, web service and download checks; otherwise shows the
      // connectivity message and stops.
      if (proxy == null || !(pInfo.InternetWorks && pInfo.WebServiceWorks) || (!pInfo.WebDownloadWorks))
      {
        if (pInfo.ConnectivityErrorMsg != null && pInfo.ConnectivityErrorMsg != "")
        {
          MessageBox.Show(pInfo.ConnectivityErrorMsg, "Internet Connectivity Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        else
        {
          MessageBox.Show(SharedResources.MessageSiteCode_UnableToProcess, "Internet Connectivity Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        return; //no internet
      }
      Updater updater = new Updater();

      Midelor.Shared.wsregistration.WSRegistration WS = new Midelor.Shared.wsregistration.WSRegistration();
      WS.Proxy = proxy;
      WS.Credentials = proxy.Credentials;
      WS.Url = ProxyInfo.MidelorRegistrationAddress;

      string sServiceResponse;
      try
      {
        sServiceResponse = WS.GetUpdateDescription(prog);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Update Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        return;
      }
      // The update_description element of the service response is used as the address of the
      // update detail to download.
      string FileURL = Util.GetXmlElementByNameFromString(sServiceResponse, "update_description");

      // With the detail box ticked, the detail is downloaded and shown for confirmation; Cancel or
      // a download error ends the update before it starts.
      if (chkShowUpdateDetail.Checked)
      {
        WebClient wc = new WebClient();
        wc.Proxy = proxy;
        wc.Credentials = proxy.Credentials;
        try
        {
          byte[] data = wc.DownloadData(FileURL);
          
          string strTitle = "";
          string strCaption = "Update Detail";
          MessageBoxButtons nButtons = MessageBoxButtons.OKCancel;

          UpdateConfirmationForm dlg = new UpdateConfirmationForm(strTitle, strCaption, nButtons, data);
          DialogResult dlgRet = dlg.ShowDialog();
          if (dlgRet == DialogResult.Cancel) return;
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, "Update Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
          return;
        }
      }

      // When the license agreement check returns false the user is asked to confirm the license;
      // only when both return false does the update stop.
      if (!updater.PerformLicenseAgreementCheck(prog, uEmail, proxy))
        if (!updater.PerformUserLicenseConfirmation(prog, uEmail, proxy))
          return;
      updater.PerformUpdateExecute(prog, proxy);
    }

    /// <summary>
    /// Returns false without a network call when internet use is off or the checks fail; unlike the
    /// other actions it does not test proxy for null.
    /// </summary>
    protected virtual bool IsUpdateAvailable()
    {
      if (!pInfo.UseInternet)
        return false;
      if (!(pInfo.InternetWorks && pInfo.WebServiceWorks) || (!pInfo.WebDownloadWorks))
        return false; //no internet
      Updater updater = new Updater();
      if (updater.PerformUpdateAvailabilityCheck(prog, Updater.GetAppVersion(), proxy))
        return true;
      return false;
    }

    protected virtual void UpdateVersions()
    {
      Version verInstalled = Updater.GetAppVersion();

      // Major is formatted "0" and Minor "00", so version 2.5 shows as "2.05".
      string Versions = "Installed Version: " + verInstalled.Major.ToString("0") + "." + verInstalled.Minor.ToString("00");
      if (pInfo.UseInternet)
      {
        if (proxy != null && pInfo.InternetWorks && pInfo.WebServiceWorks)
        {
          Midelor.Shared.wsregistration.WSRegistration WS = new Midelor.Shared.wsregistration.WSRegistration();
          WS.Proxy = proxy;
          WS.Credentials = proxy.Credentials;
          WS.Url = ProxyInfo.MidelorRegistrationAddress;

          Version verAvailable = CurrentVersion(WS);
          if (verAvailable.Major != 0 || verAvailable.Minor != 0)
          {
            Versions += "   Current Version: " + verAvailable.Major.ToString("0") + "." + verAvailable.Minor.ToString("00");
          }
        }
      }
      lblVersions.Text = Versions;
      lblVersions.Left = btnGetNewVersion.Left + (btnGetNewVersion.Width / 2) - (lblVersions.Width / 2);
    }


    private Version CurrentVersion(Midelor.Shared.wsregistration.WSRegistration ws)
    {
      string gotVal = "";
      try
      { 
        gotVal = ws.CurrentVersion(prog);
      }
      catch {
      }
      if (gotVal == "")
      {
        string sMsg = SharedResources.MessageSiteCode_UnableToProcess;
        MessageBox.Show(sMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        return new Version("0.0.0.0");
      }
      else
      {
        string sMajor = Util.GetXmlElementByNameFromString(gotVal, "major");
        string sMinor = Util.GetXmlElementByNameFromString(gotVal, "minor");
        string sBuild = Util.GetXmlElementByNameFromString(gotVal, "build") ?? "000";
        string sRevision = Util.GetXmlElementByNameFromString(gotVal, "revision");
        string s = sMajor + "." + sMinor + "." + sBuild + "." + sRevision;
        Version verWebService = new Version(s);
        return verWebService;
      }
    }

    private string UpdateSiteCode(bool ShowErrors, bool expired, Midelor.Shared.wsregistration.WSRegistration ws)
    {
      string email;
      string installCode;
      string siteCode;

      // The email comes from uEmail and the codes from sec, not from the text boxes, so unsaved
      // edits to the codes are not sent.
      email = uEmail;
      installCode = sec.InstallCode;
      siteCode = sec.SiteKey;

      // An empty or null email ends here with an empty string, which the caller puts into
      // txtUpdate.
      if (email == null || email.Length < 1)
      {
        if (ShowErrors)
        {
          string sMessage = SharedResources.MessageSiteCode_EnterEmail;
          MessageBox.Show(sMessage, "Invalid Email", MessageBoxButtons.OK);
        }
        return "";
      }

      try
      {
        string response;

        try
        {
          response = ws.GenerateSiteCode(prog, email, installCode);
        }
        catch
        {
          // A failed service call is replaced with a response of zero codes, so it takes the same
          // error path as a service refusal below.
          response = "<siteCode>0</siteCode><installCode>0</installCode>";
        }

        string sNewInstallCode = Util.GetXmlElementByNameFromString(response, "installCode");
        string sNewSiteCode = Util.GetXmlElementByNameFromString(response, "siteCode");

        // A "0" code from the service raises a SoapException that the catch below turns into a
        // message box and the contact text.
        if (sNewInstallCode == "0" || sNewSiteCode == "0")
        {
          SoapException ex = new SoapException();
          throw ex;
        }

        // Only codes that differ from the stored ones are written into sec.
        if (sNewInstallCode != installCode)
          sec.InstallCode = sNewInstallCode;

        if (sNewSiteCode != siteCode)
          sec.SiteKey = sNewSiteCode;

        return SharedResources.MessageSiteCode_Updated;
      }
      catch (Exception ex)
      {
        if (ShowErrors)
        {
          MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        return (SharedResources.MessageSiteCode_ContactMidelor);
      }
    }

    /// <summary>
    /// Repeats the expiry rule used in the Load handler: install date plus expiration days,
    /// compared with the current time.
    /// </summary>
    private bool CheckForExpired()
    {
      string installCode;
      string siteCode;
      DateTime installDate = new DateTime();
      bool expired = false;
  
      installCode = sec.InstallCode;
      siteCode = sec.SiteKey;
      installDate = sec.GetInstallDate(installCode).AddDays(sec.GetExpirationDays(siteCode));
      expired = (DateTime.Now > installDate);
      return expired;
    }
  }
}
