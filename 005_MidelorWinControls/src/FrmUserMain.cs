/*
 * Shows a modal dialog for picking, adding, editing, deleting and defaulting users held in a
 * clsUserCollection. The users come either from a collection the caller passes in or from a file
 * named by the caller. The list box always starts with an "add new user" entry at row 0, so row r
 * shows collection item r-1; every handler depends on that offset. Button, menu and checkbox state
 * is set again whenever the selection changes. On closing, the dialog saves to the file if one was
 * given, and it insists on a current user before it lets the dialog close normally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Midelor.Shared;
using Midelor.Shared.Users;
using Midelor.Shared.Pricing;

namespace Midelor.WinControls
{
    public class FrmUserMain : Form
    {
        /// <summary>
        /// The collection shown in the list; its SetCurrent, SetDefault, Add and Remove calls carry
        /// every change the dialog makes.
        /// </summary>
        private clsUserCollection Users;
        /// <summary>
        /// Null when the caller supplied the collection, which makes frmUserMain_FormClosing skip
        /// saving; otherwise the file the users were loaded from and are saved back to.
        /// </summary>
        private string userFilePath;

        private bool bIsPA = false;
        /// <summary>
        /// Zero-based collection index to preselect on load; the list row is this value plus 1, and
        /// an out-of-range value falls back to the header row.
        /// </summary>
        public int SelectedUserIndex = 0;
        /// <summary>
        /// Passed to every FrmUserEdit this dialog creates.
        /// </summary>
        private bool bNoModifyPrices;
        /// <summary>
        /// Not set by any constructor, so the caller must assign it before editing or adding users,
        /// because it is handed straight to FrmUserEdit.
        /// </summary>
        public PricingSchemeCollection PricingSchemeCollection;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip mnuUserContext;
        private System.Windows.Forms.ToolStripMenuItem mnuSetCurrent;
        private System.Windows.Forms.ToolStripMenuItem mnuSetDefault;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteUser;
        private System.Windows.Forms.ToolStripMenuItem mnuEditUser;
        private System.Windows.Forms.ToolStripMenuItem mnuAddNewUser;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.GroupBox gbUserManagement;
        private System.Windows.Forms.ListBox lstUsers;
        private System.Windows.Forms.Button cmdDeleteUser;
        private System.Windows.Forms.Button cmdEditUser;
        private System.Windows.Forms.Button cmdSetDefaultUser;
        private System.Windows.Forms.Button cmdSelectUser;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolTip tipMain;
        private System.Windows.Forms.CheckBox chkDefaultUser;
        private System.Windows.Forms.ToolStripMenuItem mnuClearDefault;
        /// <summary>
        /// Set while the selection change syncs chkDefaultUser, so the sync does not set or clear
        /// the default user.
        /// </summary>
        private bool bSyncingDefault;

            /// <summary>
            /// Recursively lists each control that has non-blank text as "Name&lt;tab&gt;width"
            /// lines, with the width divided by the horizontal DPI. For example, a control 192
            /// pixels wide at DpiX 96 reports 2. Controls of the six input types in the list are
            /// skipped together with their children.
            /// </summary>
            private string getControlWidths(Control frm)
            {
                Graphics g = frm.CreateGraphics();
                float d = frm.CreateGraphics().DpiX;

                string ctrlNames = "";
                System.Collections.ArrayList mnager = new System.Collections.ArrayList();

                mnager.Add(typeof(System.Windows.Forms.TextBox));
                mnager.Add(typeof(System.Windows.Forms.ListBox));
                mnager.Add(typeof(System.Windows.Forms.ComboBox));
                mnager.Add(typeof(System.Windows.Forms.TreeView));
                mnager.Add(typeof(System.Windows.Forms.NumericUpDown));
                mnager.Add(typeof(System.Windows.Forms.DateTimePicker));

                for(int i = 0; i < frm.Controls.Count; i++) {
                    if (mnager.Contains(frm.Controls[i].GetType()))
                        continue;
                    Control co = frm.Controls[i];
                    if(co.Text.Trim().Length > 0)
                    {
                        ctrlNames += co.Name + "\t" + (co.Width / d) + "\n";
                    }

                    // Recurses into containers, so controls inside group boxes are listed after
                    // their parent.
                    if (co.Controls.Count > 0)
                        ctrlNames += getControlWidths(co);
                }
                return ctrlNames;
            }

        public FrmUserMain()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Uses the caller's collection without a file, so changes stay in memory and are never
        /// saved here.
        /// </summary>
        public FrmUserMain(clsUserCollection userList, clsUser currentUser, bool bnoModifyPrices, bool ispa):this()
        {
            bIsPA = ispa;
            this.bNoModifyPrices = bnoModifyPrices;
            this.Users = userList;
            this.userFilePath = null;
            this.Users.SetCurrent(currentUser);
        }
        /// <summary>
        /// Loads the users from the file before marking the current one, so SetCurrent can find it
        /// in the loaded list.
        /// </summary>
        public FrmUserMain(string file, clsUser currentUser, bool bnoModifyPrices, bool ispa) : this()
        {
            bIsPA = ispa;
            this.bNoModifyPrices = bnoModifyPrices;
            this.userFilePath = file;
            this.Users = new clsUserCollection();
            this.Users.LoadUsers(this.userFilePath);
            this.Users.SetCurrent(currentUser);
        }

        public FrmUserMain(clsUserCollection userList, clsUser currentUser, bool bnoModifyPrices)
            : this()
        {
            this.bNoModifyPrices = bnoModifyPrices;
            this.Users = userList;
            this.userFilePath = null;
            this.Users.SetCurrent(currentUser);
        }
        public FrmUserMain(string file, clsUser currentUser, bool bnoModifyPrices)
            : this()
        {
            this.bNoModifyPrices = bnoModifyPrices;
            this.userFilePath = file;
            this.Users = new clsUserCollection();
            this.Users.LoadUsers(this.userFilePath);
            this.Users.SetCurrent(currentUser);
        }

        /// <summary>
        /// Rebuilds the rows: the localized header first, then each user in collection order, which
        /// keeps the row = index + 1 mapping.
        /// </summary>
        private void RefreshUserList()
        {
            this.lstUsers.Items.Clear();
            this.lstUsers.Items.Add(SharedResources.frmUserMain_AddNewUser);
            foreach (clsUser user in this.Users)
            {
                this.lstUsers.Items.Add(user);
            }
        }

        private void EditUser()
        {
            // Rows below 1 are the header or no selection, which cannot be edited.
            if (this.lstUsers.SelectedIndex < 1)
                return;

            FrmUserEdit f = new FrmUserEdit(PricingSchemeCollection, bNoModifyPrices);
            f.Usr = (clsUser)lstUsers.SelectedItem;
           
            FormTools.ShowDialog(f, this);
            if (f.DialogResult == DialogResult.OK)
            {
                // Setting DisplayMember to null and back makes the ListBox redraw every item's
                // text, so changed names or flags appear without a rebuild.
                this.lstUsers.DisplayMember = null;
                this.lstUsers.DisplayMember = "ToString";
            }
            f.Dispose();
        }

        private void DeleteUser()
        {
            if (this.lstUsers.SelectedIndex < 0)
                return;

            // Converts the list row to a collection index by subtracting the header row; for
            // example, row 3 deletes Items(2).
            string uID = this.Users.Item(this.lstUsers.SelectedIndex- 1).UserID;
            // Button2 (Cancel) is the default, so pressing Enter does not delete.
            DialogResult ret = MessageBox.Show(string.Format(SharedResources.frmUserMain_ConfirmDelete, uID), SharedResources.frmUserMain_ConfirmDeleteTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (ret == DialogResult.Cancel)
                return;

            this.Users.Remove(this.lstUsers.SelectedIndex - 1);
            this.RefreshUserList();
            // Selects the header, since the removed row no longer exists.
            this.lstUsers.SelectedIndex = 0;
        }
        private void SetDefaultUser()
        {
            // A false result from SetDefault means the selection was not a usable user, and the
            // user is told so.
            if (!this.Users.SetDefault((clsUser)lstUsers.SelectedItem))
            {
                MessageBox.Show(SharedResources.frmUserMain_NoUserSelectedMsg, SharedResources.frmUserMain_NoUserSelectedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.lstUsers.DisplayMember = null;
            this.lstUsers.DisplayMember = "ToString";
            // The selected user is now the default, so the button turns off until a non-default
            // user is selected.
            this.cmdSetDefaultUser.Enabled = false;

        }
    
        private void SetCurrentUser()
        {
            SetCurrentUser((clsUser)this.lstUsers.SelectedItem);
        }

        private void SetCurrentUser(clsUser user)
        {
            if (!this.Users.SetCurrent(user))
            {
                MessageBox.Show(SharedResources.frmUserMain_NoUserSelectedMsg, SharedResources.frmUserMain_NoUserSelectedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.lstUsers.DisplayMember = null;
            this.lstUsers.DisplayMember = "ToString";
            this.cmdSelectUser.Enabled = true;
        }

        /// <summary>
        /// Shows the edit dialog until a user is added or the attempt is given up. Retry after a
        /// duplicate UserID shows the same dialog instance again.
        /// </summary>
        private void NewUser()
        {
            bool addUserSuccess = false;
            FrmUserEdit f = new FrmUserEdit(PricingSchemeCollection, bNoModifyPrices);
            while (FormTools.ShowDialog(f, this) == DialogResult.OK)
            {
                if (!this.Users.Add(f.Usr))
                {
                    if (MessageBox.Show(string.Format(SharedResources.frmUserMain_UserAlreadyExists, f.Usr.UserID), SharedResources.frmUserMain_UserAlreadyExistsTitle, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                // On success the list is rebuilt and the last row is selected.
                addUserSuccess = true;
                RefreshUserList();
                lstUsers.SelectedIndex = this.lstUsers.Items.Count - 1;
                break;
            }
            f.Dispose();
            if (addUserSuccess)
            {
                // Makes the last user in the collection current, then runs the Login handler,
                // which sets the current user from the selected row and closes this dialog.
                this.SetCurrentUser(this.Users.Item(this.Users.Count-1));
                cmdSelectUser_Click(null, null);
                
            }
            // Every user button is enabled only while at least one user exists.
            this.cmdEditUser.Enabled = (this.Users.Count != 0);
            this.cmdDeleteUser.Enabled = (this.Users.Count != 0);
            this.cmdSetDefaultUser.Enabled = (this.Users.Count != 0);
            this.cmdSelectUser.Enabled = (this.Users.Count != 0);
            this.chkDefaultUser.Enabled = (this.Users.Count != 0);
            // Selects the header when the list is empty, otherwise the first user.
            if (this.Users.Count == 0)
                this.lstUsers.SelectedIndex = 0;
            else
                this.lstUsers.SelectedIndex = 1;
            
        }


        private void frmUserMain_Load(object sender, EventArgs e)
        {
            Text = SharedResources.frmUserMain_Title;
            gbUserManagement.Text = SharedResources.frmUserMain_gbUserManagement;
            chkDefaultUser.Text = SharedResources.frmUserMain_chkDefaultUser;
            cmdDeleteUser.Text = SharedResources.frmUserMain_cmdDeleteUser;
            cmdEditUser.Text = SharedResources.frmUserMain_cmdEditUser;
            cmdSetDefaultUser.Text = SharedResources.frmUserMain_cmdSetDefaultUser;
            cmdClose.Text = SharedResources.Close;
            cmdSelectUser.Text = SharedResources.frmUserMain_cmdSelectUser;
            gbUserManagement.Text = SharedResources.About_labelCurrentUser;

            if (this.Users == null)
            {
                this.Users = new clsUserCollection();
            }
          
            this.RefreshUserList();

            // Keeps the preselection in range; for example, with 2 users there are 3 rows, so
            // SelectedUserIndex 2 gives 3 >= 3 and becomes -1, which selects the header.
            if (SelectedUserIndex + 1 >= lstUsers.Items.Count)
                SelectedUserIndex = -1;
            this.lstUsers.SelectedIndex = SelectedUserIndex + 1;
            
            // With no current user the dialog acts as a login prompt, so Close is hidden and a
            // user has to be chosen.
            if (this.Users.CurrentUser == null)
            {
                this.cmdClose.Visible = false;
            }
            else
            {
                // A flagged current user overrides SelectedUserIndex; if several users were
                // flagged, the last one would win.
                for (int i = 0; i < this.Users.Count; i++)
                {
                    if (this.Users.Item(i).CurrentUser == true)
                    {
                        this.lstUsers.SelectedIndex = i + 1;
                    }
                }
            }

            if (this.Users.CurrentUser == null)
                this.Text = SharedResources.frmUserMain_TitleLogin;
            else
                this.Text = SharedResources.frmUserMain_Title;

            // An empty collection opens the new-user dialog straight away.
            if (this.Users.Count == 0)
                this.NewUser();
        }
        
        private void frmUserMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.userFilePath != null)
            {
                // Writes the file only when the collection reports a change.
                if (this.Users.Modified)
                    this.Users.SaveUsers(this.userFilePath);
            }

            // Closing without a current user asks for confirmation; Yes closes with
            // DialogResult.Abort so the caller can tell that nobody logged in, and No cancels the
            // close.
            if (this.Users.CurrentUser == null)
            {
                if (MessageBox.Show(SharedResources.frmUserMain_NotLoggedInMsg, SharedResources.frmUserMain_TitleLogin, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    this.DialogResult = DialogResult.Abort;
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Sets the context menu items from the row under the selection: Set Current only for a
        /// non-current user, and Set Default or Clear Default depending on the user's default flag.
        /// </summary>
        private void mnuUserContext_Opening(object sender, CancelEventArgs e)
        {
            if (lstUsers.SelectedIndex > 0)
            {
                this.mnuDeleteUser.Enabled = true;
                this.mnuEditUser.Enabled = true;
                this.mnuSetCurrent.Enabled = !((clsUser)lstUsers.SelectedItem).CurrentUser;
                this.mnuSetDefault.Visible = !((clsUser)lstUsers.SelectedItem).DefaultUser;
                mnuClearDefault.Visible = ((clsUser)lstUsers.SelectedItem).DefaultUser;
            }
            else
            {
                this.mnuDeleteUser.Enabled = false;
                this.mnuEditUser.Enabled = false;
                this.mnuSetCurrent.Enabled = false;
                this.mnuSetDefault.Enabled = false;
                this.mnuClearDefault.Visible = false;
            }
        }
        /// <summary>
        /// Enables the user buttons only for rows above 0 and mirrors the selected user's default
        /// flag in the checkbox.
        /// </summary>
        private void lstUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstUsers.SelectedIndex > 0)
            {
                this.cmdDeleteUser.Enabled = true;
                this.cmdEditUser.Enabled = true;
                this.cmdSelectUser.Enabled = true;
                this.cmdSetDefaultUser.Enabled = !((clsUser)lstUsers.SelectedItem).DefaultUser;
                chkDefaultUser.Enabled = true;
                // The box only shows the selected user's flag here; bSyncingDefault keeps
                // chkDefaultUser_CheckedChanged from setting or clearing the default.
                bSyncingDefault = true;
                chkDefaultUser.Checked = ((clsUser)lstUsers.SelectedItem).DefaultUser;
                bSyncingDefault = false;
            }
            else
            {
                this.cmdDeleteUser.Enabled = false;
                this.cmdEditUser.Enabled = false;
                this.cmdSelectUser.Enabled = false;
                cmdSetDefaultUser.Enabled = false;
                // The sync guard here stops clearing the box on the header row from also clearing
                // the collection's default.
                bSyncingDefault = true;
                this.chkDefaultUser.Checked = false;
                bSyncingDefault = false;
                this.chkDefaultUser.Enabled = false;
            }
        }
        /// <summary>
        /// Selects the row under the pointer on any mouse button, so a right-click's context menu
        /// acts on that row. Empty space gives IndexFromPoint's no-match value and clears the
        /// selection.
        /// </summary>
        private void lstUsers_MouseDown(object sender, MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);
            this.lstUsers.SelectedIndex = this.lstUsers.IndexFromPoint(p); 
        }

        /// <summary>
        /// Double-clicking the header adds a user; double-clicking a user row edits that user.
        /// </summary>
        private void lstUsers_DoubleClick(object sender, EventArgs e)
        {
            if (lstUsers.SelectedIndex == 0)
            {
                NewUser();
            }
            else if (lstUsers.SelectedIndex > 0)
            {
                this.EditUser();
            }
        }

        private void cmdEditUser_Click(object sender, EventArgs e)
        {
            this.EditUser();
        }
        /// <summary>
        /// Makes the selected row's user current and closes, which runs the save and login checks
        /// in frmUserMain_FormClosing.
        /// </summary>
        private void cmdSelectUser_Click(object sender, EventArgs e)
        {
            this.SetCurrentUser();
            this.Close();
        }
       
        private void cmdSetDefaultUser_Click(object sender, EventArgs e)
        {
            SetDefaultUser();
        }
        private void cmdDeleteUser_Click(object sender, EventArgs e)
        {
            this.DeleteUser();
        }
        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tipSetCurrent_Popup(object sender, PopupEventArgs e)
        {

        }

        /// <summary>
        /// Checking the box makes the selected user the default. Unchecking it removes the flag
        /// from the current default user and resets DefaultIndex to -1, so no user is the default;
        /// the list is then redrawn to show the change.
        /// </summary>
        private void chkDefaultUser_CheckedChanged(object sender, EventArgs e)
        {
            if (bSyncingDefault)
                return;
            if (chkDefaultUser.Checked)
                SetDefaultUser();
            else
            {
                clsUser usr = this.Users.DefaultUser;
                if (usr != null)
                    usr.DefaultUser = false;
                this.Users.DefaultIndex = -1;
                lstUsers.DisplayMember = null;
                lstUsers.DisplayMember = "ToString";
            }

        }

        /// <summary>
        /// Unchecking the box routes through chkDefaultUser_CheckedChanged, which does the
        /// clearing; if the box is already unchecked, no event fires and nothing changes.
        /// </summary>
        private void mnuClearDefault_Click(object sender, EventArgs e)
        {
            this.chkDefaultUser.Checked = false;
        }

        private void mnuAddNewUser_Click(object sender, EventArgs e)
        {
            NewUser();
        }

        private void mnuEditUser_Click(object sender, EventArgs e)
        {
            this.EditUser();
            
        }

        private void mnuDeleteUser_Click(object sender, EventArgs e)
        {
            this.DeleteUser();
        }

        private void mnuSetCurrent_Click(object sender, EventArgs e)
        {
            SetCurrentUser();
        }

        private void mnuSetDefault_Click(object sender, EventArgs e)
        {
            this.SetDefaultUser();
        }

        /// <summary>
        /// Null when no collection exists; otherwise the collection's current user, which callers
        /// read after the dialog closes.
        /// </summary>
        public clsUser CurrentUser
        {
            get
            {
                if (this.Users != null)
                    return this.Users.CurrentUser;
                else
                    return null;
            }
        }

        /// <summary>
        /// A single click on the header row starts adding a user.
        /// </summary>
        private void lstUsers_Click(object sender, EventArgs e)
        {
                    if (lstUsers.SelectedIndex == 0)
                    {
                        NewUser();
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

        /// <summary>
        /// Builds the controls and wires every handler above. The Set Default button is created
        /// hidden, so defaults are set through the checkbox and the menu. cmdClose returns Cancel
        /// and is the CancelButton, so Escape closes the dialog, while Enter runs Edit User.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnuUserContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddNewUser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEditUser = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteUser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSetCurrent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClearDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdClose = new System.Windows.Forms.Button();
            this.gbUserManagement = new System.Windows.Forms.GroupBox();
            this.chkDefaultUser = new System.Windows.Forms.CheckBox();
            this.lstUsers = new System.Windows.Forms.ListBox();
            this.cmdDeleteUser = new System.Windows.Forms.Button();
            this.cmdEditUser = new System.Windows.Forms.Button();
            this.cmdSetDefaultUser = new System.Windows.Forms.Button();
            this.cmdSelectUser = new System.Windows.Forms.Button();
            this.tipMain = new System.Windows.Forms.ToolTip(this.components);
            this.mnuUserContext.SuspendLayout();
            this.gbUserManagement.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuUserContext
            // 
            this.mnuUserContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddNewUser,
            this.toolStripSeparator1,
            this.mnuEditUser,
            this.mnuDeleteUser,
            this.toolStripSeparator2,
            this.mnuSetCurrent,
            this.mnuSetDefault,
            this.mnuClearDefault});
            this.mnuUserContext.Name = "mnuUserContext";
            this.mnuUserContext.Size = new System.Drawing.Size(174, 148);
            this.mnuUserContext.Opening += new System.ComponentModel.CancelEventHandler(this.mnuUserContext_Opening);
            // 
            // mnuAddNewUser
            // 
            this.mnuAddNewUser.Name = "mnuAddNewUser";
            this.mnuAddNewUser.Size = new System.Drawing.Size(173, 22);
            this.mnuAddNewUser.Text = "Add New User...";
            this.mnuAddNewUser.Click += new System.EventHandler(this.mnuAddNewUser_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(170, 6);
            // 
            // mnuEditUser
            // 
            this.mnuEditUser.Name = "mnuEditUser";
            this.mnuEditUser.Size = new System.Drawing.Size(173, 22);
            this.mnuEditUser.Text = "Edit User...";
            this.mnuEditUser.Click += new System.EventHandler(this.mnuEditUser_Click);
            // 
            // mnuDeleteUser
            // 
            this.mnuDeleteUser.Name = "mnuDeleteUser";
            this.mnuDeleteUser.Size = new System.Drawing.Size(173, 22);
            this.mnuDeleteUser.Text = "Delete User...";
            this.mnuDeleteUser.Click += new System.EventHandler(this.mnuDeleteUser_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(170, 6);
            // 
            // mnuSetCurrent
            // 
            this.mnuSetCurrent.Name = "mnuSetCurrent";
            this.mnuSetCurrent.Size = new System.Drawing.Size(173, 22);
            this.mnuSetCurrent.Text = "Set as Current User";
            this.mnuSetCurrent.Click += new System.EventHandler(this.mnuSetCurrent_Click);
            // 
            // mnuSetDefault
            // 
            this.mnuSetDefault.Name = "mnuSetDefault";
            this.mnuSetDefault.Size = new System.Drawing.Size(173, 22);
            this.mnuSetDefault.Text = "Set as Default User";
            this.mnuSetDefault.Click += new System.EventHandler(this.mnuSetDefault_Click);
            // 
            // mnuClearDefault
            // 
            this.mnuClearDefault.Name = "mnuClearDefault";
            this.mnuClearDefault.Size = new System.Drawing.Size(173, 22);
            this.mnuClearDefault.Text = "Clear Default User";
            this.mnuClearDefault.Click += new System.EventHandler(this.mnuClearDefault_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(299, 230);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(122, 27);
            this.cmdClose.TabIndex = 1;
            this.cmdClose.Text = "Close";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // gbUserManagement
            // 
            this.gbUserManagement.Controls.Add(this.chkDefaultUser);
            this.gbUserManagement.Controls.Add(this.lstUsers);
            this.gbUserManagement.Controls.Add(this.cmdDeleteUser);
            this.gbUserManagement.Controls.Add(this.cmdEditUser);
            this.gbUserManagement.Controls.Add(this.cmdSetDefaultUser);
            this.gbUserManagement.Location = new System.Drawing.Point(17, 12);
            this.gbUserManagement.Name = "gbUserManagement";
            this.gbUserManagement.Size = new System.Drawing.Size(586, 200);
            this.gbUserManagement.TabIndex = 0;
            this.gbUserManagement.TabStop = false;
            this.gbUserManagement.Text = "Users";
            // 
            // chkDefaultUser
            // 
            this.chkDefaultUser.AutoSize = true;
            this.chkDefaultUser.Location = new System.Drawing.Point(395, 163);
            this.chkDefaultUser.Name = "chkDefaultUser";
            this.chkDefaultUser.Size = new System.Drawing.Size(85, 17);
            this.chkDefaultUser.TabIndex = 5;
            this.chkDefaultUser.Text = "Default User";
            this.tipMain.SetToolTip(this.chkDefaultUser, "Set the selected user as the default user.");
            this.chkDefaultUser.UseVisualStyleBackColor = true;
            this.chkDefaultUser.CheckedChanged += new System.EventHandler(this.chkDefaultUser_CheckedChanged);
            // 
            // lstUsers
            // 
            this.lstUsers.ContextMenuStrip = this.mnuUserContext;
            this.lstUsers.FormattingEnabled = true;
            this.lstUsers.Location = new System.Drawing.Point(27, 20);
            this.lstUsers.Name = "lstUsers";
            this.lstUsers.Size = new System.Drawing.Size(353, 160);
            this.lstUsers.TabIndex = 0;
            this.lstUsers.Click += new System.EventHandler(this.lstUsers_Click);
            this.lstUsers.SelectedIndexChanged += new System.EventHandler(this.lstUsers_SelectedIndexChanged);
            this.lstUsers.DoubleClick += new System.EventHandler(this.lstUsers_DoubleClick);
            this.lstUsers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstUsers_MouseDown);
            // 
            // cmdDeleteUser
            // 
            this.cmdDeleteUser.Enabled = false;
            this.cmdDeleteUser.Location = new System.Drawing.Point(393, 61);
            this.cmdDeleteUser.Name = "cmdDeleteUser";
            this.cmdDeleteUser.Size = new System.Drawing.Size(135, 35);
            this.cmdDeleteUser.TabIndex = 2;
            this.cmdDeleteUser.Text = "Delete User...";
            this.cmdDeleteUser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tipMain.SetToolTip(this.cmdDeleteUser, "Permanently remove the selected user from the system.");
            this.cmdDeleteUser.Click += new System.EventHandler(this.cmdDeleteUser_Click);
            // 
            // cmdEditUser
            // 
            this.cmdEditUser.Enabled = false;
            this.cmdEditUser.Location = new System.Drawing.Point(393, 20);
            this.cmdEditUser.Name = "cmdEditUser";
            this.cmdEditUser.Size = new System.Drawing.Size(135, 35);
            this.cmdEditUser.TabIndex = 1;
            this.cmdEditUser.Text = "Edit User...";
            this.tipMain.SetToolTip(this.cmdEditUser, "Edit the selected user's information.");
            this.cmdEditUser.Click += new System.EventHandler(this.cmdEditUser_Click);
            // 
            // cmdSetDefaultUser
            // 
            this.cmdSetDefaultUser.Enabled = false;
            this.cmdSetDefaultUser.Location = new System.Drawing.Point(393, 122);
            this.cmdSetDefaultUser.Name = "cmdSetDefaultUser";
            this.cmdSetDefaultUser.Size = new System.Drawing.Size(135, 35);
            this.cmdSetDefaultUser.TabIndex = 4;
            this.cmdSetDefaultUser.Text = "Set as Default User";
            this.tipMain.SetToolTip(this.cmdSetDefaultUser, "Set the selected user as the default user.\r\nThe default user is used as the current user when the application starts up.");
            this.cmdSetDefaultUser.Visible = false;
            this.cmdSetDefaultUser.Click += new System.EventHandler(this.cmdSetDefaultUser_Click);
            // 
            // cmdSelectUser
            // 
            this.cmdSelectUser.Enabled = false;
            this.cmdSelectUser.Location = new System.Drawing.Point(441, 230);
            this.cmdSelectUser.Name = "cmdSelectUser";
            this.cmdSelectUser.Size = new System.Drawing.Size(121, 27);
            this.cmdSelectUser.TabIndex = 3;
            this.cmdSelectUser.Text = "Login";
            this.tipMain.SetToolTip(this.cmdSelectUser, "Set the selected user as the current user.\r\nThe current user's information is used for printing.");
            this.cmdSelectUser.Click += new System.EventHandler(this.cmdSelectUser_Click);
            // 
            // FrmUserMain
            // 
            this.AcceptButton = this.cmdEditUser;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(615, 269);
            this.Controls.Add(this.gbUserManagement);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdSelectUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmUserMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Management";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUserMain_FormClosing);
            this.Load += new System.EventHandler(this.frmUserMain_Load);
            this.mnuUserContext.ResumeLayout(false);
            this.gbUserManagement.ResumeLayout(false);
            this.gbUserManagement.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
