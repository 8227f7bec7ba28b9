/*
 * Shows a resource image in a PictureBox and plays it when the ImageAnimator says it can animate.
 * AnimateSpinner moves the image out of BackgroundImage into spinnerImage, and StopAnimate moves
 * it back, so at most one of the two holds it at a time. While the image is in spinnerImage, each
 * frame change invalidates the control and OnPaint draws the current frame at the top-left corner.
 */
using System;
using System.Reflection.Emit;
using System.Resources;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Midelor.WinControls {
    public class Spinner : PictureBox
    {
        public Image spinnerImage;

        public Spinner()
        {
            BackgroundImage = (Image)Resource.animatedBackgroundImage;
        }

        public void AnimateSpinner()
        {
            StopAnimate();
            if( ImageAnimator.CanAnimate(BackgroundImage) )
            {
                spinnerImage = BackgroundImage;
                // Clearing BackgroundImage keeps the base class from painting the still image
                // under the frames that OnPaint draws.
                BackgroundImage = null;
                ImageAnimator.Animate(spinnerImage, new EventHandler(this.OnFrameChanged));
            }
        }

        public  void StopAnimate()
        {
            if( ImageAnimator.CanAnimate(spinnerImage) )
            {
                ImageAnimator.StopAnimate(spinnerImage, new EventHandler(this.OnFrameChanged));
                BackgroundImage = spinnerImage;
                spinnerImage    = null;
            }
        }

        private void OnFrameChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if( spinnerImage != null && ImageAnimator.CanAnimate(spinnerImage))
            {
                ImageAnimator.UpdateFrames();
                pe.Graphics.DrawImage(spinnerImage, new Point(0, 0));
            }
        }
    }
}
