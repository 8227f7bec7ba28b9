using System.Drawing;
using System.Windows.Forms;

namespace Midelor.WinControls
{
    /// <summary>The enum drop-down of Midelor.Controls under the name these forms' designers use.</summary>
    public class EnumPickerCombo : Midelor.Controls.EnumPickerCombo
    {
    }

    /// <summary>Combo box the unit scheme designer places; it adds nothing to ComboBox.</summary>
    public class baseCombo : ComboBox
    {
    }

    /// <summary>
    /// What ProgBarController calls on its progress window, on the window's own thread. Close is
    /// the Form's.
    /// </summary>
    public interface IProgBar
    {
        void Increment();
        void Increment(string msg);
        void Message(string msg);
        void Close();
    }

    /// <summary>
    /// The progress window ProgBarController shows: a label and a bar that advances by step up
    /// to total.
    /// </summary>
    public class ProgBar : Form, IProgBar
    {
        private Label lblMessage;
        private ProgressBar progressBar;

        public ProgBar(string label, int step, int total)
        {
            lblMessage = new Label();
            lblMessage.Text = label;
            lblMessage.Location = new Point(12, 9);
            lblMessage.Size = new Size(296, 20);
            progressBar = new ProgressBar();
            progressBar.Location = new Point(12, 32);
            progressBar.Size = new Size(296, 20);
            progressBar.Minimum = 0;
            progressBar.Maximum = total;
            progressBar.Step = step;
            Controls.Add(lblMessage);
            Controls.Add(progressBar);
            ClientSize = new Size(320, 64);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Text = label;
        }

        public void Increment()
        {
            progressBar.PerformStep();
        }

        public void Increment(string msg)
        {
            lblMessage.Text = msg;
            progressBar.PerformStep();
        }

        public void Message(string msg)
        {
            lblMessage.Text = msg;
        }
    }
}
