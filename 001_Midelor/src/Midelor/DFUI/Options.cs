using System;
using System.Drawing;
using System.Windows.Forms;
using Midelor.Shared;

namespace Midelor.DFUI
{
    /// <summary>
    /// Program options: the program settings in a property grid (the settings' own attributes
    /// name, describe and hide their properties, by user level). Closing saves them.
    /// </summary>
    public class Options : Form
    {
        private readonly PropertyGrid grid = new PropertyGrid();
        private readonly Button btnClose = new Button();

        public Options()
        {
            Text = SharedResources.Options_this;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 480);
            grid.SetBounds(0, 0, 460, 440);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.ToolbarVisible = false;
            // Only the settings marked visible to this user's level (UserVisibility) are shown.
            grid.BrowsableAttributes = new System.ComponentModel.AttributeCollection(new UserVisibilityAttribute(Program.ProgramSettings.UserType));
            grid.SelectedObject = Program.ProgramSettings;
            btnClose.SetBounds(375, 448, 75, 26);
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.Text = SharedResources.Options_btnOK;
            btnClose.DialogResult = DialogResult.OK;
            AcceptButton = btnClose;
            CancelButton = btnClose;
            Controls.Add(grid);
            Controls.Add(btnClose);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Program.SaveProgramSettings();
            base.OnFormClosed(e);
        }
    }
}
