namespace Midelor.DFUI
{
    partial class DriveDetail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriveDetail));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cmboZoom = new System.Windows.Forms.ComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPreviousPage = new System.Windows.Forms.Button();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.btnContactInfo = new System.Windows.Forms.Button();
            this.buttonDriveConditions = new System.Windows.Forms.Button();
            this.btnUnitScheme = new System.Windows.Forms.Button();
            this.chkShowDrivePrice = new System.Windows.Forms.CheckBox();
            this.chkShowNoise = new System.Windows.Forms.CheckBox();
            this.chkShowES = new System.Windows.Forms.CheckBox();
            this.chkSelectNotes = new System.Windows.Forms.CheckBox();
            this.chkTensionDetails = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnPrintToFile = new System.Windows.Forms.Button();
            this.PrintLabel = new System.Windows.Forms.Button();
            this.btnEnergySav = new System.Windows.Forms.Button();
            this.btnShorterBelt = new System.Windows.Forms.Button();
            this.btnLongerBelt = new System.Windows.Forms.Button();
            this.btnNarrowerBelt = new System.Windows.Forms.Button();
            this.btnWiderBelt = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MainMenu(this.components);
            this.fileMenuItem = new System.Windows.Forms.MenuItem();
            this.saveMenuItem = new System.Windows.Forms.MenuItem();
            this.printMenuItem = new System.Windows.Forms.MenuItem();
            this.menuPdfIt = new System.Windows.Forms.MenuItem();
            this.menuPrintLabel = new System.Windows.Forms.MenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.MenuItem();
            this.closeMenuItem = new System.Windows.Forms.MenuItem();
            this.menuMailIt = new System.Windows.Forms.MenuItem();
            this.viewMenuItem = new System.Windows.Forms.MenuItem();
            this.zoomFullPageMenuItem = new System.Windows.Forms.MenuItem();
            this.zoom200MenuItem = new System.Windows.Forms.MenuItem();
            this.zoom100MenuItem = new System.Windows.Forms.MenuItem();
            this.zoom75MenuItem = new System.Windows.Forms.MenuItem();
            this.zoom50MenuItem = new System.Windows.Forms.MenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.MenuItem();
            this.refreshMenuItem = new System.Windows.Forms.MenuItem();
            this.navigationMenuItem = new System.Windows.Forms.MenuItem();
            this.nextShorterBeltMenuItem = new System.Windows.Forms.MenuItem();
            this.nextLongerBeltMenuItem = new System.Windows.Forms.MenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.MenuItem();
            this.nextNarrowerBeltMenuItem = new System.Windows.Forms.MenuItem();
            this.nextWiderBeltMenuItem = new System.Windows.Forms.MenuItem();
            this.optionsMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItemLanguages = new System.Windows.Forms.MenuItem();
            this.englishMenuItem = new System.Windows.Forms.MenuItem();
            this.unitsOfMeasureMenuItem = new System.Windows.Forms.MenuItem();
            this.menuContactInfo = new System.Windows.Forms.MenuItem();
            this.menuDriveConditions = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.panelNotes = new System.Windows.Forms.Panel();
            this.chkNote = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtNotes = new Midelor.Controls.baseTextBox();
            this.btnAddNote = new System.Windows.Forms.Button();
            this.btnEditNote = new System.Windows.Forms.Button();
            this.btnRemoveNote = new System.Windows.Forms.Button();
            this.lstUserNotes = new System.Windows.Forms.ListBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tabNotes = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelNotes.SuspendLayout();
            this.tabNotes.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.cmboZoom);
            this.flowLayoutPanel1.Controls.Add(this.btnClose);
            this.flowLayoutPanel1.Controls.Add(this.btnPreviousPage);
            this.flowLayoutPanel1.Controls.Add(this.btnNextPage);
            this.flowLayoutPanel1.Controls.Add(this.btnContactInfo);
            this.flowLayoutPanel1.Controls.Add(this.buttonDriveConditions);
            this.flowLayoutPanel1.Controls.Add(this.btnUnitScheme);
            this.flowLayoutPanel1.Controls.Add(this.chkShowDrivePrice);
            this.flowLayoutPanel1.Controls.Add(this.chkShowNoise);
            this.flowLayoutPanel1.Controls.Add(this.chkShowES);
            this.flowLayoutPanel1.Controls.Add(this.chkSelectNotes);
            this.flowLayoutPanel1.Controls.Add(this.chkTensionDetails);
            this.flowLayoutPanel1.Controls.Add(this.button1);
            this.flowLayoutPanel1.Controls.Add(this.btnPrintToFile);
            this.flowLayoutPanel1.Controls.Add(this.PrintLabel);
            this.flowLayoutPanel1.Controls.Add(this.btnEnergySav);
            this.flowLayoutPanel1.Controls.Add(this.btnShorterBelt);
            this.flowLayoutPanel1.Controls.Add(this.btnLongerBelt);
            this.flowLayoutPanel1.Controls.Add(this.btnNarrowerBelt);
            this.flowLayoutPanel1.Controls.Add(this.btnWiderBelt);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(124, 641);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // cmboZoom
            // 
            this.cmboZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboZoom.FormattingEnabled = true;
            this.cmboZoom.Location = new System.Drawing.Point(3, 3);
            this.cmboZoom.Name = "cmboZoom";
            this.cmboZoom.Size = new System.Drawing.Size(111, 21);
            this.cmboZoom.TabIndex = 0;
            this.cmboZoom.SelectedIndexChanged += new System.EventHandler(this.cmboZoom_SelectedIndexChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(3, 30);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(111, 30);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "Close - 1";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // btnPreviousPage
            // 
            this.btnPreviousPage.Location = new System.Drawing.Point(3, 66);
            this.btnPreviousPage.Name = "btnPreviousPage";
            this.btnPreviousPage.Size = new System.Drawing.Size(111, 30);
            this.btnPreviousPage.TabIndex = 1;
            this.btnPreviousPage.Text = "Prev / Close All - 2";
            this.btnPreviousPage.UseVisualStyleBackColor = true;
            this.btnPreviousPage.Click += new System.EventHandler(this.btnPreviousPage_Click);
            // 
            // btnNextPage
            // 
            this.btnNextPage.Location = new System.Drawing.Point(3, 102);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(111, 30);
            this.btnNextPage.TabIndex = 2;
            this.btnNextPage.Text = "Next Page - 3 x";
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnContactInfo
            // 
            this.btnContactInfo.BackColor = System.Drawing.SystemColors.Highlight;
            this.btnContactInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnContactInfo.Location = new System.Drawing.Point(3, 151);
            this.btnContactInfo.Margin = new System.Windows.Forms.Padding(3, 16, 3, 3);
            this.btnContactInfo.Name = "btnContactInfo";
            this.btnContactInfo.Size = new System.Drawing.Size(111, 35);
            this.btnContactInfo.TabIndex = 16;
            this.btnContactInfo.Text = "Contact Info - 4";
            this.btnContactInfo.UseVisualStyleBackColor = false;
            this.btnContactInfo.Click += new System.EventHandler(this.btnContactInfo_Click);
            // 
            // buttonDriveConditions
            // 
            this.buttonDriveConditions.BackColor = System.Drawing.SystemColors.Highlight;
            this.buttonDriveConditions.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.buttonDriveConditions.Location = new System.Drawing.Point(3, 192);
            this.buttonDriveConditions.Name = "buttonDriveConditions";
            this.buttonDriveConditions.Size = new System.Drawing.Size(111, 35);
            this.buttonDriveConditions.TabIndex = 17;
            this.buttonDriveConditions.Text = "Drive Conditions - 4";
            this.buttonDriveConditions.UseVisualStyleBackColor = false;
            this.buttonDriveConditions.Click += new System.EventHandler(this.buttonDriveConditions_Click);
            // 
            // btnUnitScheme
            // 
            this.btnUnitScheme.BackColor = System.Drawing.SystemColors.Highlight;
            this.btnUnitScheme.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnUnitScheme.Location = new System.Drawing.Point(3, 233);
            this.btnUnitScheme.Name = "btnUnitScheme";
            this.btnUnitScheme.Size = new System.Drawing.Size(111, 35);
            this.btnUnitScheme.TabIndex = 12;
            this.btnUnitScheme.Text = "Units of Measure- 5";
            this.btnUnitScheme.UseVisualStyleBackColor = false;
            this.btnUnitScheme.Click += new System.EventHandler(this.btnUnitScheme_Click);
            // 
            // chkShowDrivePrice
            // 
            this.chkShowDrivePrice.AutoSize = true;
            this.chkShowDrivePrice.Location = new System.Drawing.Point(3, 287);
            this.chkShowDrivePrice.Margin = new System.Windows.Forms.Padding(3, 16, 3, 3);
            this.chkShowDrivePrice.Name = "chkShowDrivePrice";
            this.chkShowDrivePrice.Size = new System.Drawing.Size(108, 17);
            this.chkShowDrivePrice.TabIndex = 9;
            this.chkShowDrivePrice.Text = "Show Drive Price";
            this.chkShowDrivePrice.UseVisualStyleBackColor = true;
            this.chkShowDrivePrice.CheckedChanged += new System.EventHandler(this.chkShowDrivePrice_CheckedChanged);
            // 
            // chkShowNoise
            // 
            this.chkShowNoise.AutoSize = true;
            this.chkShowNoise.Checked = true;
            this.chkShowNoise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowNoise.Location = new System.Drawing.Point(3, 310);
            this.chkShowNoise.Name = "chkShowNoise";
            this.chkShowNoise.Size = new System.Drawing.Size(83, 17);
            this.chkShowNoise.TabIndex = 10;
            this.chkShowNoise.Text = "Show Noise";
            this.chkShowNoise.UseVisualStyleBackColor = true;
            this.chkShowNoise.CheckedChanged += new System.EventHandler(this.chkShowNoise_CheckedChanged);
            // 
            // chkShowES
            // 
            this.chkShowES.AutoSize = true;
            this.chkShowES.Location = new System.Drawing.Point(3, 333);
            this.chkShowES.Name = "chkShowES";
            this.chkShowES.Size = new System.Drawing.Size(99, 17);
            this.chkShowES.TabIndex = 11;
            this.chkShowES.Text = "Show Basic ES";
            this.chkShowES.UseVisualStyleBackColor = true;
            this.chkShowES.CheckedChanged += new System.EventHandler(this.chkShowES_CheckedChanged);
            // 
            // chkSelectNotes
            // 
            this.chkSelectNotes.AutoSize = true;
            this.chkSelectNotes.Location = new System.Drawing.Point(3, 356);
            this.chkSelectNotes.Name = "chkSelectNotes";
            this.chkSelectNotes.Size = new System.Drawing.Size(87, 17);
            this.chkSelectNotes.TabIndex = 18;
            this.chkSelectNotes.Text = "Select Notes";
            this.chkSelectNotes.UseVisualStyleBackColor = true;
            this.chkSelectNotes.CheckedChanged += new System.EventHandler(this.chkSelectNotes_CheckedChanged);
            // 
            // chkTensionDetails
            // 
            this.chkTensionDetails.AutoSize = true;
            this.chkTensionDetails.Location = new System.Drawing.Point(3, 379);
            this.chkTensionDetails.Name = "chkTensionDetails";
            this.chkTensionDetails.Size = new System.Drawing.Size(99, 17);
            this.chkTensionDetails.TabIndex = 19;
            this.chkTensionDetails.Text = "Tension Details";
            this.chkTensionDetails.UseVisualStyleBackColor = true;
            this.chkTensionDetails.CheckedChanged += new System.EventHandler(this.chkTensionDetails_CheckedChanged);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Highlight;
            this.button1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.button1.Location = new System.Drawing.Point(3, 415);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 16, 3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(111, 30);
            this.button1.TabIndex = 15;
            this.button1.Text = "Print - 7";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnPrintToFile
            // 
            this.btnPrintToFile.BackColor = System.Drawing.SystemColors.Highlight;
            this.btnPrintToFile.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnPrintToFile.Location = new System.Drawing.Point(3, 451);
            this.btnPrintToFile.Name = "btnPrintToFile";
            this.btnPrintToFile.Size = new System.Drawing.Size(111, 30);
            this.btnPrintToFile.TabIndex = 4;
            this.btnPrintToFile.Text = "Print to File - 8";
            this.btnPrintToFile.UseVisualStyleBackColor = false;
            this.btnPrintToFile.Click += new System.EventHandler(this.menuPdfIt_Click);
            // 
            // PrintLabel
            // 
            this.PrintLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.PrintLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.PrintLabel.Location = new System.Drawing.Point(3, 487);
            this.PrintLabel.Name = "PrintLabel";
            this.PrintLabel.Size = new System.Drawing.Size(111, 30);
            this.PrintLabel.TabIndex = 20;
            this.PrintLabel.Text = "Print Label - 12";
            this.PrintLabel.UseVisualStyleBackColor = false;
            this.PrintLabel.Click += new System.EventHandler(this.menuPrintLabel_Click);
            // 
            // btnEnergySav
            // 
            this.btnEnergySav.BackColor = System.Drawing.SystemColors.Highlight;
            this.btnEnergySav.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnEnergySav.Location = new System.Drawing.Point(3, 523);
            this.btnEnergySav.Name = "btnEnergySav";
            this.btnEnergySav.Size = new System.Drawing.Size(111, 30);
            this.btnEnergySav.TabIndex = 14;
            this.btnEnergySav.Text = "Energy Savings - 9";
            this.btnEnergySav.UseVisualStyleBackColor = false;
            this.btnEnergySav.Visible = false;
            this.btnEnergySav.Click += new System.EventHandler(this.btnEnergySav_Click);
            // 
            // btnShorterBelt
            // 
            this.btnShorterBelt.Location = new System.Drawing.Point(3, 572);
            this.btnShorterBelt.Margin = new System.Windows.Forms.Padding(3, 16, 3, 3);
            this.btnShorterBelt.Name = "btnShorterBelt";
            this.btnShorterBelt.Size = new System.Drawing.Size(111, 30);
            this.btnShorterBelt.TabIndex = 5;
            this.btnShorterBelt.Text = "Shorter Belt - 10";
            this.btnShorterBelt.UseVisualStyleBackColor = true;
            this.btnShorterBelt.Click += new System.EventHandler(this.btnShorterBelt_Click);
            // 
            // btnLongerBelt
            // 
            this.btnLongerBelt.Location = new System.Drawing.Point(3, 608);
            this.btnLongerBelt.Name = "btnLongerBelt";
            this.btnLongerBelt.Size = new System.Drawing.Size(111, 30);
            this.btnLongerBelt.TabIndex = 6;
            this.btnLongerBelt.Text = "Longer Belt - 11";
            this.btnLongerBelt.UseVisualStyleBackColor = true;
            this.btnLongerBelt.Click += new System.EventHandler(this.btnLongerBelt_Click);
            // 
            // btnNarrowerBelt
            // 
            this.btnNarrowerBelt.Location = new System.Drawing.Point(120, 3);
            this.btnNarrowerBelt.Name = "btnNarrowerBelt";
            this.btnNarrowerBelt.Size = new System.Drawing.Size(111, 30);
            this.btnNarrowerBelt.TabIndex = 7;
            this.btnNarrowerBelt.Text = "Narrower Belt - 12";
            this.btnNarrowerBelt.UseVisualStyleBackColor = true;
            this.btnNarrowerBelt.Click += new System.EventHandler(this.btnNarrowerBelt_Click);
            // 
            // btnWiderBelt
            // 
            this.btnWiderBelt.Location = new System.Drawing.Point(120, 39);
            this.btnWiderBelt.Name = "btnWiderBelt";
            this.btnWiderBelt.Size = new System.Drawing.Size(111, 30);
            this.btnWiderBelt.TabIndex = 8;
            this.btnWiderBelt.Text = "Wider Belt - 13";
            this.btnWiderBelt.UseVisualStyleBackColor = true;
            this.btnWiderBelt.Click += new System.EventHandler(this.btnWiderBelt_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.fileMenuItem,
            this.viewMenuItem,
            this.navigationMenuItem,
            this.optionsMenuItem});
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.Index = 0;
            this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.saveMenuItem,
            this.printMenuItem,
            this.menuPdfIt,
            this.menuPrintLabel,
            this.toolStripMenuItem1,
            this.closeMenuItem,
            this.menuMailIt});
            this.fileMenuItem.Text = "&File";
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Index = 0;
            this.saveMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.saveMenuItem.Text = "&Save";
            this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
            // 
            // printMenuItem
            // 
            this.printMenuItem.Index = 1;
            this.printMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.printMenuItem.Text = "&Print";
            this.printMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // menuPdfIt
            // 
            this.menuPdfIt.Index = 2;
            this.menuPdfIt.Text = "Print To File";
            this.menuPdfIt.Click += new System.EventHandler(this.menuPdfIt_Click);
            // 
            // menuPrintLabel
            // 
            this.menuPrintLabel.Index = 3;
            this.menuPrintLabel.Text = "Print Label";
            this.menuPrintLabel.Click += new System.EventHandler(this.menuPrintLabel_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Index = 4;
            this.toolStripMenuItem1.Text = "-";
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Index = 5;
            this.closeMenuItem.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            this.closeMenuItem.Text = "&Close";
            this.closeMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // menuMailIt
            // 
            this.menuMailIt.Index = 6;
            this.menuMailIt.Text = "Send To Mail Recipient";
            this.menuMailIt.Click += new System.EventHandler(this.menuMailIt_Click);
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.Index = 1;
            this.viewMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.zoomFullPageMenuItem,
            this.zoom200MenuItem,
            this.zoom100MenuItem,
            this.zoom75MenuItem,
            this.zoom50MenuItem,
            this.toolStripMenuItem3,
            this.refreshMenuItem});
            this.viewMenuItem.Text = "&View";
            // 
            // zoomFullPageMenuItem
            // 
            this.zoomFullPageMenuItem.Index = 0;
            this.zoomFullPageMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            this.zoomFullPageMenuItem.Text = "Zoom &Full Page";
            this.zoomFullPageMenuItem.Click += new System.EventHandler(this.zoomFullPageToolStripMenuItem_Click);
            // 
            // zoom200MenuItem
            // 
            this.zoom200MenuItem.Index = 1;
            this.zoom200MenuItem.Shortcut = System.Windows.Forms.Shortcut.Ctrl2;
            this.zoom200MenuItem.Tag = "200%";
            this.zoom200MenuItem.Text = "Zoom &200%";
            this.zoom200MenuItem.Click += new System.EventHandler(this.zoomToolStripMenuItem_Click);
            // 
            // zoom100MenuItem
            // 
            this.zoom100MenuItem.Index = 2;
            this.zoom100MenuItem.Shortcut = System.Windows.Forms.Shortcut.Ctrl1;
            this.zoom100MenuItem.Tag = "100%";
            this.zoom100MenuItem.Text = "Zoom &100%";
            this.zoom100MenuItem.Click += new System.EventHandler(this.zoomToolStripMenuItem_Click);
            // 
            // zoom75MenuItem
            // 
            this.zoom75MenuItem.Index = 3;
            this.zoom75MenuItem.Tag = "75%";
            this.zoom75MenuItem.Text = "Zoom &75%";
            this.zoom75MenuItem.Click += new System.EventHandler(this.zoomToolStripMenuItem_Click);
            // 
            // zoom50MenuItem
            // 
            this.zoom50MenuItem.Index = 4;
            this.zoom50MenuItem.Tag = "50%";
            this.zoom50MenuItem.Text = "Zoom &50%";
            this.zoom50MenuItem.Click += new System.EventHandler(this.zoomToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Index = 5;
            this.toolStripMenuItem3.Text = "-";
            // 
            // refreshMenuItem
            // 
            this.refreshMenuItem.Index = 6;
            this.refreshMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.refreshMenuItem.Text = "&Refresh";
            this.refreshMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // navigationMenuItem
            // 
            this.navigationMenuItem.Index = 2;
            this.navigationMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.nextShorterBeltMenuItem,
            this.nextLongerBeltMenuItem,
            this.toolStripMenuItem2,
            this.nextNarrowerBeltMenuItem,
            this.nextWiderBeltMenuItem});
            this.navigationMenuItem.Text = "&Navigation";
            this.navigationMenuItem.Visible = false;
            // 
            // nextShorterBeltMenuItem
            // 
            this.nextShorterBeltMenuItem.Index = 0;
            this.nextShorterBeltMenuItem.Shortcut = System.Windows.Forms.Shortcut.AltLeftArrow;
            this.nextShorterBeltMenuItem.Text = "Next &Shorter Belt";
            this.nextShorterBeltMenuItem.Click += new System.EventHandler(this.nextShorterBeltToolStripMenuItem_Click);
            // 
            // nextLongerBeltMenuItem
            // 
            this.nextLongerBeltMenuItem.Index = 1;
            this.nextLongerBeltMenuItem.Shortcut = System.Windows.Forms.Shortcut.AltRightArrow;
            this.nextLongerBeltMenuItem.Text = "Next &Longer Belt";
            this.nextLongerBeltMenuItem.Click += new System.EventHandler(this.nextLongerBeltToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Index = 2;
            this.toolStripMenuItem2.Text = "-";
            // 
            // nextNarrowerBeltMenuItem
            // 
            this.nextNarrowerBeltMenuItem.Index = 3;
            this.nextNarrowerBeltMenuItem.Shortcut = System.Windows.Forms.Shortcut.AltDownArrow;
            this.nextNarrowerBeltMenuItem.Text = "Next &Narrower Belt";
            this.nextNarrowerBeltMenuItem.Click += new System.EventHandler(this.nextNarrowerBeltToolStripMenuItem_Click);
            // 
            // nextWiderBeltMenuItem
            // 
            this.nextWiderBeltMenuItem.Index = 4;
            this.nextWiderBeltMenuItem.Shortcut = System.Windows.Forms.Shortcut.AltUpArrow;
            this.nextWiderBeltMenuItem.Text = "Next &Wider Belt";
            this.nextWiderBeltMenuItem.Click += new System.EventHandler(this.nextWiderBeltToolStripMenuItem_Click);
            // 
            // optionsMenuItem
            // 
            this.optionsMenuItem.Index = 3;
            this.optionsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemLanguages,
            this.unitsOfMeasureMenuItem,
            this.menuContactInfo,
            this.menuDriveConditions,
            this.menuItem1});
            this.optionsMenuItem.Text = "&Options";
            // 
            // menuItemLanguages
            // 
            this.menuItemLanguages.Index = 0;
            this.menuItemLanguages.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.englishMenuItem});
            this.menuItemLanguages.Text = "&Language";
            // 
            // englishMenuItem
            // 
            this.englishMenuItem.Checked = true;
            this.englishMenuItem.Index = 0;
            this.englishMenuItem.Text = "English";
            // 
            // unitsOfMeasureMenuItem
            // 
            this.unitsOfMeasureMenuItem.Index = 1;
            this.unitsOfMeasureMenuItem.Text = "&Units of Measure...";
            this.unitsOfMeasureMenuItem.Click += new System.EventHandler(this.unitsOfMeasureToolStripMenuItem_Click);
            // 
            // menuContactInfo
            // 
            this.menuContactInfo.Index = 2;
            this.menuContactInfo.Text = "Contact Information...";
            this.menuContactInfo.Click += new System.EventHandler(this.menuContactInfo_Click);
            // 
            // menuDriveConditions
            // 
            this.menuDriveConditions.Index = 3;
            this.menuDriveConditions.Text = "Drive Conditions";
            this.menuDriveConditions.Click += new System.EventHandler(this.buttonDriveConditions_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 4;
            this.menuItem1.Text = "-";
            // 
            // panelNotes
            // 
            this.panelNotes.AutoScroll = true;
            this.panelNotes.Controls.Add(this.chkNote);
            this.panelNotes.Controls.Add(this.label29);
            this.panelNotes.Controls.Add(this.txtNotes);
            this.panelNotes.Controls.Add(this.btnAddNote);
            this.panelNotes.Controls.Add(this.btnEditNote);
            this.panelNotes.Controls.Add(this.btnRemoveNote);
            this.panelNotes.Controls.Add(this.lstUserNotes);
            this.panelNotes.Controls.Add(this.label30);
            this.panelNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNotes.Location = new System.Drawing.Point(3, 16);
            this.panelNotes.Name = "panelNotes";
            this.panelNotes.Size = new System.Drawing.Size(226, 223);
            this.panelNotes.TabIndex = 0;
            // 
            // chkNote
            // 
            this.chkNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkNote.Location = new System.Drawing.Point(4, 112);
            this.chkNote.Name = "chkNote";
            this.chkNote.Size = new System.Drawing.Size(217, 22);
            this.chkNote.TabIndex = 3;
            this.chkNote.Text = "Additional note";
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label29.Location = new System.Drawing.Point(4, 4);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(217, 21);
            this.label29.TabIndex = 4;
            this.label29.Text = "Drive Notes";
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(0, 0);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(100, 20);
            this.txtNotes.TabIndex = 5;
            // 
            // btnAddNote
            // 
            this.btnAddNote.BackgroundImage = global::SELNEDEX.Properties.Resources.note_add;
            this.btnAddNote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddNote.Location = new System.Drawing.Point(222, 25);
            this.btnAddNote.Name = "btnAddNote";
            this.btnAddNote.Size = new System.Drawing.Size(24, 24);
            this.btnAddNote.TabIndex = 7;
            this.btnAddNote.UseVisualStyleBackColor = true;
            this.btnAddNote.Click += new System.EventHandler(this.btnAddNote_Click);
            // 
            // btnEditNote
            // 
            this.btnEditNote.BackgroundImage = global::SELNEDEX.Properties.Resources.note_edit;
            this.btnEditNote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditNote.Location = new System.Drawing.Point(222, 49);
            this.btnEditNote.Name = "btnEditNote";
            this.btnEditNote.Size = new System.Drawing.Size(24, 24);
            this.btnEditNote.TabIndex = 7;
            this.btnEditNote.UseVisualStyleBackColor = true;
            this.btnEditNote.Click += new System.EventHandler(this.btnEditNote_Click);
            // 
            // btnRemoveNote
            // 
            this.btnRemoveNote.BackgroundImage = global::SELNEDEX.Properties.Resources.note_delete;
            this.btnRemoveNote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRemoveNote.Location = new System.Drawing.Point(222, 73);
            this.btnRemoveNote.Name = "btnRemoveNote";
            this.btnRemoveNote.Size = new System.Drawing.Size(24, 24);
            this.btnRemoveNote.TabIndex = 7;
            this.btnRemoveNote.UseVisualStyleBackColor = true;
            this.btnRemoveNote.Click += new System.EventHandler(this.btnRemoveNote_Click);
            // 
            // lstUserNotes
            // 
            this.lstUserNotes.FormattingEnabled = true;
            this.lstUserNotes.Location = new System.Drawing.Point(4, 26);
            this.lstUserNotes.Name = "lstUserNotes";
            this.lstUserNotes.Size = new System.Drawing.Size(217, 56);
            this.lstUserNotes.TabIndex = 0;
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label30.Location = new System.Drawing.Point(4, 99);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(217, 15);
            this.label30.TabIndex = 5;
            this.label30.Text = "Additional Conditions";
            // 
            // tabNotes
            // 
            this.tabNotes.Controls.Add(this.panelNotes);
            this.tabNotes.Location = new System.Drawing.Point(811, 0);
            this.tabNotes.Name = "tabNotes";
            this.tabNotes.Size = new System.Drawing.Size(232, 242);
            this.tabNotes.TabIndex = 9;
            this.tabNotes.TabStop = false;
            this.tabNotes.Text = "Notes";
            // 
            // DriveDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 641);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.tabNotes);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.menuStrip1;
            this.Name = "DriveDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DriveDetail_FormClosed);
            this.Load += new System.EventHandler(this.DriveDetail_Load);
            this.Resize += new System.EventHandler(this.DriveDetail_Resize);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panelNotes.ResumeLayout(false);
            this.panelNotes.PerformLayout();
            this.tabNotes.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnNextPage;
        private System.Windows.Forms.Button btnPrintToFile;
        private System.Windows.Forms.Button btnShorterBelt;
        private System.Windows.Forms.Button btnLongerBelt;
        private System.Windows.Forms.Button btnNarrowerBelt;
        private System.Windows.Forms.Button btnWiderBelt;
        private System.Windows.Forms.ComboBox cmboZoom;
        private System.Windows.Forms.CheckBox chkShowDrivePrice;
        private System.Windows.Forms.CheckBox chkShowNoise;
        private System.Windows.Forms.CheckBox chkShowES;
        private System.Windows.Forms.Button btnUnitScheme;
        private System.Windows.Forms.MainMenu menuStrip1;
        private System.Windows.Forms.MenuItem fileMenuItem;
        private System.Windows.Forms.MenuItem saveMenuItem;
        private System.Windows.Forms.MenuItem toolStripMenuItem1;
        private System.Windows.Forms.MenuItem closeMenuItem;
        private System.Windows.Forms.MenuItem viewMenuItem;
        private System.Windows.Forms.MenuItem zoom100MenuItem;
        private System.Windows.Forms.MenuItem zoom75MenuItem;
        private System.Windows.Forms.MenuItem zoom50MenuItem;
        private System.Windows.Forms.MenuItem navigationMenuItem;
        private System.Windows.Forms.MenuItem nextShorterBeltMenuItem;
        private System.Windows.Forms.MenuItem nextLongerBeltMenuItem;
        private System.Windows.Forms.MenuItem toolStripMenuItem2;
        private System.Windows.Forms.MenuItem nextNarrowerBeltMenuItem;
        private System.Windows.Forms.MenuItem nextWiderBeltMenuItem;
        private System.Windows.Forms.MenuItem zoomFullPageMenuItem;
        private System.Windows.Forms.MenuItem zoom200MenuItem;
        private System.Windows.Forms.MenuItem printMenuItem;
        private System.Windows.Forms.MenuItem toolStripMenuItem3;
        private System.Windows.Forms.MenuItem refreshMenuItem;
        private System.Windows.Forms.MenuItem optionsMenuItem;
        private System.Windows.Forms.MenuItem unitsOfMeasureMenuItem;
        private System.Windows.Forms.MenuItem menuItemLanguages;
        private System.Windows.Forms.MenuItem englishMenuItem;
        private System.Windows.Forms.MenuItem menuContactInfo;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.Button btnPreviousPage;
        private System.Windows.Forms.Button btnEnergySav;
        private System.Windows.Forms.MenuItem menuPdfIt;
        private System.Windows.Forms.MenuItem menuMailIt;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnContactInfo;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.CheckBox chkSelectNotes;
        private System.Windows.Forms.CheckBox chkTensionDetails;
        private System.Windows.Forms.MenuItem menuPrintLabel;
        private System.Windows.Forms.Button PrintLabel;
        private System.Windows.Forms.Button buttonDriveConditions;
		private System.Windows.Forms.MenuItem menuDriveConditions;
		private System.Windows.Forms.Panel panelNotes;
		private System.Windows.Forms.CheckBox chkNote;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label29;
		private Midelor.Controls.baseTextBox txtNotes;
		private System.Windows.Forms.Button btnAddNote;
		private System.Windows.Forms.Button btnEditNote;
		private System.Windows.Forms.ListBox lstUserNotes;
		private System.Windows.Forms.Button btnRemoveNote;
		private System.Windows.Forms.GroupBox tabNotes;
    }
}
