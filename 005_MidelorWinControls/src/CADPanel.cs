/*
 * Gives a picture box whose drawing and mouse input work in world coordinates through one affine
 * Matrix, m, that maps world units to pixels. Zoom, pan, fit-to-area and Y-axis flipping all edit
 * m in place or replace it, and the zoom and fit paths reject any result whose x scale falls
 * outside 0.0002 to 20000. Paint and mouse events are raised again as CAD events that carry a
 * clone of m, so handlers convert pixels with the matrix as it was when the event fired. PushState
 * and PopState save and restore m together with the orientation and smoothing mode, last in, first
 * out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Midelor.WinControls
{
    public class CADPanel : PictureBox
    {
        /// <summary>
        /// World-to-pixel transform; Elements[0] and [3] are the x and y scales and OffsetX/OffsetY
        /// the pixel position of the world origin. The matrices built here keep Elements[1] and [2]
        /// at zero, which the conversion methods rely on.
        /// </summary>
        Matrix m;
        SP_YOrientation yDir = SP_YOrientation.SouthIsPositive;

        [Browsable(false)]
        public double XScale
        {
            get { return m.Elements[0]; }
        }

        [Browsable(false)]
        public double YScale
        {
            get { return m.Elements[3]; }
        }

        [Browsable(false)]
        public double ScaleLeft
        {
            // World x shown at the panel's left pixel edge.
            get { return ScaleX(0); }
        }

        [Browsable(false)]
        public double ScaleTop
        {
            get { return ScaleY(0); }
        }

        [Browsable(false)]
        public double ScaleWidth
        {
            get
            {
                // Pixel width divided by the x scale gives the visible span in world units, e.g.
                // 400 px at scale 2 is 200 units.
                return this.Width /
                    m.Elements[0];
            }
        }

        [Browsable(false)]
        public double ScaleHeight
        {
            get
            {
                return this.Height /
                    m.Elements[0];
            }
        }
        SmoothingMode smoothMode;

        public SmoothingMode SmoothingMode
        {
            get { return smoothMode; }
            set { smoothMode = value; }
        }


        public SP_YOrientation YOrientation
        {
            get { return yDir; }
            set
            {
                // Prepending a (1, -1) scale negates world y before the rest of the transform, so
                // the axis flips about world y = 0 and the offsets stay as they are. Setting the
                // same value again does nothing.
                if (yDir != value)
                    m.Scale(1, -1);
                yDir = value;
            }
        }

        /// <summary>
        /// Saved states from PushState; each entry holds its own matrix clone, so later edits to m
        /// do not reach it.
        /// </summary>
        Stack<Tuple<Matrix, SP_YOrientation , SmoothingMode>> stateStack; 

        public CADPanel() : base()
        {
            // Identity start: one world unit per pixel, with the origin at the top-left corner.
            m = new Matrix(1, 0, 0, 1, 0, 0);
            yDir = SP_YOrientation.SouthIsPositive;
            smoothMode = SmoothingMode.AntiAlias;
            stateStack = new Stack<Tuple<Matrix, SP_YOrientation, SmoothingMode>>(); 
        }

        public double PhysX(double xPos)
        {
            // Uses only the diagonal term and offset, e.g. scale 2 and OffsetX 10 put world x 5 at
            // pixel 20.
            return m.Elements[0] * xPos + m.OffsetX;
        }

        public double PhysY(double yPos)
        {
            return m.Elements[3] * yPos + m.OffsetY;
        }

        public double ScaleX(double xPos)
        {
            // Inverse of PhysX: pixel 20 with scale 2 and OffsetX 10 gives world x 5.
            return ((xPos - m.OffsetX) / m.Elements[0]);
        }

        public double ScaleY(double yPos)
        {
            return (yPos - m.OffsetY) / m.Elements[3];
        }

        /// <summary>
        /// Appends the scale, so the zoom is centred on pixel (0,0). Calls that TestScale rejects
        /// are dropped without notice.
        /// </summary>
        public void ScaleIt(double scale)
        {
            if (TestScale(scale))
                m.Scale((float)scale, (float)scale, MatrixOrder.Append);
        }

        /// <summary>
        /// Moves pixel pt to the origin, scales, then moves it back, so the world point under pt
        /// stays under pt, as in zooming at the cursor.
        /// </summary>
        public void ScaleIt(double scale, Point pt)
        {
            if (TestScale(scale))
            {
                m.Translate(-pt.X, -pt.Y, MatrixOrder.Append);
                m.Scale((float)scale, (float)scale, MatrixOrder.Append);
                m.Translate(pt.X, pt.Y, MatrixOrder.Append);
            }
        }

        public void ScaleIt(double xMin, double yMin, double xMax, double yMax)
        {
            RectangleF area = new RectangleF(
                    (float)xMin,
                    (float)yMin,
                    (float)(xMax - xMin),
                    (float)(yMax - yMin));

            ScaleIt(area);
        }

        public void ScaleIt(Rectangle area)
        {
            ScaleIt(new RectangleF(area.X, area.Y, area.Width, area.Height));
        }

        /// <summary>
        /// The border is 5% of the shorter side: a 400x300 panel gets (330 - 300) / 2 = 15, so the
        /// target is (15, 15, 370, 270).
        /// </summary>
        public void ScaleIt(RectangleF area)
        {
            float displayScaleBorder = (Math.Min(Width, Height) * 1.1f - Math.Min(Width, Height)) / 2;

            RectangleF displayArea = new RectangleF(
                0 + displayScaleBorder,
                0 + displayScaleBorder,
                this.Width - (displayScaleBorder * 2),
                this.Height - (displayScaleBorder * 2));

            ScaleIt(area, displayArea);
        }

        public void ScaleIt(RectangleF area, RectangleF displayArea)
        {
            // Widens or heightens the requested area to the display's aspect ratio first, so the x
            // and y scales come out nearly equal.
            area = MatchArea(area, displayArea);

            // With a negative height, the rectangle's first corner is the high-y edge, so that
            // edge maps to the display top and world y grows upward on screen.
            if (yDir == SP_YOrientation.NorthIsPositive)
                area = new RectangleF(area.Left, area.Bottom, area.Width, -area.Height);

            // This constructor sends the rectangle's top-left, top-right and bottom-left corners
            // to the three display points given.
            Matrix newMatrix = new Matrix(area, new PointF[] { 
                new PointF(displayArea.Left,displayArea.Top), 
                new PointF(displayArea.Right,displayArea.Top), 
                new PointF(displayArea.Left,displayArea.Bottom) });

            {
                //non-proportinal problem
                if (newMatrix.Elements[0] < Math.Abs(newMatrix.Elements[3]))
                {
                    // If the x scale is the smaller, the y scale is set to the same size, with its
                    // sign taken from the integer value of yDir. Offsets are kept as computed.
                    newMatrix = new Matrix(
                        newMatrix.Elements[0],
                        newMatrix.Elements[1],
                        newMatrix.Elements[2],
                        newMatrix.Elements[0] * (int)yDir, //orient axis
                        newMatrix.Elements[4],
                        newMatrix.Elements[5]);
                }

                else if (Math.Abs(newMatrix.Elements[3]) < newMatrix.Elements[0])
                {
                    // If the y scale is the smaller, the x scale is lowered to its size, so
                    // neither axis stretches the drawing.
                    newMatrix = new Matrix(
                        Math.Abs(newMatrix.Elements[3]),
                        newMatrix.Elements[1],
                        newMatrix.Elements[2],
                        newMatrix.Elements[3],
                        newMatrix.Elements[4],
                        newMatrix.Elements[5]);
                }
            }
            // Uses the same bounds as TestScale; a fit outside them, or one yielding NaN, leaves m
            // unchanged without any error.
            if (newMatrix.Elements[0] > 0.0002 && newMatrix.Elements[0] < 20000)
                m = newMatrix;
        }

        public void Translate(double dX, double dY)
        {
            // Appended, so dX and dY are in pixels, not world units.
            m.Translate((float)dX, (float)dY, MatrixOrder.Append);
        }

        public event CADPanelPaintHandler CADPanelPaint;
        public event CADPanelMouseEventHandler CADPanelMouseDown;
        public event CADPanelMouseEventHandler CADPanelMouseMove;
        public event CADPanelMouseEventHandler CADPanelMouseUp;
        public event CADPanelMouseEventHandler CADPanelMouseWheel;

        protected virtual void OnCADPanelMouseDown(MouseEventArgs e)
        {
            if (CADPanelMouseDown != null)
            {
                // The clone stops a handler that zooms or pans from changing how this event's X
                // and Y are worked out.
                CADPanelMouseDown(this, new CADPanelMouseEventArgs(m.Clone(), e.X, e.Y, e.Button, e.Clicks, e.Delta)); //event
            }
        }

        protected virtual void OnCADPanelMouseMove(MouseEventArgs e)
        {
            if (CADPanelMouseMove != null)
            {
                CADPanelMouseMove(this, new CADPanelMouseEventArgs(m.Clone(), e.X, e.Y, e.Button, e.Clicks, e.Delta)); //event
            }
        }

        protected virtual void OnCADPanelMouseUp(MouseEventArgs e)
        {
            if (CADPanelMouseUp != null)
            {
                CADPanelMouseUp(this, new CADPanelMouseEventArgs(m.Clone(), e.X, e.Y, e.Button, e.Clicks, e.Delta)); //event
            }
        }

        protected virtual void OnCADPanelMouseWheel(MouseEventArgs e)
        {
            if (CADPanelMouseWheel != null)
            {
                CADPanelMouseWheel(this, new CADPanelMouseEventArgs(m.Clone(), e.X, e.Y, e.Button, e.Clicks, e.Delta)); //event
            }
        }



        protected virtual void OnCADPanelPaint(ScalePainter painter)
        {
            if (CADPanelPaint != null)
                CADPanelPaint(this, painter); //event
        }

        protected override void OnMouseHover(EventArgs e)
        {
            // Taking focus on hover lets the panel receive mouse-wheel messages, which Windows
            // Forms sends to the focused control.
            this.Focus();
            base.OnMouseHover(e);
        }

        protected override void OnMouseDown(MouseEventArgs e) //event
        {
            OnCADPanelMouseDown(e);
            base.OnMouseDown(e);

        }
        protected override void OnMouseMove(MouseEventArgs e) //event
        {
            OnCADPanelMouseMove(e);
            base.OnMouseMove(e);
        }
        protected override void OnMouseUp(MouseEventArgs e) //event
        {
            OnCADPanelMouseUp(e);
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e) //event
        {
            OnCADPanelMouseWheel(e);
            base.OnMouseWheel(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.SmoothingMode = smoothMode;
            // CAD handlers draw before base.OnPaint, so the standard Paint event and the base
            // drawing come after them.
            OnCADPanelPaint(new ScalePainter(pe.Graphics, m.Clone())); //event

            base.OnPaint(pe);
        }

        public void PushState()
        {
            // The matrix is cloned because ScaleIt, Translate and YOrientation change m in place.
            stateStack.Push(new Tuple<Matrix, SP_YOrientation, SmoothingMode>(m.Clone(), yDir, smoothMode));
        }

        public void PopState()
        {
            if (stateStack.Count > 0)
            {
                Tuple<Matrix, SP_YOrientation, SmoothingMode> tmpState = stateStack.Pop();
                // yDir is restored directly without the flip in the YOrientation setter, because
                // the saved matrix already has the matching orientation.
                m = tmpState.Item1;
                yDir = tmpState.Item2;
                smoothMode = tmpState.Item3;
            }
            else
                throw new InvalidOperationException("The CAD display state stack is empty");
        }


        bool TestScale(double scale)
        {
            // Only the x scale is checked: at 0.0003, a factor of 0.5 would give 0.00015 and is
            // refused. A factor of exactly 1 always passes, and zero or negative factors fail the
            // first test while the x scale is positive.
            if (scale < 1 && ((m.Elements[0] * scale) < 0.0002))
                return false;
            else
                if (scale > 1 && ((m.Elements[0] * scale) > 20000))
                    return false;
            return true;
        }

        /// <summary>
        /// Makes a square from rect, centred on the original. With expand it grows the shorter
        /// side, so 10x4 becomes 10x10 with its top moved up 3. Without expand it shrinks the
        /// longer side, so 10x4 becomes 4x4 with its left moved right 3.
        /// </summary>
        RectangleF SquareArea(RectangleF rect, bool expand = true)
        {
            RectangleF area = new RectangleF(rect.Location, rect.Size);

            if (expand)
            {
                if (area.Width > area.Height)
                {
                    area = new RectangleF(
                        area.Left,
                        area.Top - ((area.Width - area.Height) / 2),
                        area.Width,
                        area.Width);
                }
                else if (area.Height > area.Width)
                {
                    area = new RectangleF(
                        area.Left - ((area.Height - area.Width) / 2),
                        area.Top,
                        area.Height,
                        area.Height);
                }
            }
            else
            {
                if (area.Height < area.Width)
                {
                    area = new RectangleF(
                        area.Left + ((area.Width - area.Height) / 2),
                        area.Top,
                        area.Height,
                        area.Height);
                }
                else if (area.Width < area.Height)
                {
                    area = new RectangleF(
                        area.Left,
                        area.Top + ((area.Height - area.Width) / 2),
                        area.Width,
                        area.Width);
                }
            }
            return area;
        }

        RectangleF MatchArea(RectangleF srcArea, RectangleF destArea)
        {
            RectangleF area;

            float ratio = destArea.Width / destArea.Height;
            float srcRatio = srcArea.Width / srcArea.Height;
            float dif = 0;

            // The source is relatively taller than the target, so width is added equally on both
            // sides.
            if (srcRatio < ratio)
            {
                dif = (srcArea.Height * ratio) - srcArea.Width;  

                area = new RectangleF(
                    srcArea.X - (dif / 2),
                    srcArea.Y, 
                    srcArea.Width + dif,
                    srcArea.Height);
            }
            else
            {
                // Otherwise height is added above and below: source 100x50 into a 370x270 target
                // gives 100 / 1.370 - 50 ≈ 23, so the top moves up about 11.5.
                dif = (srcArea.Width / ratio) - srcArea.Height;

                area = new RectangleF(
                    srcArea.X,
                    srcArea.Y - (dif / 2),
                    srcArea.Width,
                    srcArea.Height + dif);
            }
            return area;
        }
    }

    /// <summary>
    /// Passes on mouse data in pixels, together with the matrix clone needed to turn those pixels
    /// into world coordinates.
    /// </summary>
    public class CADPanelMouseEventArgs : EventArgs
    {
        Matrix m;
        int physX;
        int physY;
        MouseButtons button;
        int clicks;
        int delta;

        public int PhysicalX
        {
            get { return physX; }
        }

        public int PhysicalY
        {
            get { return physY; }
        }

        public MouseButtons Button
        {
            get { return button; }
        }

        public int Clicks
        {
            get { return clicks; }
        }

        public int Delta
        {
            get { return delta; }
        }


        public double X
        {
            // Same inverse as CADPanel.ScaleX: pixel 30 with scale 2 and OffsetX 10 gives world x
            // 10.
            get { return ((double)physX - (double)m.OffsetX) / m.Elements[0]; }
        }

        public double Y
        {
            get { return ((double)physY - (double)m.OffsetY) / m.Elements[3]; }
        }


        public CADPanelMouseEventArgs(Matrix scaleMatrix, int physicalX, int physicalY, MouseButtons button, int clicks, int delta)
        {
            m = scaleMatrix;
            physX = physicalX;
            physY = physicalY;
            this.button = button;
            this.clicks = clicks;
            this.delta = delta;
        }
    }
}
