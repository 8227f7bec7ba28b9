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
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.FileName = textBox2.Text + " Label";
            saveFileDialog1.Filter = "Image Files(*.JPG)|*.JPG";
            saveFileDialog1.FilterIndex = 1;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {               
                // CopyFromScreen reads whatever is on screen, so the area the dialog covered is
                // repainted first (X11 keeps no copy of a covered window).
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                this.Refresh();
                System.Drawing.Graphics myGraphics = this.CreateGraphics();
                Size s = this.ClientSize;
                Size f = this.Size;
                // Sized to the client area, so the window frame and title bar are left out.
                memoryImage = new Bitmap(s.Width, s.Height);
                using (Graphics memoryGraphics = Graphics.FromImage(memoryImage))
                {
                    // The screen point is the window's top-left plus half the frame-to-client size
                    // difference, with 20 more pixels vertically. For a 731x460 window with a
                    // 715x421 client area: X + 8, and Y + 20 + 19 = Y + 39.
                    memoryGraphics.CopyFromScreen(new Point(this.Location.X + (f.Width - s.Width) / 2, this.Location.Y + 20 +(f.Height - s.Height) / 2), new Point(0, 0), s);
                }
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
