using System;
using System.Collections.Generic;
using System.Linq;

using ALVIRIO.PrintPreview;

namespace ALVIRIO.Reporting
{
    /// <summary>
    /// Base or containing class for print object elements such as tables, images.
    /// </summary>
    [System.Serializable]
    public class PrintObjectBlock : System.IDisposable
    {

        protected System.Drawing.PointF pos;
        protected System.Drawing.SizeF sz;

        protected List<PrintObject> prtObjs;

        

        #region Public Properties
        public System.Drawing.PointF Position
        {
            get { return pos; }
            set { pos = value; }
        }

        public float X
        {
            get { return pos.X; }
            set { pos.X = value; }
        }
        public float Y
        {
            get { return pos.Y; }
            set { pos.Y = value; }
        }

        public System.Drawing.SizeF BlockSize
        {
            get { return sz; }
        }

        public float Width
        {
            get { return sz.Width; }
        }

        public float Height
        {
            get { return sz.Height; }
        }

        public List<PrintObject> PrintObjects
        {
            get { return prtObjs; }
        }
        #endregion


        public PrintObjectBlock()
        {
            prtObjs = new List<PrintObject>();
            // The block starts at the origin. Objects added before Position changes are offset
            // against (0, 0).
            pos = new System.Drawing.Point(0, 0);
        }

        protected void AddObject(PrintObject obj, int x, int y)
        {
            AddObject(obj, (float)x, (float)y);
        }

        /// <summary>
        /// Offsets are applied once, using the block position at the time of adding. Moving the
        /// block later does not move objects already added. Fractions are truncated, so x = 2.7
        /// with pos.X = 0 moves the object by 2.
        /// </summary>
        protected void AddObject(PrintObject obj, float x, float y)
        {
            // move to current position
            obj.Offset((int)(x + pos.X), (int)(y + pos.Y));
            // add object to list
            prtObjs.Add(obj);

            // recalculate block size
            UpdateBlockSize();
        }
        protected void InsertObject(int index, PrintObject obj, int x, int y) {
            InsertObject(index, obj, (float)x, (float)y);
        }
        /// <summary>
        /// Same offsetting rule as AddObject. The index follows List.Insert rules and throws when
        /// out of range.
        /// </summary>
        protected void InsertObject(int index, PrintObject obj, float x, float y)
        {
            // move to current position
            obj.Offset((int)(x + pos.X), (int)(y + pos.Y));
            // add object to list
            prtObjs.Insert(index, obj);

            // recalculate block size
            UpdateBlockSize();
        }

        protected void RemoveObject(int index)
        {
            prtObjs.RemoveAt(index);

            UpdateBlockSize();
        }

        /// <summary>
        /// Called after every add, insert and remove, so any width or height forced by
        /// SetVisualWidth or SetVisualHeight is overwritten.
        /// </summary>
        protected void UpdateBlockSize() {
            // measure block size of all the objects
            System.Drawing.SizeF szObjBlock = MeasureObjBlock(prtObjs, pos);

            // resize to fit to objects
            sz = new System.Drawing.Size((int)Math.Ceiling(szObjBlock.Width), (int)Math.Ceiling(szObjBlock.Height));
        }
        #region Printing implementation members

        /// <summary>
        /// Print this block on the provided print page
        /// </summary>
        /// <param name="page">Print Page to print on</param>
        public virtual void Print(PrintPage page) {
            Print(page, new System.Drawing.Point(0, 0));
        }

        /// <summary>
        /// Print this block on the provided print page
        /// </summary>
        /// <param name="page">Print Page to print on</param>
        /// <param name="ptOffset">Reference point from which position of object grid should be computed.</param>
        public virtual void Print(PrintPage page, System.Drawing.Point ptOffset)
        {
            // add all objects to print page
            foreach (PrintObject obj in prtObjs)
            {
                page.AddObject(obj, ptOffset.X, ptOffset.Y);
            }
        }

        #endregion
        #region Sizing support members

        /// <summary>
        /// Set visual width of this block by forcing width of the block to the specified width.
        /// </summary>
        /// <param name="width">Forced width</param>
        public void SetVisualWidth(int width) { SetVisualWidth((float)width); }

        /// <summary>
        /// Set visual width of this block by forcing width of the block to the specified width.
        /// </summary>
        /// <param name="width">Forced width</param>
        public void SetVisualWidth(float width) { sz.Width = width; }

        /// <summary>
        /// Set visual height of this block by forcing height of the block to the specified height.
        /// </summary>
        /// <param name="height">Forced height</param>
        public void SetVisualHeight(int height) { SetVisualHeight((float)height); }

        /// <summary>
        /// Set visual height of this block by forcing height of the block to the specified height.
        /// </summary>
        /// <param name="height">Forced height</param>
        public void SetVisualHeight(float height) { sz.Height = height; }

        #endregion

        #region Measuring support members

        /// <summary>
        /// Measure the dimensions of the print objects block, measured from the origin (0, 0).
        /// </summary>
        /// <param name="objs">list of objects for block measuring.</param>
        public static System.Drawing.SizeF MeasureObjBlock(List<PrintObject> objs) {
            return MeasureObjBlock(objs, new System.Drawing.Point(0,0));
        }


        /// <summary>
        /// Measure the dimensions of the print objects block, measured from the provided origin.
        /// </summary>
        /// <param name="objs">list of objects for block measuring.</param>
        /// <param name="origin">origin of the block measurement.</param>
        public static System.Drawing.SizeF MeasureObjBlock(List<PrintObject> objs, System.Drawing.PointF origin) {
        float maxW = 0.0f;
            float maxH = 0.0f;

            foreach (PrintObject prtObj in objs)
            {
                // calculate objects  width and length
                float h = 0f;
                float w = 0f;

                if (prtObj is ObjectArc)
                {
                    h = (prtObj as ObjectArc).Y - origin.Y + (prtObj as ObjectArc).Height;
                    w = (prtObj as ObjectArc).X - origin.X + (prtObj as ObjectArc).Width;
                }
                else if (prtObj is ObjectEllipse)
                {
                    h = (prtObj as ObjectEllipse).Y - origin.Y + (prtObj as ObjectEllipse).Height;
                    w = (prtObj as ObjectEllipse).X - origin.X + (prtObj as ObjectEllipse).Width;
                }

                else if (prtObj is ObjectImage)
                {
                    h = (float)((prtObj as ObjectImage).Y - origin.Y + (prtObj as ObjectImage).Height);
                    w = (float)((prtObj as ObjectImage).X - origin.X + (prtObj as ObjectImage).Width);
                }

                else if (prtObj is ObjectLine)
                {
                    // For lines the far extent is the larger endpoint coordinate, measured
                    // relative to the origin.
                    h = Math.Max((prtObj as ObjectLine).Y, (prtObj as ObjectLine).Y2) - origin.Y;
                    w = Math.Max((prtObj as ObjectLine).X, (prtObj as ObjectLine).X2) - origin.X;
                }

                else if (prtObj is ObjectRectangle)
                {
                    h = (prtObj as ObjectRectangle).Y - origin.Y + (prtObj as ObjectRectangle).Height;
                    w = (prtObj as ObjectRectangle).X - origin.X + (prtObj as ObjectRectangle).Width;
                }

                else if (prtObj is ObjectWebLink)
                {
                    ObjectWebLink wl = prtObj as ObjectWebLink;
                    w = wl.X - origin.X + wl.Width;
                    h = wl.Y - origin.Y + wl.Height;
                }

                else
                {
                    ObjectText ot = prtObj as ObjectText;
                    w = ot.X - origin.X + ot.Width;
                    h = ot.Y - origin.Y + ot.Height;
                }

                if (h > maxH)
                {
                    maxH = h;
                }
                if (w > maxW)
                {
                    maxW = w;
                }
            }

            return new System.Drawing.SizeF(maxW, maxH);
        }

        /// <summary>
        /// Measure size of the bounding rectangle which exactly fits on group of objects.
        /// </summary>
        /// <param name="objs">Objects for measurement</param>
        /// <returns>Size of the bounding rectangle.</returns>
        public static System.Drawing.RectangleF CalculateBoundingRectangle(List<PrintObject> objs) {
            float left = float.MaxValue;
            float right = float.MinValue;
            float top = float.MaxValue;
            float bottom = float.MinValue;

            System.Drawing.RectangleF r;
            foreach (PrintObject p in objs) {
                r = PrintObjectBlock.CalculateBoundingRectangle(p);
                left = Math.Min(left, r.X);
                top = Math.Min(top, r.Y);

                right = Math.Max(right, r.X + r.Width);
                bottom = Math.Max(bottom, r.Y + r.Height);
            }
            return new System.Drawing.RectangleF(new System.Drawing.PointF(left, top), new System.Drawing.SizeF(right - left, bottom - top));
        }

        /// <summary>
        /// Measure size of the bounding rectangle which exactly fits on object specified.
        /// </summary>
        /// <param name="prtObj">Object for measurement</param>
        /// <returns>Size of the bounding rectangle.</returns>
        public static System.Drawing.RectangleF CalculateBoundingRectangle(PrintObject prtObj)
        {
            float x = 0f;
            float y = 0f;
            float width = 0f;
            float height = 0f;

            if (prtObj is ObjectArc)
            {
                float minX = float.MaxValue;
                float maxX = float.MinValue;
                float minY = float.MaxValue;
                float maxY = float.MinValue;

            
                ObjectArc a = prtObj as ObjectArc;
                // Samples 101 points along the arc, from the start angle through the full sweep,
                // and keeps their extremes. The bounds are therefore approximate between samples.
                for (int i = 0; i <= 100; i++)
                {
                    // The angles are in degrees and are converted to radians for Math.Cos and
                    // Math.Sin.
                    float theta = (float)((a.StartAngle + a.SweepAngle * i / 100) * Math.PI / 180.0);
                    x = a.X + a.Width / 2 + (a.Width / 2) * (float)Math.Cos(theta);
                    y = a.Y + a.Height / 2 + (a.Height / 2) * (float)Math.Sin(theta);

                    minX = (float)Math.Min(minX, x);
                    minY = (float)Math.Min(minY, y);

                    maxX = (float)Math.Max(maxX, x);
                    maxY = (float)Math.Max(maxY, y);
                }

                x = minX;
                y = minY;
                width = maxX - minX;
                height = maxY - minY;
            }

            else if (prtObj is ObjectEllipse)
            {
                x = (prtObj as ObjectEllipse).X;
                y = (prtObj as ObjectEllipse).Y;
                height = (prtObj as ObjectEllipse).Height;
                width = (prtObj as ObjectEllipse).Width;
            }

            else if (prtObj is ObjectImage)
            {
                x = (float)(prtObj as ObjectImage).X;
                y = (float)(prtObj as ObjectImage).Y;
                height = (float)(prtObj as ObjectImage).Height;
                width = (float)(prtObj as ObjectImage).Width;
            }

            else if (prtObj is ObjectLine)
            {
                // Lines may run in any direction, so the top-left corner is the smaller endpoint
                // and the size is the absolute difference.
                x = Math.Min((prtObj as ObjectLine).X, (prtObj as ObjectLine).X2);
                y = Math.Min((prtObj as ObjectLine).Y, (prtObj as ObjectLine).Y2);
                height = Math.Abs((prtObj as ObjectLine).Y - (prtObj as ObjectLine).Y2);
                width = Math.Abs((prtObj as ObjectLine).X - (prtObj as ObjectLine).X2);
            }

            else if (prtObj is ObjectRectangle)
            {
                x = (prtObj as ObjectRectangle).X;
                y = (prtObj as ObjectRectangle).Y;
                height = (prtObj as ObjectRectangle).Height;
                width = (prtObj as ObjectRectangle).Width;
            }

            else if (prtObj is ObjectWebLink)
            {
                ObjectWebLink wl = prtObj as ObjectWebLink;
                x = wl.X;
                y = wl.Y;
                height = wl.Height;
                width = wl.Width;
            }

            else
            {
                x = (prtObj as ObjectText).X;
                y = (prtObj as ObjectText).Y;
                height = (prtObj as ObjectText).Height;
                width = (prtObj as ObjectText).Width;
            }

            return new System.Drawing.RectangleF(x, y, width, height);
        }

        /// <summary>
        /// Measure size of the PrintObject object and return size to the caller
        /// </summary>
        public static System.Drawing.SizeF PrintObjectSize(PrintObject prtObj)
        {
            float w = 0f;
            float h = 0f;

            if (prtObj is ObjectArc)
            {
                h = (prtObj as ObjectArc).Height;
                w = (prtObj as ObjectArc).Width;
            }

            else if (prtObj is ObjectEllipse)
            {
                h = (prtObj as ObjectEllipse).Height;
                w = (prtObj as ObjectEllipse).Width;
            }

            else if (prtObj is ObjectImage)
            {
                h = (float)(prtObj as ObjectImage).Height;
                w = (float)(prtObj as ObjectImage).Width;
            }

            else if (prtObj is ObjectLine)
            {
                h = Math.Abs((prtObj as ObjectLine).Y - (prtObj as ObjectLine).Y2);
                w = Math.Abs((prtObj as ObjectLine).X - (prtObj as ObjectLine).X2);
            }

            else if (prtObj is ObjectRectangle)
            {
                h = (prtObj as ObjectRectangle).Height;
                w = (prtObj as ObjectRectangle).Width;
            }

            else if (prtObj is ObjectWebLink)
            {
                h = (prtObj as ObjectWebLink).Height;
                w = (prtObj as ObjectWebLink).Width;
            }

            else
            {
                h = (prtObj as ObjectText).Height;
                w = (prtObj as ObjectText).Width;
            }

            // Rounds up, so a 10.1 by 3.0 object reports 11 by 3.
            return new System.Drawing.SizeF((float)Math.Ceiling(w), (float)Math.Ceiling(h));
        }

        /// <summary>
        /// Determine position of the PrintObject object and return it to the caller
        /// </summary>
        public static System.Drawing.PointF PrintObjectPosition(PrintObject prtObj)
        {
            if (prtObj is ObjectArc)
            {
                return new System.Drawing.PointF( (prtObj as ObjectArc).X, (prtObj as ObjectArc).Y);
            }
            if (prtObj is ObjectEllipse)
            {
                return new System.Drawing.PointF( (prtObj as ObjectEllipse).X, (prtObj as ObjectEllipse).Y);
            }

            if (prtObj is ObjectImage)
            {
                return new System.Drawing.PointF( (float)(prtObj as ObjectImage).X, (float)(prtObj as ObjectImage).Y);
            }
            if (prtObj is ObjectLine)
            {
                float x, y;
                ObjectLine line = prtObj as ObjectLine;
                // A line's position is its top-left corner, taking the smaller of each endpoint
                // coordinate.
                x = Math.Min(line.X, line.X2);
                y = Math.Min(line.Y, line.Y2);
                return new System.Drawing.PointF(x,y);
            }
            if (prtObj is ObjectRectangle)
            {
                return new System.Drawing.PointF( (prtObj as ObjectRectangle).X, (prtObj as ObjectRectangle).Y);
            }
            if (prtObj is ObjectWebLink)
            {
                return new System.Drawing.PointF( (prtObj as ObjectWebLink).X, (prtObj as ObjectWebLink).Y);
            }
            return new System.Drawing.PointF( (prtObj as ObjectText).X, (prtObj as ObjectText).Y);

        }

        /// <summary>
        /// Applies only the X scale (Elements[0]), the Y scale (Elements[3]) and the translation.
        /// Any shear or rotation in the matrix is ignored. The object is changed in place.
        /// </summary>
        public static void ScaleObject(PrintObject prtObj, System.Drawing.Drawing2D.Matrix m)
        {
            if (prtObj is ObjectArc)
            {
                ObjectArc arc = prtObj as ObjectArc;

                // Position maps as x' = x * sx + dx. With sx = 2 and dx = 5, X = 10 becomes 25.
                arc.X = arc.X * m.Elements[0] + m.OffsetX;
                arc.Y = arc.Y * m.Elements[3] + m.OffsetY;

                arc.Width *= m.Elements[0];
                // A negative Y scale flips the axis. The height is kept positive with Abs, and the
                // corner is re-anchored below.
                arc.Height *= Math.Abs(m.Elements[3]);
                if (m.Elements[3] < 0)
                {
                    arc.Y -= arc.Height;
                }
            }

            else if (prtObj is ObjectEllipse)
            {
                ObjectEllipse el = prtObj as ObjectEllipse;

                el.X = el.X * m.Elements[0] + m.OffsetX;
                el.Y = el.Y * m.Elements[3] + m.OffsetY;

                el.Width *= m.Elements[0];
                el.Height *= Math.Abs(m.Elements[3]);
                if (m.Elements[3] < 0)
                {
                    // After a vertical flip the mapped Y is the bottom edge. Subtracting the
                    // height restores a top-left corner. For example, with Y = 10, height 4, and a
                    // scale of -1 with offset 100, Y becomes 90 and then 86.
                    el.Y -= el.Height;
                }
            }

            else if (prtObj is ObjectImage)
            {
                ObjectImage oi = prtObj as ObjectImage;

                // Image geometry is stored as integers. Each value is rounded up, which can make
                // the result up to one unit larger than the exact scale.
                oi.X = (int)Math.Ceiling(oi.X * m.Elements[0] + m.OffsetX);
                oi.Y = (int)Math.Ceiling(oi.Y * m.Elements[3] + m.OffsetY);

                oi.Width = (int)Math.Ceiling(oi.Width * m.Elements[0]);
                oi.Height = (int)Math.Ceiling(oi.Height * Math.Abs(m.Elements[3]));
                if (m.Elements[3] < 0)
                {
                    oi.Y -= oi.Height;
                }
            }

            else if (prtObj is ObjectLine)
            {
                ObjectLine ol = prtObj as ObjectLine;

                // Both endpoints are mapped directly. A flip simply swaps their order, which the
                // bounding code tolerates through Min and Abs.
                ol.X = ol.X * m.Elements[0] + m.OffsetX;
                ol.Y = ol.Y * m.Elements[3] + m.OffsetY;

                ol.X2 = ol.X2 * m.Elements[0] + m.OffsetX;
                ol.Y2 = ol.Y2 * m.Elements[3] + m.OffsetY;
            }

            else if (prtObj is ObjectRectangle)
            {
                ObjectRectangle or = prtObj as ObjectRectangle;

                or.X = or.X * m.Elements[0] + m.OffsetX;
                or.Y = or.Y * m.Elements[3] + m.OffsetY;

                or.Width *= Math.Abs(m.Elements[0]);
                or.Height *= Math.Abs(m.Elements[3]);
                if (m.Elements[3] < 0)
                {
                    or.Y -= or.Height;
                }
            }

            else if (prtObj is ObjectWebLink)
            {
                ObjectWebLink owl = prtObj as ObjectWebLink;

                owl.X = owl.X * m.Elements[0] + m.OffsetX;
                owl.Y = owl.Y * m.Elements[3] + m.OffsetY;

                owl.Width *= Math.Abs(m.Elements[0]);
                owl.Height *= Math.Abs(m.Elements[3]);
                if (m.Elements[3] < 0)
                {
                    owl.Y -= owl.Height;
                }
            }

            else
            {
                ObjectText ot = prtObj as ObjectText;

                // Text keeps its own size. Only its anchor point is scaled and translated.
                ot.X = ot.X * m.Elements[0] + m.OffsetX;
                ot.Y = ot.Y * m.Elements[3] + m.OffsetY;
                if (m.Elements[3] < 0)
                {
                    // After a vertical flip the mapped Y is the bottom edge, so shift up by the
                    // height scaled with the Y factor.
                    ot.Y -= ot.Height * Math.Abs(m.Elements[3]);
                }
            }
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
        }

        private bool _disposed;
        /// <summary>
        /// Safe to call more than once: the second call does nothing. After disposal PrintObjects
        /// returns null and further adds throw.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (!_disposed) { 
                // no big differences as the GC will collect up all classes
                prtObjs.Clear();
                prtObjs = null;
                _disposed = true;
            }
        }

        #endregion

    }
}
