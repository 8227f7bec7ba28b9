using System;
using System.Drawing;

/*
 * Project:     ALVIRIO.PrintPreview
 * Module:      ObjectRectangle.vb
 * Function:    Implements a class to put a generalized rectangle shape
 *              position onto a print job for render to the print device.
 */

namespace ALVIRIO.PrintPreview
{
    /// <summary>
    /// Serializable rectangle. Unlike the ellipse, it keeps the border width and color as separate
    /// values and builds a new Pen on each render.
    /// </summary>
    [Serializable()]
    public class ObjectRectangle : PrintObject
    {
        // Instance data
        private float miX;
        private float miY;
        private float miWidth;
        private float miHeight;
        private float miBorderWidth;
        private Color mcBorderColor;
        private Boolean mbFill;
        private Color mcFillColor;
        //
        // ObjectRectangle Properties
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
        /// horizontal width of rectangle
        /// </summary>
        public float Width
        {
            get { return miWidth; }
            set { miWidth = value; }
        }
        /// <summary>
        /// vertical height of rectangle
        /// </summary>
        public float Height
        {
            get { return miHeight; }
            set { miHeight = value; }
        }

        /// <summary>
        /// Border width in inches
        /// </summary>
        public float BorderWidth
        {
            get { return miBorderWidth; }
            set { miBorderWidth = value; }
        }

        /// <summary>
        /// Border color
        /// </summary>
        public Color BorderColor
        {
            get { return mcBorderColor; }
            set { mcBorderColor = value; }
        }

        /// <summary>
        /// True if object is to be filled with FillColor
        /// </summary>
        public Boolean Fill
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
            get { return PrintObjectTypes.Rectangle; }
        }
        //
        // Interface method overrides
        // 
        /// <summary>
        /// Render the object to the specified Graphics device. 
        /// </summary>
        /// <param name="g">Graphics object where renderig will occur.</param>
        public override void Render(Graphics g)
        {
            // The fill is painted first so that the border is drawn over it.
            if (mbFill)
                g.FillRectangle(new SolidBrush(this.mcFillColor), (float) (X * ScaleFactor), (float) (Y * ScaleFactor), (float) (miWidth * ScaleFactor), (float) (miHeight * ScaleFactor));
            // A border width of zero or less means no outline on screen. PDFit has no such check
            // and always sets a line width.
            if (miBorderWidth > 0)
                g.DrawRectangle(new Pen(this.mcBorderColor, this.miBorderWidth * ScaleFactor), (float) (X * ScaleFactor), (float) (Y * ScaleFactor), (float) (miWidth * ScaleFactor), (float) (miHeight * ScaleFactor));
        }
        /// <summary>
        /// Render the object onto a page of the PDF being constructed.
        /// </summary>
        /// <param name="HPTPDF">PDF document being constructed.</param>
        /// <param name="idxPage">Index of the page to draw on.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <remarks>The units are 72 per inch.</remarks>
        public override void PDFit(ALVIRIO.PDFConversion.ALVIRIO_PDF HPTPDF, int idxPage, System.Drawing.SizeF pageSize)
        {
            // The border width is scaled and converted with the same 0.72 factor as the
            // coordinates.
            HPTPDF.SetLineWidth(idxPage, miBorderWidth * ScaleFactor * ((float) 0.72));       // convert Pixels to Points
            HPTPDF.SetStrokeColor(idxPage, mcBorderColor);
            HPTPDF.SetFillColor(idxPage, mcFillColor);
            if(mbFill)
            {
                HPTPDF.StartPath(idxPage, miX * ScaleFactor * 0.72f, pageSize.Height * (float) 0.72 -  ScaleFactor * miY * (float) 0.72);
                // The height is negative because PDF y grows upward, so the rectangle extends down
                // from its flipped top edge. At a page height of 1100, a Y of 100 and a
                // ScaleFactor of 1, the top is 792 - 72 = 720 points.
                HPTPDF.AppendRectangle(idxPage, miX * ScaleFactor * 0.72f, pageSize.Height * (float) 0.72 -  miY * ScaleFactor * (float) 0.72, miWidth * ScaleFactor * (float) 0.72, - miHeight * ScaleFactor * (float) 0.72);
                HPTPDF.ClosePath(idxPage);
                HPTPDF.Fill_StrokePath(idxPage);
            }
            else
                HPTPDF.AddRectangle(idxPage, miX * ScaleFactor * 0.72f, pageSize.Height * (float) 0.72 -  miY * ScaleFactor * (float) 0.72, miWidth * ScaleFactor * (float) 0.72, - miHeight * ScaleFactor * (float) 0.72);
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
            return new ObjectRectangle(this);
        }

        //
        // Initialization/clean up
        //  
        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="obj"></param>
        public ObjectRectangle(ObjectRectangle obj)
        {
            miX = obj.miX;
            miY = obj.miY;
            miWidth = obj.miWidth;
            miHeight = obj.miHeight;
            miBorderWidth = obj.miBorderWidth;
            mcBorderColor = obj.mcBorderColor;
            mbFill = obj.mbFill;
            mcFillColor = obj.mcFillColor;
        }
        /// <summary>
        /// Constructor with passed in property values
        /// </summary>
        /// <param name="X">horizontal position of left edge</param>
        /// <param name="Y">vertical position of top edge</param>
        /// <param name="Width">horizontal width of rectangle</param>
        /// <param name="Height">vertical height of rectangle</param>
        /// <param name="BorderWidth">Border width in inches</param>
        /// <param name="BorderColor">Border color</param>
        /// <param name="Fill">True if object is to be filled with FillColor</param>
        /// <param name="FillColor">FillColor to be used if fill = true</param>
        public ObjectRectangle(int X, int Y, int Width, int Height, int BorderWidth, Color BorderColor, bool Fill, Color FillColor)
        {
            miX = X;
            miY = Y;
            miWidth = Width;
            miHeight = Height;
            miBorderWidth = BorderWidth;
            mcBorderColor = BorderColor;
            mbFill = Fill;
            mcFillColor = FillColor;
        }
       /// <summary>
      /// Constructor with passed in property values, precise graphic locations provided
      /// </summary>
      /// <param name="X">horizontal position of left edge</param>
      /// <param name="Y">vertical position of top edge</param>
      /// <param name="Width">horizontal width of rectangle</param>
      /// <param name="Height">vertical height of rectangle</param>
      /// <param name="BorderWidth">Border width in inches</param>
      /// <param name="BorderColor">Border color</param>
      /// <param name="Fill">True if object is to be filled with FillColor</param>
      /// <param name="FillColor">FillColor to be used if fill = true</param>
      public ObjectRectangle(float X, float Y, float Width, float Height, float BorderWidth, Color BorderColor, bool Fill, Color FillColor)
        {
            miX = X;
            miY = Y;
            miWidth = Width;
            miHeight = Height;
            miBorderWidth = BorderWidth;
            mcBorderColor = BorderColor;
            mbFill = Fill;
            mcFillColor = FillColor;
        }
    }
}
