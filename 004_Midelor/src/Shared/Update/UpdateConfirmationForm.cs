/*
 * Builds a dialog in code: a title label at the top, a read-only rich text box filling the middle,
 * and a button row at the bottom. Each button carries a DialogResult, so ShowDialog closes with
 * that result.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Midelor.Shared.Update
{
    /// <summary>
    /// Shows an RTF document (update detail, licence) with the given buttons.
    /// </summary>
    public class UpdateConfirmationForm : Form
    {
        public UpdateConfirmationForm(string title, string caption, MessageBoxButtons buttons, byte[] rtfData)
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 420);

            Label lblTitle = new Label();
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Text = title;
            lblTitle.Visible = !string.IsNullOrEmpty(title);

            RichTextBox rtb = new RichTextBox();
            rtb.Dock = DockStyle.Fill;
            rtb.ReadOnly = true;
            // The bytes are decoded with the system default code page. They are shown as RTF only
            // when they begin with the RTF header, otherwise as plain text.
            string text = Encoding.Default.GetString(rtfData);
            if (text.StartsWith(@"{\rtf"))
                rtb.Rtf = text;
            else
                rtb.Text = text;

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 36;
            // With right-to-left flow the first button added sits at the right edge, so Cancel or
            // No ends up right of OK or Yes. For example, OKCancel gives OK then Cancel, and YesNo
            // gives Yes then No. Any other buttons value gives a single OK.
            if (buttons == MessageBoxButtons.OKCancel || buttons == MessageBoxButtons.YesNo)
                pnlButtons.Controls.Add(NewButton(buttons == MessageBoxButtons.YesNo ? DialogResult.No : DialogResult.Cancel));
            pnlButtons.Controls.Add(NewButton(buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK));

            // WinForms docks the last-added controls first, so adding the text box before the
            // label and panel lets it fill only the space they leave.
            Controls.Add(rtb);
            Controls.Add(lblTitle);
            Controls.Add(pnlButtons);
        }

        private static Button NewButton(DialogResult result)
        {
            Button button = new Button();
            // The caption is the enum name, such as "Cancel", unlocalized.
            button.Text = result.ToString();
            button.DialogResult = result;
            return button;
        }
    }
}
