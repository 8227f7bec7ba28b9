namespace Midelor.WinControls
{
    partial class RtfViewerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnPrint = new System.Windows.Forms.Button();
            this.rtfBox = new Midelor.WinControls.RichTextBoxPrintable();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.btnClose = new System.Windows.Forms.Button();
            this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrinting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintingPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintingPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintingPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrint.Location = new System.Drawing.Point(151, 350);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(136, 23);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // rtfBox
            // 
            this.rtfBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtfBox.Location = new System.Drawing.Point(13, 27);
            this.rtfBox.Name = "rtfBox";
            this.rtfBox.ReadOnly = true;
            this.rtfBox.Size = new System.Drawing.Size(561, 317);
            this.rtfBox.TabIndex = 4;
            this.rtfBox.Text = "";
            // 
            // mnuMain
            // 
            this.mnuMain.BackColor = System.Drawing.SystemColors.Control;
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrinting,
            this.mnuSave});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(586, 24);
            this.mnuMain.TabIndex = 5;
            this.mnuMain.Text = "menuStrip1";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.Location = new System.Drawing.Point(293, 350);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(136, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // mnuSave
            // 
            this.mnuSave.Image = Midelor.WinControls.Resource.disk;
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.Size = new System.Drawing.Size(59, 20);
            this.mnuSave.Text = "Save";
            this.mnuSave.Visible = false;
            this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
            // 
            // mnuPrinting
            // 
            this.mnuPrinting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrintingPageSetup,
            this.mnuPrintingPrintPreview,
            this.toolStripSeparator1,
            this.mnuPrintingPrint});
            this.mnuPrinting.Image = Midelor.WinControls.Resource.printer;
            this.mnuPrinting.Name = "mnuPrinting";
            this.mnuPrinting.Size = new System.Drawing.Size(77, 20);
            this.mnuPrinting.Text = "Printing";
            // 
            // mnuPrintingPageSetup
            // 
            this.mnuPrintingPageSetup.Name = "mnuPrintingPageSetup";
            this.mnuPrintingPageSetup.Size = new System.Drawing.Size(152, 22);
            this.mnuPrintingPageSetup.Text = "Page Setup";
            this.mnuPrintingPageSetup.Click += new System.EventHandler(this.mnuPrintingPageSetup_Click);
            // 
            // mnuPrintingPrintPreview
            // 
            this.mnuPrintingPrintPreview.Name = "mnuPrintingPrintPreview";
            this.mnuPrintingPrintPreview.Size = new System.Drawing.Size(152, 22);
            this.mnuPrintingPrintPreview.Text = "Print Preview";
            this.mnuPrintingPrintPreview.Click += new System.EventHandler(this.mnuPrintingPrintPreview_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuPrintingPrint
            // 
            this.mnuPrintingPrint.Name = "mnuPrintingPrint";
            this.mnuPrintingPrint.Size = new System.Drawing.Size(152, 22);
            this.mnuPrintingPrint.Text = "Print";
            this.mnuPrintingPrint.Click += new System.EventHandler(this.mnuPrintingPrint_Click);
            // 
            // RtfViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 385);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.rtfBox);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.mnuMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MainMenuStrip = this.mnuMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(420, 200);
            this.Name = "RtfViewerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rtf Viewer";
            this.Load += new System.EventHandler(this.RtfViewerForm_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnPrint;
        private RichTextBoxPrintable rtfBox;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuPrinting;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintingPageSetup;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintingPrintPreview;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintingPrint;
        private System.Windows.Forms.ToolStripMenuItem mnuSave;
    }
}
