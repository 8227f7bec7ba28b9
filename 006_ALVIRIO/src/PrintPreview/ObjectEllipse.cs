using System;
using System.Drawing;
using System.Runtime.Serialization;

/*
 * Project:     ALVIRIO.Print
 * Module:      ObjectEllipse.vb
 * Function:    Implements a class to put a generalized ellipse (circle or oval) shape
 *              position onto a print jaob for render to the print device.
 */

namespace ALVIRIO.PrintPreview
{
    /// <summary>
    /// Serializable drawable ellipse. Coordinates are in page units and are multiplied by
    /// ScaleFactor when drawn, so the stored values never depend on the zoom.
    /// </summary>
    [Serializable()]
    public class ObjectEllipse : PrintObject
    {
        // Instance data
        private float     miX;
        private float     miY;
        private float     miWidth;
        private float     miHeight;
        [NonSerialized]
        private Pen mPen;
        private float     mfPenWidth;
        private Color     mcPenColor;
        private System.Drawing.Drawing2D.DashStyle mPenDashStyle;
        private bool      mbFill;
        private Color     mcFillColor;
      //
      // ObjectEllipse Properties
      //
        /// <summary>
        /// horizontal position of left edge
        /// </summary>
        public float X
        {
            get { return miX; }
            set { miX = value; }
        }
        /// <summary>
        /// vertical position of top edge
        /// </summary>
        public float Y
        {
            get { return miY; }
            set { miY = value; }
        }
        /// <summary>
        /// horizontal diameter of circle or oval
        /// </summary>
        public float Width
        {
            get { return miWidth; }
            set { miWidth = value; }
        }
        /// <summary>
        /// vertical diameter of circle or oval
        /// </summary>
        public float Height
        {
            get { return miHeight; }
            set { miHeight = value; }
        }

        /// <summary>
        /// Border width in pixels
        /// </summary>
        public int BorderWidth
        {
            // The checked cast throws an OverflowException only when the pen width is outside the
            // int range. A fractional width is truncated, so a width of 2.7 reads back as 2.
            get { return checked((int) mPen.Width); }
            set { mPen.Width = value; }
        }

        /// <summary>
        /// Border color
        /// </summary>
        public Color BorderColor
        {
            get { return mPen.Color; }
            set { mPen.Color = value; }
        }

        /// <summary>
        /// True if object is to be filled with FillColor
        /// </summary>
        public bool Fill
        {
            get { return mbFill; }
            set { mbFill = value; }
        }

        /// <summary>
        /// FillColor to be used if fill = true
        /// </summary>
        public Color FillColor
        {
            get { return mcFillColor; }
            set { mcFillColor = value; }
        }
        /// <summary>
        /// Object type integer
        /// </summary>
        public override PrintObjectTypes ObjectType
        {
            get { return PrintObjectTypes.Ellipse; }
        }
      //
      // Interface method overrides
      // 
        public override void Render(Graphics g)
        {
            // The fill is painted before the border so that the outline stays visible on top of
            // it.
            if (mbFill)
                g.FillEllipse(new SolidBrush(this.mcFillColor), (float) (X * ScaleFactor), (float) (Y * ScaleFactor), (float) (Width * ScaleFactor), (float) (Height * ScaleFactor));
            if (mPen.Width > 0)
            {
                // A clone is scaled so that the shared mPen keeps its unscaled width. Scaling mPen
                // itself would compound the scale on every render.
                Pen pen = (Pen) mPen.Clone();
                pen.ScaleTransform(ScaleFactor, ScaleFactor);
                // A dotted pen gets an explicit dash pattern sized by ScaleFactor. At a
                // ScaleFactor of 2 the pattern is {2, 4}.
                if (mPen.DashStyle == System.Drawing.Drawing2D.DashStyle.Dot)
                    pen.DashPattern = new float[] {ScaleFactor, ScaleFactor * 2};
                g.DrawEllipse(pen, (float) (X * ScaleFactor), (float) (Y * ScaleFactor), (float) (Width * ScaleFactor), (float) (Height * ScaleFactor));
            }
        }

        /// <summary>
        /// PDF output uses points with the origin at the bottom left. A page unit times 0.72 gives
        /// points, and each y value is subtracted from the page height in points to flip it.
        /// </summary>
        public override void PDFit(ALVIRIO.PDFConversion.ALVIRIO_PDF HPTPDF, int idxPage, System.Drawing.SizeF pageSize)
        {
            float CenterX = miX + miWidth / 2;
            float CenterY = miY + miHeight / 2;
            float R1 = miWidth / 2;
            // Ratio of the vertical radius to the horizontal radius, passed with R1 to draw an
            // oval. A Width of zero gives infinity or NaN here.
            float r2Overr1 = miHeight / miWidth;

            HPTPDF.SetLineWidth(idxPage, mPen.Width * ScaleFactor * (float) 0.72);       // convert Pixels to Points
            HPTPDF.SetStrokeColor(idxPage, mPen.Color);
            if (mPen.DashStyle == System.Drawing.Drawing2D.DashStyle.Dot)
                HPTPDF.SetLineDash(idxPage, ScaleFactor * ((float)0.72) * 2, ScaleFactor * ((float)0.72) * 2);
            // The fill color is set even when mbFill is false; it is only used by Fill_StrokePath.
            HPTPDF.SetFillColor(idxPage, mcFillColor);
            if(mbFill)
            {
                HPTPDF.StartPath(idxPage, miX * ScaleFactor * 0.72f, pageSize.Height * (float) 0.72 -  ScaleFactor * miY * (float) 0.72);
                HPTPDF.AppendCircle(idxPage, CenterX * ScaleFactor * 0.72f, pageSize.Height * (float) 0.72  - CenterY * ScaleFactor * (float) 0.72, R1 * ScaleFactor * (float) 0.72, r2Overr1);
                HPTPDF.ClosePath(idxPage);
                HPTPDF.Fill_StrokePath(idxPage);
            }
            else
                HPTPDF.AddCircle(idxPage, CenterX * ScaleFactor * 0.72f, pageSize.Height * (float) 0.72  - CenterY * ScaleFactor * (float) 0.72, R1 * ScaleFactor * (float) 0.72, r2Overr1);
            // The dash is reset after drawing so that later objects on the same page are not drawn
            // dotted.
            if (mPen.DashStyle == System.Drawing.Drawing2D.DashStyle.Dot)
                HPTPDF.ResetLineDash(idxPage);
     }
        /// <summary>
        /// Shifts object by specified units
        /// </summary>
        /// <param name="X">X units to shift</param>
        /// <param name="Y">Y units to shift</param>
        public override void Offset(int X, int Y)
        {
            miX = miX + X;
            miY = miY + Y;
        }

        public override PrintObject Clone()
        {
            return new ObjectEllipse(this);
        }

        [OnSerializing]
        private void OnSerializingPen(StreamingContext context)
        {
            mfPenWidth = mPen.Width;
            mcPenColor = mPen.Color;
            mPenDashStyle = mPen.DashStyle;
        }

        [OnDeserialized]
        private void OnDeserializedPen(StreamingContext context)
        {
            mPen = new Pen(mcPenColor, mfPenWidth);
            mPen.DashStyle = mPenDashStyle;
        }

    //
    // Initialization/clean up
    //  
        /// <summary>
        /// Copy Consructor
        /// </summary>
        /// <param name="obj"></param>
        public ObjectEllipse(ObjectEllipse obj)
        {
            miX = obj.miX;
            miY = obj.miY;
            miWidth = obj.miWidth;
            miHeight = obj.miHeight;
            mbFill = obj.mbFill;
            mcFillColor = obj.mcFillColor;
            // The Pen is copied, so a change to BorderWidth or BorderColor on either copy does
            // not show in the other.
            mPen = (Pen) obj.mPen.Clone();
        }
        /// <summary>
        /// Constructor with passed in property values
        /// </summary>
        /// <param name="X">horizontal position of left edge</param>
        /// <param name="Y">vertical position of top edge</param>
        /// <param name="Width">horizontal diameter of circle or oval</param>
        /// <param name="Height">vertical diameter of circle or oval</param>
        /// <param name="BorderWidth">Width of border</param>
        /// <param name="BorderColor">Border color</param>
        /// <param name="Fill">True if object is to be filled with FillColor</param>
        /// <param name="FillColor">FillColor to be used if fill = true</param>
        public ObjectEllipse(int X, int Y, int Width, int Height, int BorderWidth, Color BorderColor, bool Fill, Color FillColor)
        {
            miX = X;
            miY = Y;
            miWidth = Width;
            miHeight = Height;
            mbFill = Fill;
            mcFillColor = FillColor;
            mPen = new Pen(BorderColor, BorderWidth);
        }
        public ObjectEllipse(float X, float Y, float Width, float Height, Pen LinePen, bool Fill, Color FillColor)
        {
            miX = X;
            miY = Y;
            miWidth = Width;
            miHeight = Height;
            mbFill = Fill;
            mcFillColor = FillColor;
            // The caller's Pen is kept by reference, so later changes to it affect this ellipse.
            mPen = LinePen;
        }
}
}
