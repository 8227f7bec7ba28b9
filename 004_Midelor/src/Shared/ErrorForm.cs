/*
 * Builds a fixed-size error dialog in code: a message line, a hidden details box with versionText
 * and the full exception text, a Details toggle and OK. The exception must be non-null, since both
 * its Message and ToString are read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Midelor.Shared
{
	/// <summary>
	/// Error dialog: the message, and on request the exception details with the program version.
	/// </summary>
	public class ErrorForm : Form
	{
		/// <summary>
		/// Version text added to the details; the program sets it at start-up.
		/// </summary>
		public static string versionText = "";

		private Label lblMessage;
		private TextBox txtDetails;
		private Button btnDetails;
		private Button btnOK;

		public ErrorForm(Exception e, string messageText, string titleText)
		{
			Text = titleText;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(420, 130);

			lblMessage = new Label();
			lblMessage.SetBounds(12, 12, 396, 70);
			// A null or empty messageText falls back to the exception's own message.
			lblMessage.Text = string.IsNullOrEmpty(messageText) ? e.Message : messageText;

			txtDetails = new TextBox();
			txtDetails.SetBounds(12, 130, 396, 160);
			txtDetails.Multiline = true;
			txtDetails.ReadOnly = true;
			txtDetails.ScrollBars = ScrollBars.Both;
			// versionText is read here, so it must be set before the form is constructed.
			txtDetails.Text = versionText + Environment.NewLine + e.ToString();
			txtDetails.Visible = false;

			btnDetails = new Button();
			btnDetails.SetBounds(12, 94, 100, 24);
			// Uses plain "Details" when the resource lookup returns null.
			btnDetails.Text = SharedResources.ErrorForm_Details ?? "Details";
			btnDetails.Click += new EventHandler(btnDetails_Click);

			btnOK = new Button();
			btnOK.SetBounds(308, 94, 100, 24);
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			// OK closes a ShowDialog call with DialogResult.OK, and Enter presses it.
			AcceptButton = btnOK;

			Controls.AddRange(new Control[] { lblMessage, txtDetails, btnDetails, btnOK });
		}

		private void btnDetails_Click(object sender, EventArgs e)
		{
			txtDetails.Visible = !txtDetails.Visible;
			// The box's top at 130 plus its height of 160 gives 290, and a 12 margin gives 302.
			// Hiding the box returns the height to 130.
			ClientSize = new Size(420, txtDetails.Visible ? 302 : 130);
		}
	}
}
