using System;
using System.Drawing;
using System.Windows.Forms;
using Midelor.DF.Notes;
using Midelor.Shared;

namespace Midelor.DFUI
{
	/// <summary>
	/// Lets the user pick the notes a report prints: every note of the list starts ticked; OK keeps
	/// the ticked ones in Notes, and AnyNotesSuppressed tells whether one was left out.
	/// </summary>
	public class NoteFilter : System.Windows.Forms.Form
	{
		private readonly NoteList source;
		private NoteList notes;
		private bool anyNotesSuppressed;
		private CheckedListBox lstNotes;
		private Button btnOK;
		private Button btnCancel;

		public NoteFilter(NoteList Notes)
		{
			source = Notes;
			notes = Notes;
			InitializeComponent();
			for (int i = 0; i < source.Count; i++)
				lstNotes.Items.Add(source.GetNoteString(i), true);
		}

		/// <summary>
		/// The notes kept (the list given when the dialog was cancelled).
		/// </summary>
		public NoteList Notes
		{
			get { return notes; }
		}

		public bool AnyNotesSuppressed
		{
			get { return anyNotesSuppressed; }
		}

		private void InitializeComponent()
		{
			lstNotes = new CheckedListBox();
			btnOK = new Button();
			btnCancel = new Button();
			SuspendLayout();
			lstNotes.CheckOnClick = true;
			lstNotes.HorizontalScrollbar = true;
			lstNotes.Location = new Point(8, 8);
			lstNotes.Size = new Size(476, 244);
			lstNotes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lstNotes.Name = "lstNotes";
			btnOK.Text = SharedResources.OK;
			btnOK.Location = new Point(328, 260);
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Name = "btnOK";
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Text = SharedResources.Cancel;
			btnCancel.Location = new Point(409, 260);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.Name = "btnCancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(492, 292);
			Controls.Add(lstNotes);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			StartPosition = FormStartPosition.CenterParent;
			Text = SharedResources.DriveDetail_SelectNotes;
			Name = "NoteFilter";
			ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The unticked notes are removed from a copy, from the end so the indexes stay valid.
			notes = new NoteList(source);
			anyNotesSuppressed = false;
			for (int i = lstNotes.Items.Count - 1; i >= 0; i--)
			{
				if (!lstNotes.GetItemChecked(i))
				{
					notes.RemoveNote(i);
					anyNotesSuppressed = true;
				}
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
