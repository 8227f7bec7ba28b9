namespace ALVIRIO.PrintPreview
{
	partial class frmPrint
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region  Windows Form Designer generated code 
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrint));
			this.ddLayout = new System.Windows.Forms.ToolStripDropDownButton();
			this.layout1x1 = new ToolStripRadioButtonMenuItem();
			this.layout1x2 = new ToolStripRadioButtonMenuItem();
			this.layout1x3 = new ToolStripRadioButtonMenuItem();
			this.layout2x2 = new ToolStripRadioButtonMenuItem();
			this.layout2x3 = new ToolStripRadioButtonMenuItem();
			this.cmdClose = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdNext = new System.Windows.Forms.ToolStripButton();
			this.cmdPrevious = new System.Windows.Forms.ToolStripButton();
			this.txtPage = new System.Windows.Forms.ToolStripTextBox();
			this.lblPage = new System.Windows.Forms.ToolStripLabel();
			this.cmdExport = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ddZoom = new System.Windows.Forms.ToolStripDropDownButton();
			this.zoomAuto = new ToolStripRadioButtonMenuItem();
			this.zoom400 = new ToolStripRadioButtonMenuItem();
			this.zoom200 = new ToolStripRadioButtonMenuItem();
			this.zoom100 = new ToolStripRadioButtonMenuItem();
			this.zoom75 = new ToolStripRadioButtonMenuItem();
			this.zoom50 = new ToolStripRadioButtonMenuItem();
			this.zoom25 = new ToolStripRadioButtonMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdPrint = new System.Windows.Forms.ToolStripButton();
			this.dlgSave = new System.Windows.Forms.SaveFileDialog();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.previewMain = new ALVIRIOPreviewControl();
			this.alvirioPrintDocument1 = new ALVIRIOPrintDocument();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ddLayout
			// 
			this.ddLayout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.layout1x1,
						this.layout1x2,
						this.layout1x3,
						this.layout2x2,
						this.layout2x3});
			this.ddLayout.Image = ((System.Drawing.Image)(resources.GetObject("ddLayout.Image")));
			this.ddLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddLayout.Name = "ddLayout";
			this.ddLayout.Size = new System.Drawing.Size(74, 22);
			this.ddLayout.Text = "Display";
			this.ddLayout.ToolTipText = "Set the number of pages to display.";
			// 
			// layout1x1
			// 
			this.layout1x1.CheckOnClick = true;
			this.layout1x1.Name = "layout1x1";
			this.layout1x1.Size = new System.Drawing.Size(91, 22);
			this.layout1x1.Tag = "1x1";
			this.layout1x1.Text = "1x1";
			this.layout1x1.Click += new System.EventHandler(this.PageLayoutClick);
			// 
			// layout1x2
			// 
			this.layout1x2.CheckOnClick = true;
			this.layout1x2.Name = "layout1x2";
			this.layout1x2.Size = new System.Drawing.Size(91, 22);
			this.layout1x2.Tag = "1x2";
			this.layout1x2.Text = "1x2";
			this.layout1x2.Click += new System.EventHandler(this.PageLayoutClick);
			// 
			// layout1x3
			// 
			this.layout1x3.CheckOnClick = true;
			this.layout1x3.Name = "layout1x3";
			this.layout1x3.Size = new System.Drawing.Size(91, 22);
			this.layout1x3.Tag = "1x3";
			this.layout1x3.Text = "1x3";
			this.layout1x3.Click += new System.EventHandler(this.PageLayoutClick);
			// 
			// layout2x2
			// 
			this.layout2x2.CheckOnClick = true;
			this.layout2x2.Name = "layout2x2";
			this.layout2x2.Size = new System.Drawing.Size(91, 22);
			this.layout2x2.Tag = "2x2";
			this.layout2x2.Text = "2x2";
			this.layout2x2.Click += new System.EventHandler(this.PageLayoutClick);
			// 
			// layout2x3
			// 
			this.layout2x3.CheckOnClick = true;
			this.layout2x3.Name = "layout2x3";
			this.layout2x3.Size = new System.Drawing.Size(91, 22);
			this.layout2x3.Tag = "2x3";
			this.layout2x3.Text = "2x3";
			this.layout2x3.Click += new System.EventHandler(this.PageLayoutClick);
			// 
			// cmdClose
			// 
			this.cmdClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdClose.Image = ((System.Drawing.Image)(resources.GetObject("cmdClose.Image")));
			this.cmdClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(56, 22);
			this.cmdClose.Text = "Close";
			this.cmdClose.Click += new System.EventHandler(this.CmdCloseClick);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// cmdNext
			// 
			this.cmdNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdNext.Image = ((System.Drawing.Image)(resources.GetObject("cmdNext.Image")));
			this.cmdNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.Size = new System.Drawing.Size(51, 22);
			this.cmdNext.Text = "Next";
			this.cmdNext.ToolTipText = "Next Page";
			this.cmdNext.Click += new System.EventHandler(this.CmdNextClick);
			// 
			// cmdPrevious
			// 
			this.cmdPrevious.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdPrevious.Image = ((System.Drawing.Image)(resources.GetObject("cmdPrevious.Image")));
			this.cmdPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdPrevious.Name = "cmdPrevious";
			this.cmdPrevious.Size = new System.Drawing.Size(72, 22);
			this.cmdPrevious.Text = "Previous";
			this.cmdPrevious.ToolTipText = "Previous Page";
			this.cmdPrevious.Click += new System.EventHandler(this.CmdPreviousClick);
			// 
			// txtPage
			// 
			this.txtPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.txtPage.Name = "txtPage";
			this.txtPage.Size = new System.Drawing.Size(50, 25);
			this.txtPage.Leave += new System.EventHandler(this.TxtPageLeave);
			this.txtPage.TextChanged += new System.EventHandler(this.TxtPageTextChanged);
			// 
			// lblPage
			// 
			this.lblPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.lblPage.Name = "lblPage";
			this.lblPage.Size = new System.Drawing.Size(33, 15);
			this.lblPage.Text = "Page";
			// 
			// cmdExport
			// 
			this.cmdExport.Image = ((System.Drawing.Image)(resources.GetObject("cmdExport.Image")));
			this.cmdExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdExport.Name = "cmdExport";
			this.cmdExport.Size = new System.Drawing.Size(69, 22);
			this.cmdExport.Text = "Export...";
			this.cmdExport.ToolTipText = "Export as PDF";
			this.cmdExport.Click += new System.EventHandler(this.CmdExportClick);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// ddZoom
			// 
			this.ddZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.zoomAuto,
						this.zoom400,
						this.zoom200,
						this.zoom100,
						this.zoom75,
						this.zoom50,
						this.zoom25});
			this.ddZoom.Image = ((System.Drawing.Image)(resources.GetObject("ddZoom.Image")));
			this.ddZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddZoom.Name = "ddZoom";
			this.ddZoom.Size = new System.Drawing.Size(68, 22);
			this.ddZoom.Text = "Zoom";
			this.ddZoom.ToolTipText = "Set the Zoom level.";
			// 
			// zoomAuto
			// 
			this.zoomAuto.CheckOnClick = true;
			this.zoomAuto.Name = "zoomAuto";
			this.zoomAuto.Size = new System.Drawing.Size(102, 22);
			this.zoomAuto.Text = "Auto";
			this.zoomAuto.Click += new System.EventHandler(this.ZoomAutoClick);
			// 
			// zoom400
			// 
			this.zoom400.CheckOnClick = true;
			this.zoom400.Name = "zoom400";
			this.zoom400.Size = new System.Drawing.Size(102, 22);
			this.zoom400.Tag = "4.00";
			this.zoom400.Text = "400%";
			this.zoom400.Click += new System.EventHandler(this.ZoomLevelClick);
			// 
			// zoom200
			// 
			this.zoom200.CheckOnClick = true;
			this.zoom200.Name = "zoom200";
			this.zoom200.Size = new System.Drawing.Size(102, 22);
			this.zoom200.Tag = "2.00";
			this.zoom200.Text = "200%";
			this.zoom200.Click += new System.EventHandler(this.ZoomLevelClick);
			// 
			// zoom100
			// 
			this.zoom100.CheckOnClick = true;
			this.zoom100.Name = "zoom100";
			this.zoom100.Size = new System.Drawing.Size(102, 22);
			this.zoom100.Tag = "1.00";
			this.zoom100.Text = "100%";
			this.zoom100.Click += new System.EventHandler(this.ZoomLevelClick);
			// 
			// zoom75
			// 
			this.zoom75.CheckOnClick = true;
			this.zoom75.Name = "zoom75";
			this.zoom75.Size = new System.Drawing.Size(102, 22);
			this.zoom75.Tag = "0.75";
			this.zoom75.Text = "75%";
			this.zoom75.Click += new System.EventHandler(this.ZoomLevelClick);
			// 
			// zoom50
			// 
			this.zoom50.CheckOnClick = true;
			this.zoom50.Name = "zoom50";
			this.zoom50.Size = new System.Drawing.Size(102, 22);
			this.zoom50.Tag = "0.50";
			this.zoom50.Text = "50%";
			this.zoom50.Click += new System.EventHandler(this.ZoomLevelClick);
			// 
			// zoom25
			// 
			this.zoom25.CheckOnClick = true;
			this.zoom25.Name = "zoom25";
			this.zoom25.Size = new System.Drawing.Size(102, 22);
			this.zoom25.Tag = "0.25";
			this.zoom25.Text = "25%";
			this.zoom25.Click += new System.EventHandler(this.ZoomLevelClick);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// cmdPrint
			// 
			this.cmdPrint.Image = ((System.Drawing.Image)(resources.GetObject("cmdPrint.Image")));
			this.cmdPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdPrint.Name = "cmdPrint";
			this.cmdPrint.Size = new System.Drawing.Size(52, 22);
			this.cmdPrint.Text = "Print";
			this.cmdPrint.ToolTipText = "Print the document.";
			this.cmdPrint.Click += new System.EventHandler(this.CmdPrintClick);
			// 
			// dlgSave
			// 
			this.dlgSave.DefaultExt = "pdf";
			this.dlgSave.Filter = "pdf documents (*.pdf)|*.pdf";
			this.dlgSave.RestoreDirectory = true;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.cmdPrint,
						this.cmdExport,
						this.toolStripSeparator1,
						this.ddZoom,
						this.toolStripSeparator2,
						this.ddLayout,
						this.cmdClose,
						this.toolStripSeparator3,
						this.cmdNext,
						this.cmdPrevious,
						this.txtPage,
						this.lblPage});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(539, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// previewMain
			// 
			this.previewMain.AutoZoom = false;
			this.previewMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.previewMain.Location = new System.Drawing.Point(0, 25);
			this.previewMain.Name = "previewMain";
			this.previewMain.Size = new System.Drawing.Size(539, 241);
			this.previewMain.TabIndex = 1;
			this.previewMain.Zoom = 0.19760479041916168D;
			this.previewMain.ScrollMouseWheel += new System.Windows.Forms.MouseEventHandler(this.previewMain_ScrollMouseWheel);
			this.previewMain.StartPageChanged += new System.EventHandler(this.PreviewMainStartPageChanged);
			// 
			// alvirioPrintDocument1
			// 
			this.alvirioPrintDocument1.DefaultUnits = ALVIRIO.PrintPreview.PageUnits.Display;
			// 
			// frmPrint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(539, 266);
			this.Controls.Add(this.previewMain);
			this.Controls.Add(this.toolStrip1);
			this.Name = "frmPrint";
			this.ShowIcon = false;
			this.Text = "Print Preview";
			this.Load += new System.EventHandler(this.FrmPrintLoad);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private ALVIRIOPrintDocument alvirioPrintDocument1;
		private ALVIRIOPreviewControl previewMain;
		private System.Windows.Forms.SaveFileDialog dlgSave;
		private ToolStripRadioButtonMenuItem layout2x3;
		private ToolStripRadioButtonMenuItem layout2x2;
		private ToolStripRadioButtonMenuItem layout1x3;
		private System.Windows.Forms.ToolStripLabel lblPage;
		private System.Windows.Forms.ToolStripTextBox txtPage;
		private System.Windows.Forms.ToolStripButton cmdPrevious;
		private System.Windows.Forms.ToolStripButton cmdNext;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton cmdClose;
		private ToolStripRadioButtonMenuItem layout1x2;
		private ToolStripRadioButtonMenuItem layout1x1;
		private System.Windows.Forms.ToolStripDropDownButton ddLayout;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private ToolStripRadioButtonMenuItem zoom25;
		private ToolStripRadioButtonMenuItem zoom50;
		private ToolStripRadioButtonMenuItem zoom75;
		private ToolStripRadioButtonMenuItem zoom100;
		private ToolStripRadioButtonMenuItem zoom200;
		private ToolStripRadioButtonMenuItem zoom400;
		private ToolStripRadioButtonMenuItem zoomAuto;
		private System.Windows.Forms.ToolStripDropDownButton ddZoom;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton cmdExport;
		private System.Windows.Forms.ToolStripButton cmdPrint;
		private System.Windows.Forms.ToolStrip toolStrip1;
		#endregion
	}
}
