/*
 * Fills a menu item's drop-down with one entry per existing recent file, taken either from the
 * whole RecentFileCollection or from the subset for one program. LoadRecentFiles stores the
 * collection and the program filter, then builds the list. Each later opening of the drop-down
 * rebuilds it through ReloadRecentFiles, so the Exists check drops files that have gone. Clicking
 * an entry raises RecentFileClick with the RecentFile as sender, or marks the entry and reports
 * the file missing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Midelor.Shared.Users;

namespace Midelor.WinControls
{
    public class RecentFilesToolStripMenuItem : ToolStripMenuItem
    {
        /// <summary>
        /// Set only by LoadRecentFiles, and ReloadRecentFiles dereferences it, so LoadRecentFiles
        /// must run before the drop-down is first shown.
        /// </summary>
        private RecentFileCollection myRecentFiles;
        /// <summary>
        /// Null means no filter, so the whole collection is listed; otherwise the collection's
        /// indexer selects that program's files.
        /// </summary>
        private string myProgram;
        private System.ComponentModel.IContainer components = null;

        public RecentFilesToolStripMenuItem()
        {
        }

        public event RecentFileClickEventHandler RecentFileClick;

        protected virtual void OnRecentFileClicked(RecentFile file)
        {
            // Listeners receive the RecentFile itself as the sender argument, not this menu item.
            if (RecentFileClick != null)
                RecentFileClick(file, new EventArgs());
        }

        protected override void OnDropDownShow(EventArgs e)
        {
            // Rebuilding before the base call means the drop-down opens with the current list
            // rather than the one built at load time.
            ReloadRecentFiles();
            base.OnDropDownShow(e);
        }

        public void LoadRecentFiles(RecentFileCollection recentFiles, string program = null)
        {
            myRecentFiles = recentFiles;
            myProgram = program;
            ReloadRecentFiles();
        }

        private void ReloadRecentFiles()
        {
            myRecentFiles.Clean();

            if (myProgram == null)
                LoadFiles(myRecentFiles);
            else
                LoadFiles(myRecentFiles[myProgram]);
        }

        private void LoadFiles(IEnumerable files)
        {
            DropDownItems.Clear();

            // Counts only RecentFile elements; an empty selection gets one placeholder entry that
            // has no click handler.
            if (files.OfType<RecentFile>().Count() == 0)
            {
                DropDownItems.Add("(no recent files)");
                return;
            }

            foreach (RecentFile f in files)
            {
                if (f.Exists)
                {
                    var i = new ToolStripMenuItem();
                    i.Text = f.Filename;
                    // Combining program and filename keeps the item names distinct when the same
                    // filename appears under two programs.
                    i.Name = f.Program + "-" + f.Filename;
                    i.Tag = f;
                    i.Click += delegate(object sender, EventArgs e)
                    {
                        ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                        RecentFile file = (RecentFile)menu.Tag;
                        // Checked again on click because the file may have been removed between
                        // building the menu and the click.
                        if (file.Exists)
                        {
                            OnRecentFileClicked(file);
                        }
                        else
                        { 
                            menu.Image = Resource.error;
                            MessageBox.Show("File not found.");
                        }
                    };
                    DropDownItems.Add(i);
                }
            }
        }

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
            components = new System.ComponentModel.Container();
        }
    }
}
