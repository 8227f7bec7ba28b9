/*
 * Composes one mail with a report file attached and sends it through the SimpleMAPI Mapi wrapper.
 * The constructor takes the subject from the file name without its extension and enables the copy
 * check box only when the current user has a non-empty address. btnSend_Click checks the
 * recipients, adds them and the optional own address, attaches the file, sends it and reports the
 * result in a message box. The form closes with OK only after a successful send.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Midelor.Shared;
using SimpleMAPIdotNET;

namespace Midelor.DFUI
{
	/// <summary>
	/// Mails a report file through Simple MAPI: recipients (separated by commas), subject and text;
	/// the file given is attached. A copy can go to the current user's own address.
	/// </summary>
	public class SendForm : System.Windows.Forms.Form
	{
		private readonly string attachment;
		private Label lblTo;
		private TextBox txtTo;
		private Label lblSubject;
		private TextBox txtSubject;
		private Label lblMessage;
		private TextBox txtMessage;
		private Label lblAttachment;
		private CheckBox chkCopy;
		private Button btnSend;
		private Button btnCancel;

		public SendForm(string attachmentPath)
		{
			attachment = attachmentPath;
			InitializeComponent();
			txtSubject.Text = Path.GetFileNameWithoutExtension(attachmentPath);
			lblAttachment.Text = Path.GetFileName(attachmentPath);
			string own = OwnAddress();
			chkCopy.Enabled = own.Length > 0;
			chkCopy.Text += own.Length > 0 ? " (" + own + ")" : "";
		}

		private static string OwnAddress()
		{
			// Gives an empty string when the user, the contact info or the address is null;
			// callers test Length for that case.
			if (Program.CurrentUser == null || Program.CurrentUser.ContactInfo == null || Program.CurrentUser.ContactInfo.DisplayEmailAddress == null)
				return "";
			return Program.CurrentUser.ContactInfo.DisplayEmailAddress.Trim();
		}

		private void InitializeComponent()
		{
			lblTo = new Label();
			txtTo = new TextBox();
			lblSubject = new Label();
			txtSubject = new TextBox();
			lblMessage = new Label();
			txtMessage = new TextBox();
			lblAttachment = new Label();
			chkCopy = new CheckBox();
			btnSend = new Button();
			btnCancel = new Button();
			SuspendLayout();
			lblTo.Text = "To:";
			lblTo.Location = new Point(8, 11);
			lblTo.Size = new Size(70, 16);
			txtTo.Location = new Point(80, 8);
			txtTo.Size = new Size(400, 20);
			txtTo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtTo.Name = "txtTo";
			lblSubject.Text = "Subject:";
			lblSubject.Location = new Point(8, 37);
			lblSubject.Size = new Size(70, 16);
			txtSubject.Location = new Point(80, 34);
			txtSubject.Size = new Size(400, 20);
			txtSubject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtSubject.Name = "txtSubject";
			lblMessage.Text = SharedResources.Message + ":";
			lblMessage.Location = new Point(8, 63);
			lblMessage.Size = new Size(70, 16);
			txtMessage.Location = new Point(80, 60);
			txtMessage.Size = new Size(400, 150);
			txtMessage.Multiline = true;
			txtMessage.ScrollBars = ScrollBars.Vertical;
			txtMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			txtMessage.Name = "txtMessage";
			lblAttachment.Location = new Point(80, 216);
			lblAttachment.Size = new Size(400, 16);
			lblAttachment.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			chkCopy.Text = "Send me a copy";
			chkCopy.Location = new Point(80, 236);
			chkCopy.Size = new Size(400, 20);
			chkCopy.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			chkCopy.Name = "chkCopy";
			btnSend.Text = "Send";
			btnSend.Location = new Point(324, 262);
			btnSend.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnSend.Name = "btnSend";
			btnSend.Click += new EventHandler(btnSend_Click);
			btnCancel.Text = SharedResources.Cancel;
			btnCancel.Location = new Point(405, 262);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Name = "btnCancel";
			CancelButton = btnCancel;
			ClientSize = new Size(488, 294);
			Controls.AddRange(new Control[] { lblTo, txtTo, lblSubject, txtSubject, lblMessage, txtMessage, lblAttachment, chkCopy, btnSend, btnCancel });
			StartPosition = FormStartPosition.CenterParent;
			Text = SharedResources.DriveDetail_SendMail;
			Name = "SendForm";
			ResumeLayout(false);
			PerformLayout();
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			if (txtTo.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, SharedResources.EmailSendToCommas, SharedResources.EmailStatus);
				return;
			}
			Mapi mapi = new Mapi();
			mapi.Reset();
			// Short-circuit evaluation means the own address is added only when the recipient line
			// was accepted and the box is ticked.
			if (!mapi.AddRecip(txtTo.Text, null, false) || (chkCopy.Checked && !mapi.AddRecip(OwnAddress(), null, true)))
			{
				MessageBox.Show(this, SharedResources.EmailNotSent + "\r\n" + mapi.Error() + "\r\n" + SharedResources.EmailSendToCommas, SharedResources.EmailErrors);
				return;
			}
			mapi.Attach(attachment);
			// On failure the form stays open with its fields intact, so the user can edit and send
			// again.
			if (!mapi.Send(txtSubject.Text, txtMessage.Text))
			{
				MessageBox.Show(this, SharedResources.EmailNotSent + "\r\n" + mapi.Error(), SharedResources.EmailErrors);
				return;
			}
			MessageBox.Show(this, SharedResources.EmailHasSent + (chkCopy.Checked ? "\r\n" + SharedResources.EmailCopySent : ""), SharedResources.EmailStatus);
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
