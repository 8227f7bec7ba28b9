/*
 * Builds a fixed 480 by 300 borderless, topmost window whose background is the branding logo when
 * a branding file supplies one, or else the built-in screen image. Three full-width transparent
 * text rows are stacked at its bottom, and Splasher fills them through ISplashForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Midelor.Shared;

namespace Midelor.DFUI
{
    /// <summary>
    /// Borderless start screen: the product image with the load status, version and copyright.
    /// </summary>
    internal class SplashForm : Form, ISplashForm
    {
        private readonly Label lblStatus = new Label();
        private readonly Label lblVersion = new Label();
        private readonly Label lblCopyright = new Label();

        public SplashForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = true;
            TopMost = true;
            ClientSize = new Size(480, 300);
            BackColor = Color.White;

            Image image = null;
            if (OemBrandingResources.BrandingFileExists)
                image = OemBrandingResources.GetObject("OEMScreenLogo") as Image;
            // The as-cast turns a missing or non-image branding object into null, so the built-in
            // image is the fallback in both cases.
            if (image == null)
                image = SELNEDEX.DFResources.ScreenDFPro;
            BackgroundImage = image;
            BackgroundImageLayout = ImageLayout.Stretch;

            foreach (Label l in new Label[] { lblVersion, lblCopyright, lblStatus })
            {
                l.BackColor = Color.Transparent;
                l.AutoSize = false;
                // This leaves a 10-pixel margin on each side: each row is 480 - 20 = 460 pixels
                // wide and starts at x = 10.
                l.Width = ClientSize.Width - 20;
                l.Left = 10;
                l.Height = 18;
                Controls.Add(l);
            }
            lblVersion.Top = ClientSize.Height - 66;
            lblCopyright.Top = ClientSize.Height - 46;
            lblStatus.Top = ClientSize.Height - 26;
        }

        public void SetStatus(string text) { lblStatus.Text = text; }
        public void SetVersion(string text) { lblVersion.Text = text; }
        public void SetCopyright(string text) { lblCopyright.Text = text; }
    }
}
