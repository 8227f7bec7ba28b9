using System;
using System.Drawing;

/*
 * Project:     ALVIRIO.PrintPreview
 * Module:      ObjectWebLink.vb
 * Function:    Implements a class to put a Web Link
 *              position onto a print job for render to the print device.
 */
namespace ALVIRIO.PrintPreview
{
    /// <summary>
    /// Serializable clickable link area. On screen it is drawn only as an optional black border.
    /// </summary>
    [Serializable]
    public class ObjectWebLink : PrintObject
    {
        private float miX;
        private float miY;
        private float miWidth;
        private float miHeight;
        private float miBorderWidth;
        private LinkHighlightMode mHMode;
        private string msAddress;
   //
   // ObjectWebLink Properties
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
        /// Border highlighting when link selected
        /// </summary>
        public LinkHighlightMode HighlightMode
        {
            get { return mHMode; }
            set { mHMode = value; }
        }
        /// <summary>
        /// Web address to link to
        /// </summary>
        public string WebAddress
        {
            get { return msAddress; }
            set { msAddress = value; }
        }
      /// <summary>
      /// Object type integer
      /// </summary>
      public override PrintObjectTypes ObjectType
      {
         get { return PrintObjectTypes.WebLink; }
      }
    //
    // Interface method overrides
    // 
      public override void Render(Graphics g)
      {
          if (miBorderWidth > 0)
              g.DrawRectangle(new Pen(Color.Black, miBorderWidth * ScaleFactor), (float) (X * ScaleFactor), (float) (Y * ScaleFactor), (float) (miWidth * ScaleFactor), (float) (miHeight * ScaleFactor));
      }
      public override void PDFit(ALVIRIO.PDFConversion.ALVIRIO_PDF HPTPDF, int idxPage, System.Drawing.SizeF pageSize)
      {
          float X1 = miX * ScaleFactor * (float) 0.72;
          // Y1 is the bottom edge in PDF space: the flipped top edge minus the scaled height.
          float Y1 = pageSize.Height * (float) 0.72 - ScaleFactor * miY * (float) 0.72 - ScaleFactor * miHeight * (float) 0.72;
          float X2 = X1 + miWidth * ScaleFactor * (float)0.72;
          float Y2 = Y1 + miHeight * ScaleFactor * (float) 0.72;
          string S = "";
          // The highlight mode is turned into a one-letter code for AddWebLink. Any value not
          // listed falls back to "N", the same as None.
          switch (this.mHMode)
          {
              case LinkHighlightMode.None:
                  S = "N";
                  break;
              case LinkHighlightMode.Invert:
                  S = "I";
                  break;
              case LinkHighlightMode.Outline:
                  S = "O";
                  break;
              case LinkHighlightMode.Push:
                  S = "P";
                  break;
              default:
                  S = "N";
                  break;
          }
          // The border width is passed without ScaleFactor or the 0.72 conversion, unlike the
          // coordinates.
          HPTPDF.AddWebLink(idxPage, X1, Y1, X2, Y2, this.miBorderWidth, S, this.msAddress);
          return;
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
            return new ObjectWebLink(this);
        }
    //
    // Initialization/clean up
    //  
        public ObjectWebLink(ObjectWebLink obj)
      {
          miX = obj.miX;
          miY = obj.miY;
          miWidth = obj.miWidth;
          miHeight = obj.miHeight;
          miBorderWidth = obj.miBorderWidth;
          mHMode = obj.mHMode;
          msAddress = obj.msAddress;
      }

        public ObjectWebLink(float X, float Y, float Width, float Height, float BorderWidth, LinkHighlightMode HighlightMode, string Address)
        {
            miX = X;
            miY = Y;
            miWidth = Width;
            miHeight = Height;
            miBorderWidth = BorderWidth;
            mHMode = HighlightMode;
            msAddress = Address;
        }
    }
}
