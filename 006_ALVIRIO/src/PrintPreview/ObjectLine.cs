using System;
using System.Drawing;
/*
 * Project:     ALVIRIO.PrintPreview
 * Module:      ObjectLine.vb
 * Function:    Implements a class to put a Line
 *              position onto a print job for render to the print device.
 */

namespace ALVIRIO.PrintPreview
{
    /// <summary>
    /// Serializable line between two endpoints, drawn with its own Pen.
    /// </summary>
    [Serializable()]
    public class ObjectLine : PrintObject
    {
        private float miX;
        private float miY;
        private float miX2;
        private float miY2;
        private Pen mPen;
    //
    // Public Properties
    //
        /// <summary>
        /// horizontal position of first endpoint
        /// </summary>
        public float X
        {
            get { return miX; }
            set { miX = value; }
        }
        /// <summary>
        /// vertical position of first endpoint
        /// </summary>
        public float Y
        {
            get { return miY; }
            set { miY = value; }
        }
        /// <summary>
        /// horizontal position of second endpoint
        /// </summary>
        public float X2
        {
            get { return miX2; }
            set { miX2 = value; }
        }
        /// <summary>
        /// vertical position of second endpoint
        /// </summary>
        public float Y2
        {
            get { return miY2; }
            set { miY2 = value; }
        }

        /// <summary>
        /// Pen used to draw line
        /// </summary>
        public System.Drawing.Pen Pen
        {
            get { return mPen; }
            set { mPen = value; }
        }

        /// <summary>
        /// Object type integer
        /// </summary>
        public override PrintObjectTypes ObjectType
        {
            get { return PrintObjectTypes.Line; }
        }
    //
    // Interface method overrides
    // 
        public override void Render(Graphics g)
        {
            // The pen is cloned so that scaling for the current zoom does not alter the stored
            // mPen.
            Pen p = (Pen) mPen.Clone();
            p.ScaleTransform(ScaleFactor, ScaleFactor);
            if (mPen.DashStyle == System.Drawing.Drawing2D.DashStyle.Dot)
                p.DashPattern = new float[] {ScaleFactor, ScaleFactor*2};
            g.DrawLine(p, X * ScaleFactor, Y * ScaleFactor, X2 * ScaleFactor, Y2 * ScaleFactor);
        }
        public override void PDFit(ALVIRIO.PDFConversion.ALVIRIO_PDF HPTPDF, int idxPage, System.Drawing.SizeF pageSize)
        {
            HPTPDF.SetLineWidth(idxPage, Pen.Width * ScaleFactor * ((float) 0.72));       // convert Pixels to Points
            HPTPDF.SetStrokeColor(idxPage, Pen.Color);
            if (mPen.DashStyle == System.Drawing.Drawing2D.DashStyle.Dot)
            {
                // The dash is set only around the dotted line and reset right after, so the
                // setting does not carry over to later objects.
                HPTPDF.SetLineDash(idxPage, ScaleFactor * ((float) 0.72) * 2, ScaleFactor * ((float) 0.72) * 2);
                HPTPDF.AddLine(idxPage, miX * ScaleFactor * 0.72f, pageSize.Height * (float) 0.72 - miY * ScaleFactor * (float) 0.72, miX2 * ScaleFactor * 0.72f, pageSize.Height * (float) 0.72 - miY2 * ScaleFactor * (float) 0.72);
                HPTPDF.ResetLineDash(idxPage);
            }
            else
                HPTPDF.AddLine(idxPage, miX * ScaleFactor * 0.72f, pageSize.Height * (float) 0.72 - miY * ScaleFactor * (float) 0.72, miX2 * ScaleFactor * 0.72f, pageSize.Height * (float) 0.72 - miY2 * ScaleFactor * (float) 0.72);
        }
        /// <summary>
        /// Shifts object by specified units
        /// </summary>
        /// <param name="X">X units to shift</param>
        /// <param name="Y">Y units to shift</param>
        public override void Offset(int X, int Y)
        {
            // Both endpoints move, so the line shifts without changing its length or angle.
            miX = miX + X;
            miY = miY + Y;
            miX2 = miX2 + X;
            miY2 = miY2 + Y;
        }

        public override PrintObject Clone()
        {
            return new ObjectLine(this);
        }

    //
    // Initialization/clean up
    //  
      /// <summary>
      /// Copy constructor
      /// </summary>
      /// <param name="obj"></param>
        public ObjectLine(ObjectLine obj)
          : this(obj.miX, obj.miY, obj.miX2, obj.miY2, obj.mPen)
        {
        }
        /// <summary>
        /// Constructor with passed in property values
        /// </summary>
        /// <param name="X">horizontal position of first endpoint</param>
        /// <param name="Y">vertical position of first endpoint</param>
        /// <param name="X2">horizontal position of second endpoint</param>
        /// <param name="Y2">vertical position of second endpoint</param>
        /// <param name="LineWidth">Width of line</param>
        /// <param name="LineColor">Line color</param>
      public ObjectLine(float X, float Y, float X2, float Y2, float LineWidth, Color LineColor)
          : this(X, Y, X2, Y2, new Pen(LineColor, LineWidth))
        {
        }
        /// <summary>
        /// The Pen is stored by reference, and the copy constructor passes the same Pen, so clones
        /// share it.
        /// </summary>
        public ObjectLine(float X, float Y, float X2, float Y2, Pen LinePen)
        {
            miX = X;
            miY = Y;
            miX2 = X2;
            miY2 = Y2;
            mPen = LinePen;
        }
    }
}
