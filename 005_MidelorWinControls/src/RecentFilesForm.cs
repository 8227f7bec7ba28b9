/*
 * Shows a list of recent files that still exist, optionally narrowed to one program, and returns
 * the file the user picks. The static ShowDialog is the only entry point because the constructor
 * is private. It passes in the collection and program filter, and Load fills the list from them.
 * When nothing is available, the button text switches to Close, and btnOpen_Click uses that text
 * to decide between cancel and open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using Midelor.Shared;
using Midelor.Shared.Extensions.ListBoxExtensions;
using Midelor.Shared.Users;

namespace Midelor.WinControls
{
    public class RecentFilesForm : Form
    {
        /// <summary>
        /// Returns the selected RecentFile when the dialog ends with OK, and null otherwise. A null
        /// program means every file in the collection is listed.
        /// </summary>
        public static RecentFile ShowDialog(RecentFileCollection recentFiles,string program=null)
        {
            RecentFilesForm frm = new RecentFilesForm();
            frm.myRecentFiles = recentFiles;
            frm.myFile = null;
            frm.myProgram = program;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                return frm.myFile;
            else
                return null;
        }

        private IContainer components = null;

        private ListBox lstRecentFiles;
        private Button btnOpen;

        RecentFileCollection myRecentFiles;
        RecentFile myFile;
        string myProgram;

        private RecentFilesForm()
        {
            InitializeComponent();
        }

        private void RecentFilesForm_Load(object sender, EventArgs e)
        {
            this.Text = SharedResources.RecentFiles;
            btnOpen.Text = SharedResources.Open;
            LoadRecentFiles();
            if (lstRecentFiles.Items.Count > 0)
                lstRecentFiles.SelectedIndex = 0;
        }

        /// <summary>
        /// Calls Clean on the collection before reading it. A program name selects the
        /// sub-collection from the indexer. After the list box is auto-sized, the form is made 10
        /// pixels wider than it.
        /// </summary>
        private void LoadRecentFiles()
        {
            myRecentFiles.Clean();
            if (myProgram == null)
                LoadFiles(myRecentFiles);
            else
                LoadFiles(myRecentFiles[myProgram]);
            ListBoxExtensions.AutoSize(lstRecentFiles);
            this.Width = lstRecentFiles.Width + 10;
        }

        /// <summary>
        /// Only an entirely empty source gets the placeholder row and the Close caption. If the
        /// source has entries but none of them exist, the list stays empty and the button still
        /// reads Open.
        /// </summary>
        private void LoadFiles(System.Collections.IEnumerable files)
        {
            if (files.OfType<RecentFile>().Count() == 0)
            {
                lstRecentFiles.Items.Add("(no recent files)");
                btnOpen.Text = SharedResources.Close;
                return;
            }

            foreach (RecentFile file in files)
            {
                if (file.Exists)
                {
                    lstRecentFiles.Items.Add(file);
                } 
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the empty-state flag set by LoadFiles, so changing
            // either caption logic affects the other.
            if (btnOpen.Text == SharedResources.Close)
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            else
            {
                
                // Covers the case of entries that all failed the Exists check, which leaves zero
                // items while the button still reads Open.
                if (lstRecentFiles.Items.Count == 0)
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                else
                {
                    myFile = lstRecentFiles.SelectedItem as RecentFile;
                    
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
 
            }
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.lstRecentFiles = new System.Windows.Forms.ListBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstRecentFiles
            // 
            this.lstRecentFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstRecentFiles.FormattingEnabled = true;
            this.lstRecentFiles.Location = new System.Drawing.Point(1, 2);
            this.lstRecentFiles.Name = "lstRecentFiles";
            this.lstRecentFiles.Size = new System.Drawing.Size(347, 134);
            this.lstRecentFiles.TabIndex = 0;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOpen.Location = new System.Drawing.Point(70, 143);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(213, 21);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // RecentFilesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 169);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.lstRecentFiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "RecentFilesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recent Files";
            this.Load += new System.EventHandler(this.RecentFilesForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
