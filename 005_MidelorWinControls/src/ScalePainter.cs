/*
 * Draws shapes, text and images onto a GDI+ canvas, either in device coordinates or in world
 * coordinates mapped through a stored matrix. Each method has a Scale variant that only forwards
 * with scale set to true. Circles, arcs, rectangles, polygons and lines are built as temporary
 * paths and funnel into DrawPath, which transforms, then fills or outlines. Text and images are
 * placed by applying only the matrix's scale and offset to their anchor point, so glyphs and
 * bitmaps keep their pixel size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Midelor.WinControls
{
    public class ScalePainter
    {
        // Constructor
        public ScalePainter(Graphics graphics, Matrix matrix)
        {
            g = graphics;
            m = matrix;
        }

        /*********************************************
         * Properties
         ********************************************/

        Graphics g;
        public Graphics Canvas { get { return g; } }

        /// <summary>
        /// Shared world-to-device transform for every scaled call; the reference is kept, so later
        /// changes to this matrix affect later draws.
        /// </summary>
        Matrix m;
        public Matrix ScaleMatrix { get { return m; } }

        /*********************************************
         * Primitive routines
         ********************************************/

        public void DrawScaleCircle(Pen p, double x, double y, 
            double diameter, bool fill = false, int alpha = 255)
        {
            DrawCircle(p, x, y, diameter, fill, alpha, true);
        }

        public void DrawCircle(Pen p, double x, double y, 
            double diameter, bool fill = false, int alpha = 255,
            bool scale = false)
        {
            // The caller's x and y are the circle centre, shifted to the bounding box corner:
            // centre (10, 10) with diameter 4 gives a box at (8, 8) sized 4 by 4.
            x -= (diameter / 2.0);
            y -= (diameter / 2.0);
            var gp = new GraphicsPath();
            gp.AddEllipse((float)x, (float)y, (float)diameter, (float)diameter);
            DrawPath(gp, p, fill, alpha, scale);
            gp.Dispose();
        }

        public void DrawScaleArc(Pen p, double x, double y, 
            double diameter, double startAngle, double sweepAngle, 
            bool fill = false, int alpha = 255)
        {
            DrawArc(p, x, y, diameter, startAngle, sweepAngle, fill, alpha, true);
        }

        public void DrawArc(Pen p, double x, double y, 
            double diameter, double startAngle, double sweepAngle, 
            bool fill = false, int alpha = 255, bool scale = false)
        {
            x -= (diameter / 2.0);
            y -= (diameter / 2.0);
            var gp = new GraphicsPath();
            // GDI+ takes these angles in degrees, measured clockwise from the positive x axis in
            // the path's own coordinates before any transform.
            gp.AddArc((float)x, (float)y, (float)diameter, (float)diameter,
                (float)startAngle, (float)sweepAngle);
            DrawPath(gp, p, fill, alpha, scale);
            gp.Dispose();
        }

        public void DrawScaleRectangle(Pen p, double x, double y, 
            double width, double height, bool fill = false, int alpha = 255)
        {
            DrawRectangle(p, x, y, width, height, fill, alpha, true);
        }

        public void DrawRectangle(Pen p, double x, double y, 
            double width, double height, bool fill = false, 
            int alpha = 255, bool scale = false)
        {
            var gp = new GraphicsPath();
            gp.AddRectangle(new RectangleF((float)x, (float)y, (float)width, (float)height));
            DrawPath(gp, p, fill, alpha, scale);
            gp.Dispose();
        }

        public void DrawScalePolygon(Pen p, PointF[] points, 
            bool fill = false, int alpha = 255, 
            FillMode mode = System.Drawing.Drawing2D.FillMode.Alternate)
        {
            DrawPolygon(p, points, fill, alpha, mode, true);
        }

        public void DrawPolygon(Pen p, 
            PointF[] points, bool fill = false, int alpha = 255, 
            FillMode mode = System.Drawing.Drawing2D.FillMode.Alternate,
            bool scale = false)
        {
            // The fill mode only matters for self-intersecting polygons, where Alternate leaves
            // overlapping regions unfilled and Winding fills them.
            var gp = new GraphicsPath(mode);
            gp.AddPolygon(points);
            DrawPath(gp, p, fill, alpha, scale);
            gp.Dispose();
        }

        public void DrawScalePath(GraphicsPath gp, Pen p, 
            bool fill = false, int alpha = 255)
        {
            DrawPath(gp, p, fill, alpha, true);
        }

        public void DrawPath(GraphicsPath gp, Pen p, 
            bool fill = false, int alpha = 255, bool scale = false)
        {
            // Transform mutates a path in place, so a copy is transformed instead, leaving the
            // caller's path in its original coordinates.
            var gpx = (GraphicsPath)gp.Clone();
            if(scale)
                gpx.Transform(m);
            if(fill)
            {
                // Alpha only affects fills, which take the pen's colour; outlines use the pen
                // unchanged.
                var b = new SolidBrush(Color.FromArgb(alpha, p.Color));
                g.FillPath(b, gpx);
            }
            else
                g.DrawPath(p, gpx);
        }

        public void DrawScaleLine(Pen p, 
            double x1, double y1, double x2, double y2)
        {
            DrawLine(p, x1, y1, x2, y2, true);
        }

        public void DrawLine(Pen p, 
            double x1, double y1, double x2, double y2, bool scale = false)
        {
            var gp = new GraphicsPath();
            gp.AddLine((float)x1, (float)y1, (float)x2, (float)y2);
            DrawPath(gp, p, false, 255, scale);
            gp.Dispose();
        }

        public void DrawScaleText(string s, Font f, SolidBrush b, double x, double y)
        {
            DrawText(s, f, b, x, y, true);
        }

        public void DrawText(string s, Font f, SolidBrush b, double x, double y, bool scale = false)
        {
            if(scale)
            {
                // A negative vertical scale flips y, but the text itself is drawn upright downward
                // from its anchor, so adding the measured world height makes y the text's bottom
                // edge: with scale -1, offset 100, height 12 and y 10, the anchor lands at 78 and
                // the text reaches 90, the device position of world y 10.
                if(Math.Sign(m.Elements[3]) < 0)
                    y += MeasureScaleString(s, f).Height;
                // Only the diagonal scale terms and the offsets are applied, so any rotation or
                // shear in the matrix is ignored for the anchor.
                x = (x * m.Elements[0]) + m.OffsetX;
                y = (y * m.Elements[3]) + m.OffsetY;
            }
            g.DrawString(s, f, b, (float)x, (float)y);
        }

        public void DrawScaleImage(Image i, double x, double y)
        {
            DrawImage(i, x, y, true);
        }

        public void DrawImage(Image i, double x, double y, bool scale = false)
        {
            if(scale)
            {
                // Same flip adjustment as for text, using the image's height in pixels.
                if(Math.Sign(m.Elements[3]) < 0)
                    y += i.Height;
                x = (x * m.Elements[0]) + m.OffsetX;
                y = (y * m.Elements[3]) + m.OffsetY;
            }
            g.DrawImage(i, (float)x, (float)y);
        }

        public SizeF MeasureScaleString(string s, Font f)
        {
            return MeasureString(s, f, true);
        }

        public SizeF MeasureString(string s, Font f, bool scale = false)
        {
            SizeF size = g.MeasureString(s, f);
            if(scale)
            {
                // The pixel size is divided by the horizontal scale factor to give world units,
                // and that same factor is used for the height.
                size.Height /= ((float)m.Elements[0]);
                size.Width /= ((float)m.Elements[0]);
            }
            return size;
        }
    }
}
