/*
 * Defines the contract that every printable item follows, together with one concrete item, an arc.
 * Each item can draw itself two ways. Render paints onto a GDI+ Graphics, and PDFit emits the same
 * shape into an ALVIRIO_PDF page. PDFit converts page units to PDF points with the factor 0.72 and
 * flips the y axis against the page height. ScaleFactor multiplies every coordinate and width in
 * both paths, and Offset moves an item by whole units.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using ALVIRIO.PDFConversion;

namespace ALVIRIO.PrintPreview
{
    [Serializable()]
    public abstract class PrintObject
    {
        #region "automatic properties"

        public enum PrintObjectTypes
        {
            Arc,
            Ellipse,
            Image,
            Line,
            Rectangle,
            Text,
            WebLink
        }

        /// <summary>
        /// Lets callers tell items apart without type checks; each subclass returns a fixed value.
        /// </summary>
        public abstract PrintObjectTypes ObjectType { get; }

        #endregion
        #region "internal fields"
        /// <summary>
        /// Starts at zero and must be set before drawing, because both Render and PDFit multiply
        /// every coordinate and width by it.
        /// </summary>
        private float scaleFactor;
        #endregion
        #region "methods"
        public abstract void Render(Graphics g);

        public abstract void PDFit(ALVIRIO_PDF HPTPDF, int idxPage, SizeF pageSize);
        public abstract void Offset(int X, int Y);
        public abstract PrintObject Clone();

        public float ScaleFactor
        {
            get
            {
                return scaleFactor;
            }
            set
            {
                scaleFactor = value;
            }
        }
        #endregion
        #region "enums"
        #endregion

    }



    /// <summary>
    /// Elliptical arc whose X and Y give the centre of its bounding box, with angles in degrees.
    /// </summary>
    [Serializable()]
    public class ObjectArc : PrintObject
    {
        #region "automatic properties"
        private float miX;
        private float miY;
        private float miWidth;
        private float miHeight;
        private float miStartAngle;
        private float miSweepAngle;
        private Pen mPen;
        #endregion
        #region "properties"

        public float X
        {
            get
            {
                return miX;
            }
            set
            {
                miX = value;
            }
        }

        public float Y
        {
            get
            {
                return miY;
            }
            set
            {
                miY = value;
            }
        }

        public float Width
        {
            get
            {
                return miWidth;
            }
            set
            {
                miWidth = value;
            }
        }

        public float Height
        {
            get
            {
                return miHeight;
            }
            set
            {
                miHeight = value;
            }
        }

        public float StartAngle
        {
            get
            {
                return miStartAngle;
            }
            set
            {
                miStartAngle = value;
            }
        }

        public float SweepAngle
        {
            get
            {
                return miSweepAngle;
            }
            set
            {
                miSweepAngle = value;
            }
        }

        /// <summary>
        /// The getter truncates the pen width to a whole number, so 1.5 reads back as 1.
        /// </summary>
        public float LineWidth
        {
            get
            {
                return (int)(mPen.Width);
            }
            set
            {
                mPen.Width = value;
            }
        }

        public Color LineColor
        {
            get
            {
                return mPen.Color;
            }
            set
            {
                mPen.Color = value;
            }
        }

        public Pen Pen
        {
            get
            {
                return mPen;
            }
            set
            {
                mPen = value;
            }
        }

        public override PrintObjectTypes ObjectType
        {
            get
            {
                return PrintObjectTypes.Arc;
            }
        }
        #endregion
        #region "methods"

        /// <summary>
        /// Nothing is drawn for a zero-width pen. The pen is cloned so that scaling leaves the
        /// stored pen untouched. Angles are negated because GDI+ measures them clockwise; once
        /// negated, a positive angle turns counterclockwise on the page.
        /// </summary>
        public override void Render(Graphics g)
        {
            if ((mPen.Width > 0))
            {
                Pen stPen = (Pen)(mPen.Clone());
                stPen.ScaleTransform(ScaleFactor, ScaleFactor);
                if (mPen.DashStyle == System.Drawing.Drawing2D.DashStyle.Dot)
                {
                    // Dot and gap lengths grow with the item's scale.
                    stPen.DashPattern = new[] { ScaleFactor, ScaleFactor * 2 };
                }
                g.DrawArc(stPen, (X - Width / 2) * ScaleFactor, (Y - Height / 2) * ScaleFactor, Width * ScaleFactor, Height * ScaleFactor, -miStartAngle, -miSweepAngle);
            }
        }

        /// <summary>
        /// The PDF arc is circular: R takes the larger half-axis, so a 200 by 100 arc gets R = 100,
        /// which is 72 points at ScaleFactor 1. A centre at Y = 100 on a page 1100 high lands at
        /// 1100 * 0.72 - 72 = 720. Angles are passed in radians, from the start angle to the start
        /// plus the sweep.
        /// </summary>
        public override void PDFit(ALVIRIO_PDF HPTPDF, int idxPage, SizeF pageSize)
        {
            float R = Math.Max(Width / 2, Height / 2);
            float X1 = X;
            float Y1 = Y;

            HPTPDF.SetLineWidth(idxPage, mPen.Width * ScaleFactor * (float)0.72);
            HPTPDF.SetStrokeColor(idxPage, mPen.Color);

            if (mPen.DashStyle == System.Drawing.Drawing2D.DashStyle.Dot)
            {
                // The dash applies only to this arc and is reset straight after it.
                HPTPDF.SetLineDash(idxPage, ScaleFactor * (float)0.72 * 2, ScaleFactor * (float)0.72 * 2);
                HPTPDF.AddArc(idxPage, X1 * ScaleFactor * (float)0.72, pageSize.Height * (float)0.72 - Y1 * ScaleFactor * (float)0.72, R * ScaleFactor * (float)0.72, (float)(Math.PI * miStartAngle / 180), (float)(Math.PI * (miStartAngle + miSweepAngle) / 180));
                HPTPDF.ResetLineDash(idxPage);
            }
            else
            {
                HPTPDF.AddArc(idxPage, X1 * ScaleFactor * (float)0.72, pageSize.Height * (float)0.72 - Y1 * ScaleFactor * (float)0.72, R * ScaleFactor * (float)0.72, (float)(Math.PI * miStartAngle / 180), (float)(Math.PI * (miStartAngle + miSweepAngle) / 180));
            }
        }

        public override void Offset(int X, int Y)
        {
            miX = miX + X;
            miY = miY + Y;
        }

        /// <summary>
        /// The copy gets the same geometry but shares the same Pen instance, so changing LineColor
        /// or LineWidth on one copy also changes the other.
        /// </summary>
        public override PrintObject Clone()
        {
            return new ObjectArc(this);
        }
        #endregion
        #region "constructors"
        public ObjectArc(ObjectArc obj)
        {
            miX = obj.miX;
            miY = obj.miY;
            miWidth = obj.miWidth;
            miHeight = obj.miHeight;
            miStartAngle = obj.miStartAngle;
            miSweepAngle = obj.miSweepAngle;
            mPen = obj.mPen;
        }
        /// <summary>
        /// Builds its own Pen from the given colour and width.
        /// </summary>
        public ObjectArc(int X, int Y, int Width, int Height, int StartAngle, int SweepAngle, int LineWidth, Color LineColor)
        {
            miX = X;
            miY = Y;
            miWidth = Width;
            miHeight = Height;
            miStartAngle = StartAngle;
            miSweepAngle = SweepAngle;
            mPen = new Pen(LineColor, LineWidth);
        }
        /// <summary>
        /// Keeps the caller's Pen itself rather than a copy.
        /// </summary>
        public ObjectArc(float X, float Y, float Width, float Height, float StartAngle, float SweepAngle, Pen LinePen)
        {
            miX = X;
            miY = Y;
            miWidth = Width;
            miHeight = Height;
            miStartAngle = StartAngle;
            miSweepAngle = SweepAngle;
            mPen = LinePen;
        }
        #endregion
    }

}
