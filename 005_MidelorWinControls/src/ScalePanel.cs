using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Midelor.WinControls
{
    /// <summary> Description: The user control ScalePanel is the replacement for the .NET PictureBox
    /// Control.  It is a User Control that gives access to graphics methods. </summary>
    public partial class ScalePanel : System.Windows.Forms.UserControl
    {
        // Graphics from .NET that we use
        private System.Drawing.Graphics _backgroundG;
        private System.Drawing.Graphics _foregroundG;
        private System.Drawing.Graphics _backupG;

        private BufferedGraphics _bufGraphics;
        private BufferedGraphicsContext _bufContext;
        private BufferedGraphics _bufBackup;
        private BufferedGraphicsContext _bufContextBackup;

        // the amount of physical pixels to logical pixels
        private double _scaleFactor = 1;
        // offset, in logical pixels, of the topmost physical pixel
        private double _scaleTop;
        // offset, in logical pixels, of the leftmost physical pixel
        private double _scaleLeft;

        private System.Drawing.Point _mousePoint;
        // The Smoothing mode determines whether the application smoothes edges of drawn lines,
        private System.Drawing.Drawing2D.SmoothingMode SMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        
        // allow only certain sections of code to execute in initialization
        private bool isLoading = true;

        private SP_YOrientation _yOrientation = SP_YOrientation.SouthIsPositive;

        public ScalePanel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Mouse points
            _mousePoint = new Point(0, 0);

            // This is done to avoid the flickering
            _bufContext = BufferedGraphicsManager.Current;
            // The context keeps its own buffers for allocations up to MaximumBuffer. The extra
            // pixel keeps a buffer of exactly Width x Height within that limit.
            _bufContext.MaximumBuffer = new Size(this.Width + 1, this.Height + 1);
            _bufGraphics = _bufContext.Allocate(CreateGraphics(), new Rectangle(0, 0,
                this.Width, this.Height));

            _bufContextBackup = BufferedGraphicsManager.Current;
            _bufContextBackup.MaximumBuffer = new Size(this.Width + 1, this.Height + 1);
            _bufBackup = _bufContextBackup.Allocate(CreateGraphics(), new Rectangle(0, 0,
                this.Width, this.Height));

            // Graphics.FromHwnd needs the window handle, and reading Handle here creates it if it
            // does not yet exist.
            _foregroundG = Graphics.FromHwnd(Handle);
            _backgroundG = _bufGraphics.Graphics;
            _backupG = _bufBackup.Graphics;
            // New buffers start transparent black (shown black under Mono): clear both to the
            // background colour.
            _backgroundG.Clear(this.BackColor);
            _backupG.Clear(this.BackColor);

            // add event handlers to convert Mouse Events to scaled Mouse Events
            MouseMove += new MouseEventHandler(MouseMoved);
            MouseClick += new MouseEventHandler(MouseClicked);
            MouseDown += new MouseEventHandler(MouseDowned);
            MouseUp += new MouseEventHandler(MouseUped);
            MouseWheel += new MouseEventHandler(MouseWheeled);

            // Resizes from now on rebuild the buffers.
            isLoading = false;
        }

        /// <summary>
        /// Leaving this empty stops the control erasing itself before OnPaint. That erase would
        /// show as a flash of the background colour.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // do nothing, since OnPaint(s,e) takes care of all rendering
            return;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = ScalePanelSmoothingMode;
            // Paint requests are served from the backup buffer, which holds the last refreshed
            // frame. This lets the panel repaint without the caller redrawing.
            _bufBackup.Render(e.Graphics);
        }

		protected override void OnResize(EventArgs e)
		{
			// Setting Size inside InitializeComponent raises Resize before the buffers exist.
			// isLoading blocks ResetWindow until the constructor has created them.
			if (!isLoading)
				ResetWindow();
			
			base.OnResize(e);
		}

        #region ScalePanelMouse Events

        public event ScaleMouseEventHandler ScaleMouseMove = null;
        protected virtual void OnScaleMouseMove(ScaleMouseEventArgs e)
        {
            if (ScaleMouseMove != null)
                ScaleMouseMove(this, e);
        }

        public event ScaleMouseEventHandler ScaleMouseClick = null;
        protected virtual void OnScaleMouseClick(ScaleMouseEventArgs e)
        {
            if (ScaleMouseClick != null)
                ScaleMouseClick(this, e);
        }

        public event ScaleMouseEventHandler ScaleMouseDown = null;
        protected virtual void OnScaleMouseDown(ScaleMouseEventArgs e)
        {
            if (ScaleMouseDown != null)
                ScaleMouseDown(this, e);
        }

        public event ScaleMouseEventHandler ScaleMouseUp = null;
        protected virtual void OnScaleMouseUp(ScaleMouseEventArgs e)
        {
            if (ScaleMouseUp != null)
                ScaleMouseUp(this, e);
        }

        public event ScaleMouseEventHandler ScaleMouseWheel = null;
        protected virtual void OnScaleMouseWheel(ScaleMouseEventArgs e)
        {
            if (ScaleMouseWheel != null)
                ScaleMouseWheel(this, e);
        }

        private void MouseMoved(object sender, MouseEventArgs e)
        {
            // Every raw mouse event is forwarded with the same fields, so handlers see logical
            // coordinates for moves, clicks and the wheel.
            OnScaleMouseMove(new ScaleMouseEventArgs(this, e.X, e.Y, e.Button, e.Clicks, e.Delta));
            return;
        }

        private void MouseClicked(object sender, MouseEventArgs e)
        {
            OnScaleMouseClick(new ScaleMouseEventArgs(this, e.X, e.Y, e.Button, e.Clicks, e.Delta));
            return;
        }

        private void MouseDowned(object sender, MouseEventArgs e)
        {
            OnScaleMouseDown(new ScaleMouseEventArgs(this, e.X, e.Y, e.Button, e.Clicks, e.Delta));
            return;
        }

        private void MouseUped(object sender, MouseEventArgs e)
        {
            OnScaleMouseUp(new ScaleMouseEventArgs(this, e.X, e.Y, e.Button, e.Clicks, e.Delta));
            return;
        }

        private void MouseWheeled(object sender, MouseEventArgs e)
        {
            OnScaleMouseWheel(new ScaleMouseEventArgs(this, e.X, e.Y, e.Button, e.Clicks, e.Delta));
            return;
        }
        
        #endregion

		public double ScaleWidth() {
			// Gives the panel's extent in logical units. With a factor of 0.28125, a 400 pixel
			// width spans 112.5 units.
			return (Width * _scaleFactor);
		}
		public double ScaleHeight() {
			return (Height * _scaleFactor);
		}
        public double ScaleTop
        {
            get { return _scaleTop; }
            set { _scaleTop = value; }
        }
        public double ScaleLeft
        {
            get { return _scaleLeft; }
            set { _scaleLeft = value; }
        }
        public double ScaleFactor
        {
            get { return _scaleFactor; }
            // Any zero value makes every draw method divide by zero, which gives infinite or NaN
            // coordinates.
            set { _scaleFactor = value; }
        }
        
		public double ScaleX(double xPos)
        {
            return (_scaleFactor*xPos + ScaleLeft);
        }
        
		public double ScaleY(double yPos)
        {
            // Logical Y is (factor * pixel + orientation * ScaleTop), multiplied by the
            // orientation's integer value. Every draw method applies the inverse: it first
            // multiplies y by the orientation, then subtracts orientation * ScaleTop, then divides
            // by the factor.
            return (((int)_yOrientation) *(_scaleFactor*yPos + ((int)_yOrientation) *ScaleTop));
        }
        
		public double PhysX(double xPos)
        {
            return ((xPos-ScaleLeft)/ScaleFactor);
        }
        
		public double PhysY(double yPos)
        {
            // The inverse of ScaleY, orientation included, as in the draw methods.
            return (((int)YOrientation*yPos - (int)YOrientation*ScaleTop) / ScaleFactor);
        }
			
		/// <summary>
        /// Orients up or down with positive Y
        /// </summary>
        public SP_YOrientation YOrientation
        {
            get { return _yOrientation; }
            set { _yOrientation = value; }
        }

		
        /// <summary>
        /// Sets up the SmoothingMode of both _backgroundG graphic and the _backupG graphic
        /// </summary>
        public SmoothingMode ScalePanelSmoothingMode
        {
            // Setting this changes the drawing and backup buffers only. OnPaint copies the value
            // onto the paint Graphics each time it runs.
            get { return _backgroundG.SmoothingMode; }
            set
            {
                _backgroundG.SmoothingMode = value;
                _backupG.SmoothingMode = value;
            }
        }
		
        /// <summary>
        /// Returns the Graphics context of the ScalePanel.
        /// Note you will still need to call Refresh() for anything to appear
        /// </summary>
        public Graphics Canvas
        {
            // Drawing done through this object appears only after RefreshWindow. Assigning a value
            // redirects all draw methods to it.
            get { return _backgroundG; }
            set { _backgroundG = value; }
        }
        
        /// <summary>
        /// Represents the smoothing mode for rendering. Returns the current setting after setting new setting.
        /// </summary>
        public SmoothingMode SmoothingMode
        {
            get { return SMode; }
            set { SMode = value; }
        }

        /// <summary>
        /// Description: scaleIt scales the output images and coordinates.
        /// </summary>                                               
        public void ScaleIt(double xMin, double yMin, double xMax, double yMax)
        {
            // check that the logical window and the physical window are the same dimensions,
            // if not expand the logical window. (note that logical window = user defined dimensions of the
            // window we are using to work, and the physical window is the actual dimensions of "ScalePanel" itself
            double newScaleMod;
            // The larger of the two logical-units-per-pixel ratios wins, so the whole requested
            // range fits in both directions and the other axis gets extra room. The 1.125 adds a
            // margin of one eighth. Example: a 400x400 panel with x from 0 to 100 and y from 0 to
            // 50 gives ratios 0.25 and 0.125, so the factor is 1.125 * 0.25 = 0.28125. A zero
            // Width or Height makes the ratios infinite or NaN.
            if ((xMax - xMin) / Width > (yMax - yMin) / Height)
                newScaleMod = 1.125 * (xMax - xMin) / Width;
            else
                newScaleMod = 1.125 * (yMax - yMin) / Height;

            // center of the logical window
            double lCenterX = xMin + (xMax - xMin) / 2;
            double lCenterY = yMin + (yMax - yMin) / 2;

            // center of the physical window
            double pCenterX = Width / 2;
            // Width / 2 and Height / 2 are integer divisions, so an odd size drops the half pixel
            // (401 gives 200).
            double pCenterY = Height / 2;

            // Continuing the example, ScaleLeft = 200 - 200*0.28125 + (50 - 200) = -6.25, so
            // ScaleX(200) = 0.28125*200 - 6.25 = 50, the logical centre.
            ScaleIt(pCenterX, pCenterY, lCenterX, lCenterY, newScaleMod);
        }

        /// <summary>
        /// Same fit as ScaleIt, but the caller chooses the margin multiplier instead of 1.125. A
        /// value of 1 fits the range exactly.
        /// </summary>
        public void ScaleItWithModifier(double xMin, double yMin, double xMax, double yMax, double newScaleMod)
        {
            // check that the logical window and the physical window are the same dimensions,
            // if not expand the logical window. (note that logical window = user defined dimensions of the
            // window we are using to work, and the physical window is the actual dimensions of "ScalePanel" itself
            if ((xMax - xMin) / Width > (yMax - yMin) / Height)
                newScaleMod = newScaleMod * (xMax - xMin) / Width;
            else
                newScaleMod = newScaleMod * (yMax - yMin) / Height;

            // center of the logical window
            double lCenterX = xMin + (xMax - xMin) / 2;
            double lCenterY = yMin + (yMax - yMin) / 2;

            // center of the physical window
            double pCenterX = Width / 2;
            double pCenterY = Height / 2;

            ScaleIt(pCenterX, pCenterY, lCenterX, lCenterY, newScaleMod);
        }

        /// <summary>
        /// The offsets are worked out so that ScaleX(pCenterX) equals lCenterX. The same holds for
        /// Y after the orientation is applied. The scale factor is replaced, not multiplied, so
        /// repeated calls do not compound.
        /// </summary>
        public void ScaleIt(double pCenterX, double pCenterY, double lCenterX, double lCenterY, double newScale)
        {
            // The logical centre Y is multiplied by the orientation's integer value before the
            // offset is computed. ScaleTop is multiplied by it again, to match the way ScaleY and
            // the draw methods combine them.
            lCenterY *= (int)_yOrientation;
            // calculate new offset for left and top
            _scaleLeft = (pCenterX - (pCenterX * newScale)) + (lCenterX - pCenterX);
            _scaleTop = (int)_yOrientation*((pCenterY - (pCenterY * newScale)) + (lCenterY - pCenterY));

            // calculate new scale
            _scaleFactor = newScale;
        }



        /// <summary>
        /// DrawScaleCircle - Draws a Scaled Circle on the Output device.
        /// x, y assumes x,y refers to the center of the circle.
        /// </summary>
        public void DrawScaleCircle(Pen p, double x, double y, double diameter)
        {
            DrawScaleCircle(p, x, y, diameter, false, 0);
        }
        
		/// <summary>
        /// DrawScaleCircle - Draws a Scaled Circle on the Output device.
        /// x, y assumes x,y refers to the center of the circle.
        /// </summary>
        public void DrawScaleCircle(Pen p, double x, double y, double diameter, bool fill, int alpha)
        {
            y *= (int)_yOrientation;
            // calculate scaled diameter
            double scaleD = diameter / _scaleFactor;
            // The centre is moved back by half the diameter because GDI+ takes the top-left corner
            // of the bounding box.
            float scaleX = (float)((x - (diameter / 2) - _scaleLeft) / _scaleFactor);
            float scaleY = (float)((y - (diameter / 2) - ((int)_yOrientation*_scaleTop)) / _scaleFactor);

            if (fill)
            {
                SolidBrush myBrush = new SolidBrush(Color.FromArgb(alpha, p.Color));
                _backgroundG.FillEllipse(myBrush, scaleX, scaleY, (float)scaleD, (float)scaleD);
            }
            else
                _backgroundG.DrawEllipse(p, scaleX, scaleY, (float)scaleD, (float)scaleD);
        }

        /// <summary>
        /// DrawScaleArc - Draws a Scaled Arc on the Output device.
        /// startAngle - always going 0-360
        /// sweepAngle - positive sweepAngle goes clockwise, and vice versa
        /// </summary>
        public void DrawScaleArc(Pen p, double x, double y, double diameter, double startAngle, double sweepAngle)
        {
            DrawScaleArc(p, x, y, diameter, startAngle, sweepAngle, false, 0);
        }

        /// <summary>
        /// DrawScaleArc - Draws a Scaled Arc on the Output device.
        /// startAngle - always going 0-360
        /// sweepAngle - positive sweepAngle goes clockwise, and vice versa
        /// </summary>
        public void DrawScaleArc(Pen p, double x, double y, double diameter, double startAngle, double sweepAngle, bool fill, int alpha)
        {
            y *= (int)_yOrientation;
            // The angles are negated before they reach GDI+, so the sweep direction on screen is
            // mirrored from what GDI+ would draw for the values as passed.
            startAngle *= -1; sweepAngle *= -1;
            // The bounding square is twice the passed value wide and is offset by that value on
            // each side, so it is centred on x,y with the value acting as its half-width.
            double scaleD = diameter * 2 / _scaleFactor;
            float scaleX = (float)((x - (diameter) - _scaleLeft) / _scaleFactor);
            float scaleY = (float)((y - (diameter) - ((int)_yOrientation * _scaleTop)) / _scaleFactor);


            if (fill)
            {
                SolidBrush myBrush = new SolidBrush(Color.FromArgb(alpha, p.Color));
                _backgroundG.FillPie(myBrush, scaleX, scaleY, (float)scaleD, (float)scaleD, (float)startAngle, (float)sweepAngle);
            }
            else
                _backgroundG.DrawArc(p, scaleX, scaleY, (float)scaleD, (float)scaleD, (float)startAngle, (float)sweepAngle);

        }

        /// <summary>
        /// DrawScaleRectangle - Draws a Scaled Rectangle on the Output device.
        /// x, y assumes x,y refers to the center of the rectangle
        /// </summary>
        public void DrawScaleRectangle(Pen p, double x, double y, double width, double height, bool fill, int alpha)
        {
            y *= (int)_yOrientation;
            // calculate scaled width and height
            double scaleW = width / _scaleFactor;
            double scaleH = height / _scaleFactor;

            float scaleX = (float)((x - (width / 2) - _scaleLeft) / _scaleFactor);
            float scaleY = (float)((y - (height / 2) - ((int)_yOrientation * _scaleTop)) / _scaleFactor);


            if (fill)
            {
                SolidBrush myBrush = new SolidBrush(Color.FromArgb(alpha, p.Color));
                _backgroundG.FillRectangle(myBrush, scaleX, scaleY, (float)scaleW, (float)scaleH);
            }
            else
                _backgroundG.DrawRectangle(p, scaleX, scaleY, (float)scaleW, (float)scaleH);
        }

        /// <summary>
        /// DrawPolygon - Draws a Scaled Polygon on the Output device.
        /// </summary>
        public void DrawScalePolygon(Pen p, System.Drawing.PointF[] points)
        {
            DrawScalePolygon(p, points, false, 0);
        }
        /// <summary>
        /// DrawPolygon - Draws a Scaled Polygon on the Output device.
        /// </summary>
        public void DrawScalePolygon(Pen p, System.Drawing.PointF[] points, bool fill, int alpha)
        {
            // The caller's array is converted to pixel coordinates in place. Passing it again
            // converts it twice, so callers must supply fresh logical points for each call.
            for (int i = 0; i < points.Length; ++i)
            {
                points[i].X = (float)((points[i].X - _scaleLeft) / _scaleFactor);
                points[i].Y *= (int)_yOrientation;
                points[i].Y = (float)((points[i].Y - ((int)_yOrientation * _scaleTop)) / _scaleFactor);
            }

            if (fill)
            {
                SolidBrush myBrush = new SolidBrush(Color.FromArgb(alpha, p.Color));
                _backgroundG.FillPolygon(myBrush, points, FillMode.Alternate);
            }
            else
                _backgroundG.DrawPolygon(p, points);
        }

        /// <summary>
        /// AddScaleArc - Adds a Scaled Arc to the given path.
        /// </summary>
        public void AddScaleArc(GraphicsPath gp, double x, double y, double diameter, double startAngle, double sweepAngle)
        {
            y *= (int)_yOrientation;
            // Uses the same geometry and angle negation as DrawScaleArc, so a path built here
            // matches an arc drawn directly.
            startAngle *= -1; sweepAngle *= -1;
            double scaleD = diameter * 2 / _scaleFactor;
            float scaleX = (float)((x - (diameter) - _scaleLeft) / _scaleFactor);
            float scaleY = (float)((y - (diameter) - ((int)_yOrientation * _scaleTop)) / _scaleFactor);
            gp.AddArc(scaleX, scaleY, (float)scaleD, (float)scaleD, (float)startAngle, (float)sweepAngle);
        }

        /// <summary>
        /// AddScaleLine - Adds a Scaled Line to the given path.
        /// </summary>
        public void AddScaleLine(GraphicsPath gp, double x1, double y1, double x2, double y2)
        {
            y1 *= (int)_yOrientation; y2 *= (int)_yOrientation;
            double scaleX1, scaleY1, scaleX2, scaleY2;
            scaleX1 = (x1 - _scaleLeft) / ScaleFactor;
            scaleY1 = (y1 - ((int)_yOrientation * _scaleTop)) / ScaleFactor;
            scaleX2 = (x2 - _scaleLeft) / ScaleFactor;
            scaleY2 = (y2 - ((int)_yOrientation * _scaleTop)) / ScaleFactor;
            // The coordinates are truncated to int toward zero, so sub-pixel positions are lost.
            // The same happens in DrawScaleLine.
            gp.AddLine((int)scaleX1, (int)scaleY1, (int)scaleX2, (int)scaleY2);
        }

        /// <summary>
        /// DrawPath - Draws or fills a path on the Output device.
        /// </summary>
        public void DrawPath(GraphicsPath gp, Pen p, bool fill, int alpha) {
            if (fill) {
                SolidBrush myBrush = new SolidBrush(Color.FromArgb(alpha, p.Color));
                _backgroundG.FillPath(myBrush, gp);
            } else
                _backgroundG.DrawPath(p, gp);
        }

        /// <summary>
        /// DrawScaleArc - Draws a Scaled Ellipse Arc on the Output device.
        /// startAngle - always starts from 0
        /// sweepAngle - positive sweepAngle goes clockwise, and vice versa
        /// </summary>
        public void DrawScaleArc(Pen p, double x, double y, double width, double height, double startAngle, double sweepAngle)
        {
            // In this overload x,y is the top-left corner of the ellipse's bounds, not its centre,
            // and the angles are not negated.
            y *= (int)_yOrientation;
            float scaleH = (float)(height / _scaleFactor);
            float scaleW = (float)(width / _scaleFactor);
            float scaleX = (float)((x - _scaleLeft) / _scaleFactor);
            float scaleY = (float)((y - ((int)_yOrientation * _scaleTop)) / _scaleFactor);

            _backgroundG.DrawArc(p, scaleX, scaleY, scaleW, scaleH, (float)startAngle, (float)sweepAngle);
        }

        /// <summary>
        /// DrawScaleLine - Draws a Scaled Line on the Output device.
        /// 
        /// </summary>
        public void DrawScaleLine(Pen p, double x1, double y1, double x2, double y2)
        {
            y1 *= (int)_yOrientation; y2 *= (int)_yOrientation;
            double scaleX1, scaleY1, scaleX2, scaleY2;
            scaleX1 = (x1 - _scaleLeft) / ScaleFactor;
            scaleY1 = (y1 - ((int)_yOrientation * _scaleTop)) / ScaleFactor;
            scaleX2 = (x2 - _scaleLeft) / ScaleFactor;
            scaleY2 = (y2 - ((int)_yOrientation * _scaleTop)) / ScaleFactor;
            _backgroundG.DrawLine(p, (int)scaleX1, (int)scaleY1, (int)scaleX2, (int)scaleY2);
        }

        /// <summary>
        /// DrawScaleText - draws text onto the Output device, at a scaled set of coordinates,
        ///  and using the given font and brush
        /// </summary>
        public void DrawScaleText(string s, Font f, SolidBrush b, double x, double y)
        {
            y *= (int)_yOrientation;
            // variables for Scaled X and Y
            float scaleX = (float)((x - _scaleLeft) / _scaleFactor);
            float scaleY = (float)((y - ((int)_yOrientation * _scaleTop)) / _scaleFactor);
            _backgroundG.DrawString(s, f, b, scaleX, scaleY);
        }

        /// <summary>
        /// DrawScaleImage - draws image onto the Output device, at a scaled set of coordinates
        /// </summary>
        public void DrawScaleImage(Image i, double x, double y)
        {
            y *= (int)_yOrientation;
            // variables for Scaled X and Y
            float scaleX = (float)((x - _scaleLeft) / _scaleFactor);
            float scaleY = (float)((y - ((int)_yOrientation * _scaleTop)) / _scaleFactor);
            _backgroundG.DrawImage(i, scaleX, scaleY);
        }

        /// <summary>
        /// Retrieves the size in the logical measurement space of the specified string with the specified font
        /// </summary>
        public SizeF MeasureScaleString(string s, Font f)
        {
            // MeasureString reports pixels, and multiplying by the factor converts them to logical
            // units, matching ScaleWidth.
            SizeF result = _backgroundG.MeasureString(s, f);

            // since returned size is in scaled space, need to scale it back to logical space
            result.Height *= (float)_scaleFactor;
            result.Width *= (float)_scaleFactor;
            return result;
        }

        public void Pan(double dx, double dy)
        {
            // dx and dy are in logical units. Subtracting moves the content by that amount in the
            // positive direction of each axis's offset.
            _scaleLeft -= dx;
            _scaleTop -= dy;
        }

        /// <summary>
        /// Refresh window
        /// </summary>
        public void RefreshWindow()
        {
            // The order matters. The frame goes to the screen, then into the backup that OnPaint
            // repaints from, then the drawing buffer is cleared. After this, anything not redrawn
            // before the next call disappears.
            _bufGraphics.Render(_foregroundG);
            _bufGraphics.Render(_backupG);
            _backgroundG.Clear(this.BackColor);
        }
        /// <summary>
        /// Render window to a given graphic
        /// </summary>
        public void Render(Graphics g)
        {
            _bufGraphics.Render(g);
        }

        /// <summary>
        /// Clear window
        /// </summary>
        public void Clear()
        {
            _backgroundG.Clear(this.BackColor);
        }

        /// <summary>
        /// When the window is resized the information is transferred to another buffer
        /// </summary>
        public void ResetWindow()
        {
            // Store SmoothingMode
            SmoothingMode sm = ScalePanelSmoothingMode;

            _bufContext.MaximumBuffer = new Size(this.Width + 1, this.Height + 1);
            _bufContextBackup.MaximumBuffer = new Size(this.Width + 1, this.Height + 1);

            // temporarily transfer the displayed information
            Graphics targetG = this.CreateGraphics();
            BufferedGraphics tmpBG = _bufContext.Allocate(targetG, new Rectangle(0, 0,
                this.Width, this.Height));
            BufferedGraphics tmpBGBackup = _bufContextBackup.Allocate(targetG, new Rectangle(0, 0,
                this.Width, this.Height));
            // The old contents are copied through temporary buffers so that the last frame and any
            // pending drawing survive the resize. Content outside the new size is cut off.
            _bufGraphics.Render(tmpBG.Graphics);
            _bufBackup.Render(tmpBGBackup.Graphics);
            _bufGraphics.Dispose();
            _bufBackup.Dispose();

            // We create new buffers to save the new window
            _bufGraphics = _bufContext.Allocate(targetG, new Rectangle(0, 0,
                this.Width, this.Height));
            _bufBackup = _bufContext.Allocate(targetG, new Rectangle(0, 0,
                this.Width, this.Height));
            _bufGraphics.Graphics.Clear(this.BackColor);
            _bufBackup.Graphics.Clear(this.BackColor);

            // Draw the temporary information onto the new windows
            tmpBG.Render(_bufGraphics.Graphics);
            tmpBGBackup.Render(_bufBackup.Graphics);

            // dont need temp variables anymore
            tmpBG.Dispose();
            tmpBGBackup.Dispose();
            targetG.Dispose();
            tmpBG = null;
            tmpBGBackup = null;

            // changefore graphics variable
            _backgroundG = _bufGraphics.Graphics;
            _backupG = _bufBackup.Graphics;

            // retrieve SmoothingMode
            ScalePanelSmoothingMode = sm;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
    }

    // Event Handlers
    #region Custom Mouse Events
    public class ScaleMouseEventArgs : System.EventArgs
    {
        #region private variables for the arguments
        private int _physX;
        private int _physY;
        private double _x;
        private double _y;
        private MouseButtons _button;   // left, right, middle
        private int _clicks;            // number of clicks
        private int _delta;             // number of detents the mouse wheel rotated
        #endregion

        #region constructor
        public ScaleMouseEventArgs(ScalePanel s, int newX, int newY, MouseButtons button, int clicks, int delta)
        {
            _physX = newX;
            _physY = newY;
            // The logical position is fixed when the arguments are created. Changing the scale or
            // pan afterwards does not update it.
            _x = s.ScaleX(newX);
            _y = s.ScaleY(newY);
            _button = button;
            _clicks = clicks;
            _delta = delta;
        }
        #endregion

        #region methods to access the mouse arguments
        public double X { get { return _x; } }
        public double Y { get { return _y; } }
        public MouseButtons Button { get { return _button; } }
        public int Clicks { get { return _clicks; } }
        public int Delta { get { return _delta; } }
        public int PhysicalX()
        {
            return _physX;
        }
        public int PhysicalY()
        {
            return _physY;
        }
        #endregion
    }
    #endregion
}
