/*
 * Dialog that holds a note's text in a multiline box and returns it as a DriveNote. A note passed
 * in is returned as it was; with none, the DriveNote getter builds a new note from the box text,
 * dated now.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Midelor.DF;
using Midelor.Shared;

namespace Midelor.DFUI
{
    /// <summary>
    /// Adds or edits one dated drive note. A new note is dated now; an edited note keeps its date.
    /// </summary>
    public class DriveInfoNote : Form
    {
        private readonly TextBox txtNote = new TextBox();
        private readonly Button btnOK = new Button(), btnCancel = new Button();
        private DriveNote note;

        public DriveInfoNote()
        {
            Text = SharedResources.DriveNotes;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 200);
            txtNote.SetBounds(10, 10, 380, 140);
            txtNote.Multiline = true;
            txtNote.ScrollBars = ScrollBars.Vertical;
            btnOK.SetBounds(230, 162, 75, 26);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.SetBounds(315, 162, 75, 26);
            btnCancel.Text = SharedResources.MaxPulleySizes_btnCancel;
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { txtNote, btnOK, btnCancel });
        }

        /// <summary>The note edited, or after OK a new note dated now holding the text.</summary>
        public DriveNote DriveNote
        {
            get
            {
                // Built on first read only, so it should be read after OK; a second read returns
                // the same note and date. Setting null clears the box and lets the next read build
                // a fresh note.
                if (note == null)
                    note = new DriveNote(txtNote.Text, DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                return note;
            }
            set
            {
                note = value;
                txtNote.Text = value == null ? "" : value.Note;
            }
        }

        public string DriveNoteText
        {
            // An edited note's object is returned unchanged, so the edited text has to be read
            // from here.
            get { return txtNote.Text; }
        }
    }
}
