using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;

namespace ALVIRIO.PrintPreview
{
    /// <summary>
    /// PrintPreviewControl that hands mouse-wheel input to subscribers and can be scrolled
    /// vertically through private base members.
    /// </summary>
    public class ALVIRIOPreviewControl : PrintPreviewControl
    {
        /// <summary>
        /// Creates an empty ALVIRIOPrintDocument on first read, so the getter never returns null.
        /// The cast throws if base.Document was set to a different PrintDocument type.
        /// </summary>
        public new ALVIRIOPrintDocument Document
        {
            get
            {
                if (base.Document == null)
                {
                    base.Document = new ALVIRIOPrintDocument();
                }
                return (ALVIRIOPrintDocument)base.Document;
            }
            set
            {
                base.Document = value;
            }
        }

        

        protected override void OnMouseHover(EventArgs e)
        {
            // Taking focus on hover lets the control receive mouse-wheel messages without being
            // clicked first.
            this.Focus();
            base.OnMouseHover(e);
        }


        /// <summary>
        /// The base wheel handling is replaced. Without a ScrollMouseWheel subscriber, wheel input
        /// does nothing.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (this.ScrollMouseWheel != null)
            {
                ScrollMouseWheel(this, e);
            }
        }

        [Category("Mouse")]
        public event MouseEventHandler ScrollMouseWheel;

        public void ScrollVertical(int direction)
        {
            int DEFAULTLINE_PIXELWIDTH = 12;

            System.Type previewControlType = typeof(PrintPreviewControl);
            // Reads the private "position" field and SetPositionNoInvalidate method of
            // PrintPreviewControl by reflection.
            FieldInfo pos = previewControlType.GetField("position", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.ExactBinding);
            MethodInfo setPosNoInvalidate = previewControlType.GetMethod("SetPositionNoInvalidate", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.ExactBinding);

            // Calculate the number of lines to scroll
            double DeltaInLines = Math.Abs(direction) / (double)SystemInformation.MouseWheelScrollDelta;

            // One notch at zoom 1 with 3 lines per notch scrolls 12 * 1 * 3 = 36 pixels.
            DeltaInLines = DeltaInLines * (DEFAULTLINE_PIXELWIDTH * this.Zoom * SystemInformation.MouseWheelScrollLines);
            int delta;
            // Wheel-down (negative) moves the position down. The sign is flipped so content
            // follows the wheel.
            if (direction < 0) delta = (int)DeltaInLines; else delta = -(int)DeltaInLines;

            if (pos == null || setPosNoInvalidate == null)
            {
                // Mono's PrintPreviewControl has neither member: it scrolls through its vbar.
                ScrollBar vbar = previewControlType.GetField("vbar", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(this) as ScrollBar;
                if (vbar != null && vbar.Visible)
                    vbar.Value = Math.Max(vbar.Minimum, Math.Min(vbar.Maximum - vbar.LargeChange + 1, vbar.Value + delta));
                return;
            }
            Point currentPosition = (Point)pos.GetValue(this);
            setPosNoInvalidate.Invoke(this, new object[] { new Point(currentPosition.X, currentPosition.Y + delta) });
        }

    }
}
