using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Midelor.Controls {
	/// <summary>
	/// Panel that paints itself as a "story balloon" with a stem pointing at an anchor point.
	/// </summary>
	public class BalloonPanel : Panel {
		/// <summary>
		/// Side of the balloon the stem is drawn on
		/// </summary>
		private enum AnchorTk {
			Top,
			Bottom,
			Left,
			Right
		}

		#region fields
		#region declared in <see cref="Init"/>
		/// <summary>
		/// Contents of this panel are shifted by the difference between Anchor and myViewPoint
		/// </summary>
		private Point myViewPoint;
		/// <summary>
		/// Points less than the point have Controls reposition to account for the difference 
		/// </summary>
		private Point myViewPointOffset;
		/// <summary>
		/// Rectangle describing the outside of the this Panel without accounting for the stem point
		/// </summary>
		private Rectangle myBounds;
		/// <summary>
		/// "Story ballon" path drawn with the background color of this panel
		/// </summary>
		private GraphicsPath myStoryBalloon;
		/// <summary>
		/// The side of the balloon the stem is drawn on - used for the drawing path
		/// </summary>
		private AnchorTk myAnchor;
		#endregion
		#region Optionals
		/// <summary>
		/// Width of the border around the panel that will use the Anchor Point
		/// </summary>
		private int myAnchThreshold = 7;
		#endregion
		#endregion
		#region Constructors
		/// <summary>
		/// Creates a new BalloonPanel, which is similar to a panel, but it paints a user specified balloon path
		/// when OnPaint is called.  Sets the style to paint with user drawing, redraw on resize, double buffered
		/// and to paint in response to any paint method.
		/// </summary>
		public BalloonPanel() {
			// Init is skipped in design mode; OnPaintBackground then builds a plain rectangle path
			// instead of the balloon.
			if(!DesignMode) {
				Init(); // setup initial needed paramet
			}
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		}
		#endregion
		#region Default Sizing
		/// <summary>
		/// Sets up the initial points of the client, viewing, and control area.
		/// </summary>
		protected void Init() {
			// myStoryBalloon is null only before the first run. It is assigned before
			// SetLocations, which calls Init again, so that inner call returns at once and does
			// not recurse.
			if(myStoryBalloon == null) {
				myBounds = new Rectangle(Location, Size);
				myStoryBalloon = new GraphicsPath();
				myViewPoint = Location;
				myViewPointOffset = new Point(0, 0);
				SetLocations(Location);
			}
		}
		#region Properties
		/// <summary>
		/// Sets the size of the control
		/// </summary>
		public new Size Size {
			get {
				return base.Size;
			}
			set {
				// myBounds must take the new size before SetLocations so the stem and path are
				// recomputed against it. SetLocations then grows the panel to take in the stem.
				myBounds.Size = value;
				base.Size = value;
				SetLocations(myViewPoint);
			}
		}
		/// <summary>
		/// Location of the control.
		/// </summary>
		public new Point Location {
			get {
				return base.Location;
			}
			set {
				// The view point moves by the same amount as the balloon, so the stem keeps its
				// place relative to it. Example: bounds at (10,10), new value (15,12), correction
				// (5,2), view point (40,60) becomes (45,62). The path is not rebuilt here.
				Size correction = new Size(value.X-myBounds.Left, value.Y-myBounds.Top);
				myViewPoint += correction;
				myBounds.Location = value;
				base.Location = value;
			}
		}
		#endregion


		/// <summary>
		/// Returns the last point given to SetLocations, shifted by any later Location change.
		/// </summary>
		public Point AnchorPoint()
		{
			return new Point(myViewPoint.X, myViewPoint.Y);
		}
		#endregion
		#region Paint
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias; 
			Rectangle rect = ClientRectangle;

			SolidBrush b = new SolidBrush(BackColor);
			
			// In design mode Init has not run, so the balloon path is replaced by the client
			// rectangle to have something to fill.
			if( DesignMode) 
			{
				myStoryBalloon = new GraphicsPath();
				myStoryBalloon.AddRectangle (rect);
			}

			// Mono does not clip to the Region here: the area outside the balloon takes the
			// parent's colour instead of staying black.
			e.Graphics.Clear(Parent.BackColor);
			e.Graphics.FillPath(b, myStoryBalloon);
			e.Graphics.DrawPath(Pens.Black, myStoryBalloon);
			b.Dispose();

			// Restricts the control to the balloon shape, so pixels outside the balloon and stem
			// are not part of the control.
			Region = GetShaped(myStoryBalloon);

			base.OnPaint(e);
		}

		private Region GetShaped(GraphicsPath gr) 
		{
			// Widen changes the path in place, so it works on a copy to leave the stored balloon
			// untouched. The widened path covers only the outline band, so the original is unioned
			// back in for the interior.
			GraphicsPath temp = (GraphicsPath)gr.Clone();
			temp.Widen(Pens.Black);
			Region reg = new Region(temp);
			reg.Union(gr);
			return reg;
		}
		
		#endregion
		#region Sizing
		/// <summary>
		/// Sets the Argument Control as the anchor of this balloon panel.
		/// <P>This is done be aligning the nearest vertical or horizontal side to the argument control and centering the 
		/// stem in the middle.</P>
		/// <P>Note that this control must be on the same parent as the argument control or the stem will appear to be in
		/// the wrong position.  Also the panel in question must already be visible and not moved to determine it's current
		/// location.</P> 
		/// </summary>
		/// <param name="ctrl">The ctrl to use as the new anchor</param>
		public void SetAnchor(Control ctrl)
		{
			// Converts through screen coordinates into this panel's parent's client space. Parent
			// must not be null.
			Rectangle conv = ctrl.RectangleToScreen(new Rectangle(0, 0, ctrl.Width, ctrl.Height));
			Rectangle rect = Parent.RectangleToClient(conv);
			Point clientCenter = new Point(rect.Left + rect.Width/2, rect.Top + rect.Height/2);

			// Moves the centre to the control's edge facing the balloon. Example: rect
			// (0,0,40,20), centre (20,10), Left gives (40,10).
			switch(ComputeAnchorDirection(ctrl.Bounds)) {
				case AnchorTk.Left:
					clientCenter.Offset(new Point(rect.Width/2, 0));
					break;
				case AnchorTk.Right:
					clientCenter.Offset(new Point(-rect.Width/2, 0));
					break;
				case AnchorTk.Top:
					clientCenter.Offset(new Point(0, rect.Height/2));
					break;
				case AnchorTk.Bottom:
					clientCenter.Offset(new Point(0, -rect.Height/2));
					break;
			}


			SetAnchor(clientCenter);
		}
		/// <summary>
		/// Sets the Anchor to be @x, @y in Window Coordinate system.
		/// </summary>
		/// <param name="x">Absolute x coordinate of the Anchor</param>
		/// <param name="y">Absolute y coordinate of the Anchor</param>
		public void SetAnchor(int x, int y) {
			SetAnchor(new Point(x, y));
		}
		/// <summary>
		/// Sets the Anchor to be @pt in Window Coordinate system and resizes the balloon about it.
		/// </summary>
		/// <param name="pt">Point to set the anchor of this balloon to</param>
		public void SetAnchor(Point pt) {
			SetLocations(pt);

			// oop is how far the anchor lies left of or above myBounds. Children shift by the
			// change from the previous offset, so they stay put on screen while the panel grows up
			// or left. Example: old (0,0), anchor 20 px left, children move right 20.
			Point oop = ViewPointOffset(pt);
			SetBoundsChange(Point.Subtract(oop, new Size(myViewPointOffset)));
			myViewPointOffset = oop;
		}

		/// <summary>
		/// Returns an offset to myViewPointOffset depending on relation to viewport to viewport anchor point.
		/// </summary>
		private Point ViewPointOffset(Point pt) 
		{
			// Zero when the point is inside, right of or below the bounds. Example: Left 100, pt.X
			// 70 gives 30.
			int offsetX = myBounds.Left > pt.X ? myBounds.Left - pt.X : 0;
			int offsetY = myBounds.Top > pt.Y ? myBounds.Top - pt.Y : 0;
			return new Point(offsetX, offsetY);
		}
		#endregion
		#region Compilcated Path/Location Stuff
		/// <summary>
		/// Calculates the new arrow to match @pt, resizing and moving the panel so the story baloon and
		/// the stem fit, then repaints
		/// </summary>
		private void SetLocations(Point pt) {
			Init();
			Point offset = ViewPointOffset(pt);

			// How far the point lies past the right and bottom edges; 0 otherwise.
			int vx = pt.X > myBounds.Left+myBounds.Width ? pt.X-(myBounds.Left+myBounds.Width) : 0;
			int vy = pt.Y > myBounds.Top+myBounds.Height ? pt.Y-(myBounds.Top+myBounds.Height) : 0;

			// The panel grows to take in the stem on any side, plus 1 so the right and bottom
			// outline pixels are not cut off. Example: bounds (100,100,200,100), pt (70,250) gives
			// size 231x151 at (70,100).
			base.Size = new Size(myBounds.Width+offset.X+vx+                 1, myBounds.Height+offset.Y+vy+1);
			base.Location = new Point(myBounds.Left-offset.X, myBounds.Top-offset.Y);

			myAnchor = ComputeAnchorDirection(new Rectangle(pt, new Size(0, 0)));
			myStoryBalloon = GetStoryBalloon(pt, myBounds, myAnchThreshold, myAnchor);
			myViewPoint = pt;
			Invalidate();
		}

		private void SetBoundsChange(Point offset) {
			foreach(Control c in Controls) {
				c.Location = new Point(c.Location.X + offset.X, c.Location.Y + offset.Y);
			}
		}
		
		/// <summary>
		/// Ties, including both offsets equal, fall through to Left.
		/// </summary>
		private AnchorTk ComputeAnchorDirection(Rectangle anchor) {
			AnchorTk dir = AnchorTk.Left;
			int vert = GetAnchorOffset(anchor.Top, anchor.Bottom, myBounds.Top, myBounds.Bottom);
			int horz = GetAnchorOffset(anchor.Left, anchor.Right, myBounds.Left, myBounds.Right);
			int absvert = System.Math.Abs(vert);
			int abshorz = System.Math.Abs(horz);

			if(absvert < abshorz) {
				if(horz > 0) {
					dir = AnchorTk.Left;
				}
				else {
					dir = AnchorTk.Right;
				}
			}
			else if(absvert > abshorz) {
				if(vert > 0) {
					dir = AnchorTk.Top;
				}
				else {
					dir = AnchorTk.Bottom;
				}
			}
			return dir;
		}

		/// <summary>
		/// Returns refMax-anchMax when the anchor ends at or before refMax; otherwise
		/// refMin-anchMin clamped to at most 0. Example with ref 100..300: point 50 gives 250,
		/// point 350 gives -250.
		/// </summary>
		private int GetAnchorOffset(int anchMin, int anchMax, int refMin, int refMax) {
			int offset = refMax-anchMax;
			if(offset < 0) {
				offset = refMin-anchMin;
				if(offset > 0) {
					offset = 0;
				}
			}
			return offset;
		}
		#region Generatation of the StoryBalloonPath
		/// <summary>
		/// Calculates the start and end points of the AnchorTk and returns an array of these points ready for
		/// .AddLines(Point[] points)
		/// </summary>
		private PointF[] GetAnchorLines(Point root, Rectangle rect, AnchorTk anch, int threshold) {
			// Returns base end, tip, base end, ordered so the path keeps running clockwise: Top
			// left to right, Right top to bottom, Bottom right to left, Left bottom to top.
			PointF[] vertLines = new PointF[3];
			vertLines[1] = root;
			float anchorWdith = 30f;
			switch(anch) {
				case AnchorTk.Bottom:
					float minx = rect.Left+threshold*2;
					float maxx = rect.Right-threshold*2;

					// The 30 px base is centred on the tip but kept threshold*2 from the corners,
					// clear of the arcs. The second end is at least 2 past the first. Example:
					// Left 0, Right 200, threshold 7, root.X 10 gives a base of 14..44.
					float tmpx = System.Math.Max(minx, System.Math.Min(root.X-anchorWdith/2, maxx-anchorWdith));
					float tmpx2 = System.Math.Max(tmpx+2, System.Math.Min(tmpx+anchorWdith, maxx));
					vertLines[0].Y = rect.Bottom;
					vertLines[2].Y = rect.Bottom;
					vertLines[2].X = tmpx;
					vertLines[0].X = tmpx2;
					break;
				case AnchorTk.Top:
					float minx1 = rect.Left+threshold*2;
					float maxx1 = rect.Right-threshold*2;
					float tmpx3 = System.Math.Max(minx1, System.Math.Min(root.X-anchorWdith/2, maxx1-anchorWdith));
					float tmpx4 = System.Math.Max(tmpx3+2, System.Math.Min(tmpx3+anchorWdith, maxx1));
					vertLines[0].Y = rect.Top;
					vertLines[2].Y = rect.Top;
					vertLines[0].X = tmpx3;
					vertLines[2].X = tmpx4;
					break;
				case AnchorTk.Left:
					float miny = rect.Top+threshold*2;
					float maxy = rect.Bottom-threshold*2;
					float tmpz = System.Math.Max(miny, System.Math.Min(root.Y-anchorWdith/2, maxy-anchorWdith));
					float tmpz2 = System.Math.Max(tmpz+2, System.Math.Min(tmpz+anchorWdith, maxy));
					vertLines[0].X = rect.Left;
					vertLines[2].X = rect.Left;
					vertLines[2].Y = tmpz;
					vertLines[0].Y = tmpz2;
					break;
				case AnchorTk.Right:
					float miny1 = rect.Top+threshold*2;
					float maxy1 = rect.Bottom-threshold*2;
					float tmpz4 = System.Math.Max(miny1, System.Math.Min(root.Y-anchorWdith/2, maxy1-anchorWdith));
					float tmpz5 = System.Math.Max(tmpz4+2, System.Math.Min(tmpz4+anchorWdith, maxy1));
					vertLines[0].X = rect.Right;
					vertLines[2].X = rect.Right;
					vertLines[0].Y = tmpz4;
					vertLines[2].Y = tmpz5;
					break;
			}

			return vertLines;
		}

		private GraphicsPath GetStoryBalloon(Point anchor, Rectangle rect, int threshold, AnchorTk tk) {
			Point anchorOffset = anchor;
			Rectangle anchorRectangle = rect;

			float diameter = threshold*2;
			// Shifts so the smaller of anchor and bounds lands at 0. This matches base.Location
			// set in SetLocations, so the path is in client coordinates.
			int diffX = -System.Math.Min(anchor.X, rect.X);
			int diffY = -System.Math.Min(anchor.Y, rect.Y);

			anchorOffset.Offset(diffX, diffY);
			anchorRectangle.Offset(diffX, diffY);

			int x = GetAnchorOffset(anchorOffset.X, anchorOffset.X, anchorRectangle.Left, anchorRectangle.Right);
			int y = GetAnchorOffset(anchorOffset.Y, anchorOffset.Y, anchorRectangle.Top, anchorRectangle.Bottom);

			// For a single point both offsets are 0 only when it lies on the right and bottom
			// edges at once; then no stem is added.
			bool anchored = x != 0 || y != 0;

			GraphicsPath storyBalloon = new GraphicsPath();

			// Corners are added clockwise from top-left. Each side's stem is inserted between its
			// two corners so the lines join.
			storyBalloon.AddArc(anchorRectangle.Left, anchorRectangle.Top, diameter, diameter, 180, 90);

			if(anchored && tk == AnchorTk.Top) {
				storyBalloon.AddLines(GetAnchorLines(anchorOffset, anchorRectangle, tk, threshold));
			}
			storyBalloon.AddArc(anchorRectangle.Right-diameter, anchorRectangle.Top, diameter, diameter, -90, 90);

			if(anchored && tk == AnchorTk.Right) {
				storyBalloon.AddLines(GetAnchorLines(anchorOffset, anchorRectangle, tk, threshold));
			}
			storyBalloon.AddArc(anchorRectangle.Right-diameter, anchorRectangle.Bottom-diameter, diameter, diameter, 0, 90);

			if(anchored && tk == AnchorTk.Bottom) {
				storyBalloon.AddLines(GetAnchorLines(anchorOffset, anchorRectangle, tk, threshold));
			}
			storyBalloon.AddArc(anchorRectangle.Left, anchorRectangle.Bottom-diameter, diameter, diameter, 90, 90);

			if(anchored && tk == AnchorTk.Left) {
				storyBalloon.AddLines(GetAnchorLines(anchorOffset, anchorRectangle, tk, threshold));
			}
			storyBalloon.CloseFigure();

			return storyBalloon;
		}
		#endregion
		#endregion
		#region Updating the GUI 
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
		}
		#endregion
	}
}
