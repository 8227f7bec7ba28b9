using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System;

namespace Midelor.WinControls
{
    public partial class DriveInfoLabel : Form
    {
        private Bitmap memoryImage;
        private PrintDocument printDocument1 = new PrintDocument();

        public DriveInfoLabel()
        {
            InitializeComponent();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CaptureScreen();
        }

        private void CaptureScreen()
        {
            // The label's own client area is read from the screen while nothing covers it: repainted
            // where the menu was (X11 keeps no copy of a covered window), before the dialog opens.
            this.Refresh();
            Application.DoEvents();
            Size s = this.ClientSize;
            memoryImage = new Bitmap(s.Width, s.Height);
            using (Graphics memoryGraphics = Graphics.FromImage(memoryImage))
            {
                memoryGraphics.CopyFromScreen(this.PointToScreen(Point.Empty), new Point(0, 0), s);
            }

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.FileName = textBox2.Text + " Label";
            saveFileDialog1.Filter = "Image Files(*.JPG)|*.JPG";
            saveFileDialog1.FilterIndex = 1;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {               
                memoryImage.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// Draw a control and all its children recursively
        /// </summary>
        /// <param name="control">The control to draw</param>
        /// <param name="bitmap">Where the control are drawn. This is passed to every control in the hierarchy</param>
        public void DrawControl(Control control, Bitmap bitmap)
        {
            // Draws the control to the bitmap. control.Bounds gives the Bounds 
            // relative to the parent, but Graphics.TranslateTransform is used
            // by DrawToBitmap to have (0,0) where the control starts 
            control.DrawToBitmap(bitmap, control.Bounds);

            foreach (Control child in control.Controls)
                DrawControl(child, bitmap);
        }
    }
}
