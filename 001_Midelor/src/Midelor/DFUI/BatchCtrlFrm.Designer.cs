namespace Midelor.DFUI
{
    partial class BatchCtrlFrm
    {
        enum surveyCtlMode { Automated, Manual, Test }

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GotoDrive = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPowerTest = new System.Windows.Forms.Button();
            this.ProcessBatch = new System.Windows.Forms.Button();
            this.Next = new System.Windows.Forms.Button();
            this.Previous = new System.Windows.Forms.Button();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewBatchInputForm = new System.Windows.Forms.ToolStripMenuItem();
            this.Open = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenExcelBatchFile = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenBatchFileSDF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveSDF = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseSurveyProcessor = new System.Windows.Forms.ToolStripMenuItem();
            this.modeToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.Tension = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Replacement = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.autoSelectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearCurrentSelectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DriveSelectionText = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.menuStrip2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // GotoDrive
            // 
            this.GotoDrive.Location = new System.Drawing.Point(69, 69);
            this.GotoDrive.Name = "GotoDrive";
            this.GotoDrive.Size = new System.Drawing.Size(70, 24);
            this.GotoDrive.TabIndex = 22;
            this.GotoDrive.Text = "Go to Drive";
            this.GotoDrive.UseVisualStyleBackColor = true;
            this.GotoDrive.Click += new System.EventHandler(this.GotoDrive_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnPowerTest);
            this.groupBox1.Controls.Add(this.ProcessBatch);
            this.groupBox1.Controls.Add(this.Next);
            this.groupBox1.Controls.Add(this.Previous);
            this.groupBox1.Controls.Add(this.menuStrip2);
            this.groupBox1.Controls.Add(this.GotoDrive);
            this.groupBox1.Controls.Add(this.DriveSelectionText);
            this.groupBox1.Location = new System.Drawing.Point(8, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(228, 140);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Batch Processor";
            // 
            // btnPowerTest
            // 
            this.btnPowerTest.Location = new System.Drawing.Point(117, 99);
            this.btnPowerTest.Name = "btnPowerTest";
            this.btnPowerTest.Size = new System.Drawing.Size(105, 29);
            this.btnPowerTest.TabIndex = 25;
            this.btnPowerTest.Text = "Power Test";
            this.btnPowerTest.UseVisualStyleBackColor = true;
            this.btnPowerTest.Click += new System.EventHandler(this.btnPowerTest_Click);
            // 
            // ProcessBatch
            // 
            this.ProcessBatch.Location = new System.Drawing.Point(6, 97);
            this.ProcessBatch.Name = "ProcessBatch";
            this.ProcessBatch.Size = new System.Drawing.Size(105, 31);
            this.ProcessBatch.TabIndex = 24;
            this.ProcessBatch.Text = "Re-Process Batch";
            this.ProcessBatch.UseVisualStyleBackColor = true;
            this.ProcessBatch.Click += new System.EventHandler(this.ProcessBatch_Click);
            // 
            // Next
            // 
            this.Next.Location = new System.Drawing.Point(158, 43);
            this.Next.Name = "Next";
            this.Next.Size = new System.Drawing.Size(48, 37);
            this.Next.TabIndex = 6;
            this.Next.Text = ">>";
            this.Next.UseVisualStyleBackColor = true;
            this.Next.Click += new System.EventHandler(this.NextDrive_Click);
            // 
            // Previous
            // 
            this.Previous.Location = new System.Drawing.Point(6, 43);
            this.Previous.Name = "Previous";
            this.Previous.Size = new System.Drawing.Size(48, 37);
            this.Previous.TabIndex = 5;
            this.Previous.Text = "<<";
            this.Previous.UseVisualStyleBackColor = true;
            this.Previous.Click += new System.EventHandler(this.PreviousDrive_Click);
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.modeToolStrip,
            this.toolStripMenuItem2});
            this.menuStrip2.Font = this.Font;
            this.menuStrip2.Location = new System.Drawing.Point(3, 16);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(222, 24);
            this.menuStrip2.TabIndex = 1;
            this.menuStrip2.Text = "menuStrip2";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.Open,
            this.toolStripMenuItem3,
            this.CloseSurveyProcessor});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
            this.toolStripMenuItem1.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewBatchInputForm});
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.newToolStripMenuItem.Text = "New";
            // 
            // NewBatchInputForm
            // 
            this.NewBatchInputForm.Name = "NewBatchInputForm";
            this.NewBatchInputForm.Size = new System.Drawing.Size(183, 22);
            this.NewBatchInputForm.Text = "Batch input form .xls";
            this.NewBatchInputForm.Click += new System.EventHandler(this.NewBatchInputForm_Click);
            // 
            // Open
            // 
            this.Open.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenExcelBatchFile,
            this.OpenBatchFileSDF});
            this.Open.Name = "Open";
            this.Open.Size = new System.Drawing.Size(103, 22);
            this.Open.Text = "Open";
            // 
            // OpenExcelBatchFile
            // 
            this.OpenExcelBatchFile.Name = "OpenExcelBatchFile";
            this.OpenExcelBatchFile.Size = new System.Drawing.Size(147, 22);
            this.OpenExcelBatchFile.Text = "Batch File .xls";
            this.OpenExcelBatchFile.Click += new System.EventHandler(this.OpenExcelBatchFile_Click);
            // 
            // OpenBatchFileSDF
            // 
            this.OpenBatchFileSDF.Name = "OpenBatchFileSDF";
            this.OpenBatchFileSDF.Size = new System.Drawing.Size(147, 22);
            this.OpenBatchFileSDF.Text = "Batch File  sdf";
            this.OpenBatchFileSDF.Click += new System.EventHandler(this.OpenBatchFileSDF_Click);
            this.OpenBatchFileSDF.Enabled = false;
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveExcel,
            this.SaveSDF,
            this.pDFsToolStripMenuItem});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItem3.Text = "Save";
            // 
            // SaveExcel
            // 
            this.SaveExcel.Name = "SaveExcel";
            this.SaveExcel.Size = new System.Drawing.Size(120, 22);
            this.SaveExcel.Text = "To Excel";
            this.SaveExcel.Click += new System.EventHandler(this.SaveToExcel_Click);
            // 
            // SaveSDF
            // 
            this.SaveSDF.Name = "SaveSDF";
            this.SaveSDF.Size = new System.Drawing.Size(120, 22);
            this.SaveSDF.Text = "To SDF";
            this.SaveSDF.Click += new System.EventHandler(this.SaveSDF_Click);
            this.SaveSDF.Enabled = false;
            // 
            // pDFsToolStripMenuItem
            // 
            this.pDFsToolStripMenuItem.Name = "pDFsToolStripMenuItem";
            this.pDFsToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.pDFsToolStripMenuItem.Text = "To PDF\'s";
            this.pDFsToolStripMenuItem.Click += new System.EventHandler(this.pDFsToolStripMenuItem_Click);
            // 
            // CloseSurveyProcessor
            // 
            this.CloseSurveyProcessor.Name = "CloseSurveyProcessor";
            this.CloseSurveyProcessor.Size = new System.Drawing.Size(103, 22);
            this.CloseSurveyProcessor.Text = "Close";
            this.CloseSurveyProcessor.Click += new System.EventHandler(this.CloseSurveyProcessor_Click);
            // 
            // modeToolStrip
            // 
            this.modeToolStrip.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tension,
            this.testToolStripMenuItem,
            this.Replacement});
            this.modeToolStrip.Name = "modeToolStrip";
            this.modeToolStrip.Size = new System.Drawing.Size(50, 20);
            this.modeToolStrip.Text = "Mode";
            // 
            // Tension
            // 
            this.Tension.Name = "Tension";
            this.Tension.Size = new System.Drawing.Size(152, 22);
            this.Tension.Text = "Tension";
            this.Tension.Click += new System.EventHandler(this.Tension_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.testToolStripMenuItem.Text = "Test";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            this.testToolStripMenuItem.Visible = false;
            // 
            // Replacement
            // 
            this.Replacement.Name = "Replacement";
            this.Replacement.Size = new System.Drawing.Size(152, 22);
            this.Replacement.Text = "Replacement";
            this.Replacement.Click += new System.EventHandler(this.Replacement_Click);
            this.Replacement.Visible = false;
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoSelectMenuItem,
            this.clearAllMenuItem,
            this.clearCurrentSelectionMenuItem});
            this.toolStripMenuItem2.Font = this.Font;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(102, 20);
            this.toolStripMenuItem2.Text = "Select Solutions";
            // 
            // autoSelectMenuItem
            // 
            this.autoSelectMenuItem.Name = "autoSelectMenuItem";
            this.autoSelectMenuItem.Size = new System.Drawing.Size(195, 22);
            this.autoSelectMenuItem.Text = "AutoSelect";
            this.autoSelectMenuItem.Click += new System.EventHandler(this.autoSelectToolStripMenuItem_Click);
            // 
            // clearAllMenuItem
            // 
            this.clearAllMenuItem.Name = "clearAllMenuItem";
            this.clearAllMenuItem.Size = new System.Drawing.Size(195, 22);
            this.clearAllMenuItem.Text = "Clear all Selections";
            this.clearAllMenuItem.Click += new System.EventHandler(this.clearSolutionsToolStripMenuItem_Click);
            // 
            // clearCurrentSelectionMenuItem
            // 
            this.clearCurrentSelectionMenuItem.Name = "clearCurrentSelectionMenuItem";
            this.clearCurrentSelectionMenuItem.Size = new System.Drawing.Size(195, 22);
            this.clearCurrentSelectionMenuItem.Text = "Clear Current Selection";
            this.clearCurrentSelectionMenuItem.Click += new System.EventHandler(this.clearCurrentSolToolStripMenuItem_Click);
            // 
            // DriveSelectionText
            // 
            this.DriveSelectionText.AllowDrop = true;
            this.DriveSelectionText.Location = new System.Drawing.Point(78, 43);
            this.DriveSelectionText.Name = "DriveSelectionText";
            this.DriveSelectionText.Size = new System.Drawing.Size(53, 20);
            this.DriveSelectionText.TabIndex = 23;
            this.DriveSelectionText.Text = "1";
            this.DriveSelectionText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Location = new System.Drawing.Point(-5, -2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(245, 148);
            this.panel2.TabIndex = 33;
            // 
            // BatchCtrlFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "BatchCtrlFrm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(236, 143);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button GotoDrive;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button Next;
        private System.Windows.Forms.Button Previous;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem Open;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem SaveExcel;
        private System.Windows.Forms.ToolStripMenuItem SaveSDF;
        private System.Windows.Forms.ToolStripMenuItem CloseSurveyProcessor;
        private System.Windows.Forms.ToolStripMenuItem modeToolStrip;
        private System.Windows.Forms.ToolStripMenuItem Tension;
        private System.Windows.Forms.ToolStripMenuItem Replacement;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox DriveSelectionText;
        private System.Windows.Forms.ToolStripMenuItem pDFsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem autoSelectMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearCurrentSelectionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenExcelBatchFile;
        private System.Windows.Forms.ToolStripMenuItem OpenBatchFileSDF;
        private System.Windows.Forms.ToolStripMenuItem NewBatchInputForm;
        private System.Windows.Forms.Button ProcessBatch;
        private System.Windows.Forms.Button btnPowerTest;
    }

}
