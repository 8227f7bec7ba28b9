namespace Midelor.WinControls
{
  partial class SiteCodeForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteCodeForm));
      this.lblInstallCode = new System.Windows.Forms.Label();
      this.lblSiteCode = new System.Windows.Forms.Label();
      this.lblUserName = new System.Windows.Forms.Label();
      this.lblEmail = new System.Windows.Forms.Label();
      this.txtInstallCode = new System.Windows.Forms.TextBox();
      this.txtSiteCode = new System.Windows.Forms.TextBox();
      this.txtUserName = new System.Windows.Forms.TextBox();
      this.txtEmail = new System.Windows.Forms.TextBox();
      this.txtUpdate = new System.Windows.Forms.TextBox();
      this.btnUpdateSiteCode = new System.Windows.Forms.Button();
      this.btnClose = new System.Windows.Forms.Button();
      this.btnForProxy = new System.Windows.Forms.Button();
      this.btnGetNewVersion = new System.Windows.Forms.Button();
      this.lblInternet = new System.Windows.Forms.Label();
      this.lstFlags = new System.Windows.Forms.ImageList(this.components);
      this.pnlInternet = new System.Windows.Forms.Panel();
      this.pnlDNS = new System.Windows.Forms.Panel();
      this.lblDNS = new System.Windows.Forms.Label();
      this.pnlService = new System.Windows.Forms.Panel();
      this.lblService = new System.Windows.Forms.Label();
      this.pnlDownload = new System.Windows.Forms.Panel();
      this.lblDownload = new System.Windows.Forms.Label();
      this.chkShowUpdateDetail = new System.Windows.Forms.CheckBox();
      this.lblVersions = new System.Windows.Forms.Label();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.chkNoInternet = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // lblInstallCode
      // 
      this.lblInstallCode.AutoSize = true;
      this.lblInstallCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblInstallCode.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblInstallCode.Location = new System.Drawing.Point(33, 16);
      this.lblInstallCode.Name = "lblInstallCode";
      this.lblInstallCode.Size = new System.Drawing.Size(78, 13);
      this.lblInstallCode.TabIndex = 0;
      this.lblInstallCode.Text = "Install Code:";
      // 
      // lblSiteCode
      // 
      this.lblSiteCode.AutoSize = true;
      this.lblSiteCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSiteCode.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblSiteCode.Location = new System.Drawing.Point(33, 43);
      this.lblSiteCode.Name = "lblSiteCode";
      this.lblSiteCode.Size = new System.Drawing.Size(66, 13);
      this.lblSiteCode.TabIndex = 1;
      this.lblSiteCode.Text = "Site Code:";
      // 
      // lblUserName
      // 
      this.lblUserName.AutoSize = true;
      this.lblUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblUserName.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblUserName.Location = new System.Drawing.Point(33, 70);
      this.lblUserName.Name = "lblUserName";
      this.lblUserName.Size = new System.Drawing.Size(73, 13);
      this.lblUserName.TabIndex = 2;
      this.lblUserName.Text = "User Name:";
      // 
      // lblEmail
      // 
      this.lblEmail.AutoSize = true;
      this.lblEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblEmail.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblEmail.Location = new System.Drawing.Point(33, 97);
      this.lblEmail.Name = "lblEmail";
      this.lblEmail.Size = new System.Drawing.Size(41, 13);
      this.lblEmail.TabIndex = 3;
      this.lblEmail.Text = "Email:";
      // 
      // txtInstallCode
      // 
      this.txtInstallCode.Enabled = false;
      this.txtInstallCode.Location = new System.Drawing.Point(118, 13);
      this.txtInstallCode.Name = "txtInstallCode";
      this.txtInstallCode.Size = new System.Drawing.Size(100, 20);
      this.txtInstallCode.TabIndex = 4;
      this.txtInstallCode.TextChanged += new System.EventHandler(this.txtInstallCode_TextChanged);
      // 
      // txtSiteCode
      // 
      this.txtSiteCode.Location = new System.Drawing.Point(118, 40);
      this.txtSiteCode.Name = "txtSiteCode";
      this.txtSiteCode.Size = new System.Drawing.Size(100, 20);
      this.txtSiteCode.TabIndex = 5;
      this.txtSiteCode.TextChanged += new System.EventHandler(this.txtSiteCode_TextChanged);
      this.txtSiteCode.MouseHover += new System.EventHandler(this.txt_MouseHover);
      // 
      // txtUserName
      // 
      this.txtUserName.Location = new System.Drawing.Point(118, 67);
      this.txtUserName.Name = "txtUserName";
      this.txtUserName.Size = new System.Drawing.Size(100, 20);
      this.txtUserName.TabIndex = 6;
      this.txtUserName.TextChanged += new System.EventHandler(this.txtUserName_TextChanged);
      // 
      // txtEmail
      // 
      this.txtEmail.Location = new System.Drawing.Point(118, 94);
      this.txtEmail.Name = "txtEmail";
      this.txtEmail.Size = new System.Drawing.Size(100, 20);
      this.txtEmail.TabIndex = 7;
      this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
      this.txtEmail.MouseHover += new System.EventHandler(this.txt_MouseHover);
      // 
      // txtUpdate
      // 
      this.txtUpdate.Location = new System.Drawing.Point(19, 304);
      this.txtUpdate.Multiline = true;
      this.txtUpdate.Name = "txtUpdate";
      this.txtUpdate.ReadOnly = true;
      this.txtUpdate.Size = new System.Drawing.Size(199, 69);
      this.txtUpdate.TabIndex = 8;
      // 
      // btnUpdateSiteCode
      // 
      this.btnUpdateSiteCode.Location = new System.Drawing.Point(235, 320);
      this.btnUpdateSiteCode.Name = "btnUpdateSiteCode";
      this.btnUpdateSiteCode.Size = new System.Drawing.Size(158, 23);
      this.btnUpdateSiteCode.TabIndex = 12;
      this.btnUpdateSiteCode.Text = "Update Site Code";
      this.btnUpdateSiteCode.UseVisualStyleBackColor = true;
      this.btnUpdateSiteCode.Click += new System.EventHandler(this.btnUpdateSiteCode_Click);
      // 
      // btnClose
      // 
      this.btnClose.Location = new System.Drawing.Point(276, 368);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(75, 23);
      this.btnClose.TabIndex = 13;
      this.btnClose.Text = "Close";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // btnForProxy
      // 
      this.btnForProxy.Location = new System.Drawing.Point(238, 40);
      this.btnForProxy.Name = "btnForProxy";
      this.btnForProxy.Size = new System.Drawing.Size(129, 47);
      this.btnForProxy.TabIndex = 14;
      this.btnForProxy.Text = "Use Manual Proxy";
      this.btnForProxy.UseVisualStyleBackColor = true;
      this.btnForProxy.Click += new System.EventHandler(this.btnForProxy_Click);
      // 
      // btnGetNewVersion
      // 
      this.btnGetNewVersion.Location = new System.Drawing.Point(91, 167);
      this.btnGetNewVersion.Name = "btnGetNewVersion";
      this.btnGetNewVersion.Size = new System.Drawing.Size(177, 23);
      this.btnGetNewVersion.TabIndex = 16;
      this.btnGetNewVersion.UseVisualStyleBackColor = true;
      this.btnGetNewVersion.Click += new System.EventHandler(this.btnGetNewVersion_Click);
      // 
      // lblInternet
      // 
      this.lblInternet.AutoSize = true;
      this.lblInternet.ImageKey = "(none)";
      this.lblInternet.Location = new System.Drawing.Point(72, 251);
      this.lblInternet.Name = "lblInternet";
      this.lblInternet.Size = new System.Drawing.Size(104, 13);
      this.lblInternet.TabIndex = 17;
      this.lblInternet.Text = "Internet Connectivity";
      // 
      // lstFlags
      // 
      this.lstFlags.Images.AddRange(new System.Drawing.Image[] { Resource.tick, Resource.error });
      this.lstFlags.TransparentColor = System.Drawing.Color.Transparent;
      this.lstFlags.Images.SetKeyName(0, "ok");
      this.lstFlags.Images.SetKeyName(1, "error");
      // 
      // pnlInternet
      // 
      this.pnlInternet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.pnlInternet.Location = new System.Drawing.Point(50, 249);
      this.pnlInternet.Name = "pnlInternet";
      this.pnlInternet.Size = new System.Drawing.Size(16, 16);
      this.pnlInternet.TabIndex = 18;
      // 
      // pnlDNS
      // 
      this.pnlDNS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.pnlDNS.Location = new System.Drawing.Point(226, 249);
      this.pnlDNS.Name = "pnlDNS";
      this.pnlDNS.Size = new System.Drawing.Size(16, 16);
      this.pnlDNS.TabIndex = 20;
      // 
      // lblDNS
      // 
      this.lblDNS.AutoSize = true;
      this.lblDNS.ImageKey = "(none)";
      this.lblDNS.Location = new System.Drawing.Point(248, 251);
      this.lblDNS.Name = "lblDNS";
      this.lblDNS.Size = new System.Drawing.Size(83, 13);
      this.lblDNS.TabIndex = 19;
      this.lblDNS.Text = "DNS Resolution";
      // 
      // pnlService
      // 
      this.pnlService.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.pnlService.Location = new System.Drawing.Point(50, 271);
      this.pnlService.Name = "pnlService";
      this.pnlService.Size = new System.Drawing.Size(16, 16);
      this.pnlService.TabIndex = 22;
      // 
      // lblService
      // 
      this.lblService.AutoSize = true;
      this.lblService.ImageKey = "(none)";
      this.lblService.Location = new System.Drawing.Point(72, 273);
      this.lblService.Name = "lblService";
      this.lblService.Size = new System.Drawing.Size(69, 13);
      this.lblService.TabIndex = 21;
      this.lblService.Text = "Web Service";
      // 
      // pnlDownload
      // 
      this.pnlDownload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.pnlDownload.Location = new System.Drawing.Point(226, 273);
      this.pnlDownload.Name = "pnlDownload";
      this.pnlDownload.Size = new System.Drawing.Size(16, 16);
      this.pnlDownload.TabIndex = 20;
      // 
      // lblDownload
      // 
      this.lblDownload.AutoSize = true;
      this.lblDownload.ImageKey = "(none)";
      this.lblDownload.Location = new System.Drawing.Point(248, 275);
      this.lblDownload.Name = "lblDownload";
      this.lblDownload.Size = new System.Drawing.Size(103, 13);
      this.lblDownload.TabIndex = 19;
      this.lblDownload.Text = "Download Capability";
      // 
      // chkShowUpdateDetail
      // 
      this.chkShowUpdateDetail.AutoSize = true;
      this.chkShowUpdateDetail.Location = new System.Drawing.Point(117, 196);
      this.chkShowUpdateDetail.Name = "chkShowUpdateDetail";
      this.chkShowUpdateDetail.Size = new System.Drawing.Size(121, 17);
      this.chkShowUpdateDetail.TabIndex = 23;
      this.chkShowUpdateDetail.Text = "Show Update Detail";
      this.chkShowUpdateDetail.UseVisualStyleBackColor = true;
      // 
      // lblVersions
      // 
      this.lblVersions.AutoSize = true;
      this.lblVersions.Location = new System.Drawing.Point(99, 146);
      this.lblVersions.Name = "lblVersions";
      this.lblVersions.Size = new System.Drawing.Size(35, 13);
      this.lblVersions.TabIndex = 24;
      this.lblVersions.Text = "label1";
      // 
      // chkNoInternet
      // 
      this.chkNoInternet.AutoSize = true;
      this.chkNoInternet.Location = new System.Drawing.Point(241, 17);
      this.chkNoInternet.Name = "chkNoInternet";
      this.chkNoInternet.Size = new System.Drawing.Size(136, 17);
      this.chkNoInternet.TabIndex = 25;
      this.chkNoInternet.Text = "No Internet Connection";
      this.chkNoInternet.UseVisualStyleBackColor = true;
      this.chkNoInternet.CheckedChanged += new System.EventHandler(this.chkNoInternet_CheckedChanged);
      // 
      // SiteCodeForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(396, 403);
      this.Controls.Add(this.chkNoInternet);
      this.Controls.Add(this.lblVersions);
      this.Controls.Add(this.chkShowUpdateDetail);
      this.Controls.Add(this.pnlDownload);
      this.Controls.Add(this.lblDownload);
      this.Controls.Add(this.pnlService);
      this.Controls.Add(this.lblService);
      this.Controls.Add(this.pnlDNS);
      this.Controls.Add(this.lblDNS);
      this.Controls.Add(this.pnlInternet);
      this.Controls.Add(this.lblInternet);
      this.Controls.Add(this.btnGetNewVersion);
      this.Controls.Add(this.btnForProxy);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnUpdateSiteCode);
      this.Controls.Add(this.txtUpdate);
      this.Controls.Add(this.txtEmail);
      this.Controls.Add(this.txtUserName);
      this.Controls.Add(this.txtSiteCode);
      this.Controls.Add(this.txtInstallCode);
      this.Controls.Add(this.lblEmail);
      this.Controls.Add(this.lblUserName);
      this.Controls.Add(this.lblSiteCode);
      this.Controls.Add(this.lblInstallCode);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SiteCodeForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Site Code";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SiteCodeForm_FormClosing);
      this.Load += new System.EventHandler(this.SiteCodeForm_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
        private System.Windows.Forms.Label lblInstallCode;
        private System.Windows.Forms.Label lblSiteCode;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtInstallCode;
        private System.Windows.Forms.TextBox txtSiteCode;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtEmail;
    private System.Windows.Forms.TextBox txtUpdate;
    private System.Windows.Forms.Button btnUpdateSiteCode;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Button btnForProxy;
    private System.Windows.Forms.Button btnGetNewVersion;
    private System.Windows.Forms.Label lblInternet;
    private System.Windows.Forms.ImageList lstFlags;
    private System.Windows.Forms.Panel pnlInternet;
    private System.Windows.Forms.Panel pnlDNS;
    private System.Windows.Forms.Label lblDNS;
    private System.Windows.Forms.Panel pnlService;
    private System.Windows.Forms.Label lblService;
    private System.Windows.Forms.Panel pnlDownload;
    private System.Windows.Forms.Label lblDownload;
    private System.Windows.Forms.CheckBox chkShowUpdateDetail;
    private System.Windows.Forms.Label lblVersions;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.CheckBox chkNoInternet;
  }
}
