using System;
using System.Drawing;

/*
 * Project:     ALVIRIO.PrintPreview
 * Module:      ObjectImage.vb
 * Function:    Implements a class to put an Image
 *              position onto a print job for render to the print device.
 */
namespace ALVIRIO.PrintPreview
{
    /// <summary>
    /// Serializable image element. X, Y, Width and Height are doubles, unlike the float fields of
    /// the other elements.
    /// </summary>
    [Serializable()]
    public class ObjectImage : PrintObject
    {
        private double miX, miY, miWidth, miHeight;
        private Image moImage;

    //
    // ObjectImage Properties
    //
        /// <summary>
        /// horizontal position of left edge
        /// </summary>
        public double X
        {
            get { return miX; }
            set { miX = value; }
        }
        /// <summary>
        /// vertical position of top edge
        /// </summary>
        public double Y
        {
            get { return miY; }
            set { miY = value; }
        }
        /// <summary>
        /// horizontal width of image
        /// </summary>
        public double Width
        {
            get { return miWidth; }
            set { miWidth = value; }
        }
        /// <summary>
        /// vertical height of image
        /// </summary>
        public double Height
        {
            get { return miHeight; }
            set { miHeight = value; }
        }
        public Image Picture
        {
            get { return moImage; }
            set { moImage = value; }
        }
      /// <summary>
      /// Object type integer
      /// </summary>
        public override PrintObjectTypes ObjectType
        {
            get { return PrintObjectTypes.Image; }
        }
    //
    // instance method overrides
    //
        public override void Render(Graphics g)
        {
            /*
             * draw the image into the drawing space
             */
            checked
            {
                // In a checked context, a scaled value that exceeds the int range throws an
                // exception instead of wrapping. Fractions are truncated, so 10.9 draws at 10.
                g.DrawImage(moImage, (int)( this.miX * ScaleFactor), (int) (miY * ScaleFactor), (int) (miWidth *ScaleFactor), (int) (miHeight * ScaleFactor));
            }
        }
        public override void PDFit(ALVIRIO.PDFConversion.ALVIRIO_PDF HPTPDF, int idxPage, System.Drawing.SizeF pageSize)
        {
            // The y value is the bottom edge (miY + miHeight) flipped into PDF space, because the
            // PDF origin is at the bottom left. Height is passed before width, which is the order
            // AddImage receives them. The cast to Bitmap throws if Picture is an Image that is not
            // a Bitmap.
            HPTPDF.AddImage(idxPage, (Bitmap)this.moImage, (float) (miX * ScaleFactor * 0.72), (float) (pageSize.Height * (float) 0.72 - (miY + miHeight) * ScaleFactor * 0.72), (float) (miHeight * ScaleFactor * 0.72), (float) (miWidth * ScaleFactor * 0.72));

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
            return new ObjectImage(this);
        }
    //
    // Initialization/clean up
    //  
        public ObjectImage(ObjectImage obj)
        {
            miX = obj.miX;
            miY = obj.miY;
            miWidth = obj.miWidth;
            miHeight = obj.miHeight;
            // The Image reference is shared, not copied, so disposing it affects both copies.
            moImage = obj.moImage;
        }
       /// <summary>
      /// Constructor with passed in property values
      /// </summary>
      /// <param name="X">horizontal position of left edge</param>
      /// <param name="Y">vertical position of top edge</param>
      /// <param name="Width">horizontal width of image</param>
      /// <param name="Height">vertical height of image</param>
      /// <param name="Picture">Image to place within boundaries</param>
        public ObjectImage(int X, int Y, int Width, int Height, Image Picture)
        {
            miX = X;
            miY = Y;
            miWidth = Width;
            miHeight = Height;
            moImage = Picture;
        }
        public ObjectImage(double X, double Y, double Width, double Height, Image Picture)
        {
            miX = X;
            miY = Y;
            miWidth = Width;
            miHeight = Height;
            moImage = Picture;
        }
    }
}
