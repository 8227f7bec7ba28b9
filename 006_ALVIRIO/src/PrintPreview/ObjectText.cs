using System;
using System.Drawing;
using System.Collections;

/*
 * Project:     ALVIRIO.Print
 * Module:      ObjectText.vb
 * Function:    Implements a class to output text on the screen.
 *              This is the canonical method of putting text out
 *              since there is no easy way to estimate the length
 *              or height of a string.
 */
namespace ALVIRIO.PrintPreview
{
    /// <summary>
    /// Serializable text box. The text wraps within Width on screen and, for PDF, is split into
    /// lines that are measured and placed one by one.
    /// </summary>
    [Serializable()]
    public class ObjectText : PrintObject
    {
        private string msText;
        private float miX, miY, miWidth, miHeight;
        private Font mfFont;
        private Color mcColor;
        private StringFormat msfFormat;
    //
    // ObjectText Properties
    //
        /// <summary>
        /// Text to place onto print document
        /// </summary>
        public string Text
        {
            get { return msText; }
            set { msText = value; }
        }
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
        /// horizontal width of text box
        /// </summary>
        public float Width
        {
            get { return miWidth; }
            set { miWidth = value; }
        }
        /// <summary>
        /// vertical height of text box
        /// </summary>
        public float Height
        {
            get { return miHeight; }
            set { miHeight = value; }
        }
        public Font TextFont
        {
            get { return mfFont; }
            set { mfFont = value; }
        }
        public Color TextColor
        {
            get { return mcColor; }
            set { mcColor = value; }
        }
        public StringFormat TextFormat
        {
            get { return msfFormat; }
            set { msfFormat = value; }
        }
      /// <summary>
      /// Object type integer
      /// </summary>
      public override PrintObjectTypes ObjectType
      {
         get { return PrintObjectTypes.Text; }
      }
   //
   // instance method overrides
   //
      public override void Render(Graphics g)
      {
         // Empty or whitespace-only text draws nothing. A null Text throws here.
         if (msText.Trim().Length < 1) return;

          RectangleF recF = new RectangleF(miX * ScaleFactor, miY * ScaleFactor, miWidth * ScaleFactor, miHeight * ScaleFactor);
          g.DrawString(msText, mfFont, new SolidBrush(mcColor), recF, msfFormat);

      }

      public override void PDFit(ALVIRIO.PDFConversion.ALVIRIO_PDF HPTPDF, int idxPage, System.Drawing.SizeF pageSize)
      {
          float X, Y, W;
          if (msText.Trim().Length < 1) return;
          HPTPDF.SetStrokeColor(idxPage, mcColor);
          HPTPDF.SetFillColor(idxPage, mcColor);
          // For vertical text the PDF coordinate system is rotated 90 degrees about the box
          // corner, and width and height are swapped while the lines are laid out.
          if ((msfFormat.FormatFlags & StringFormatFlags.DirectionVertical) != 0)        // if vertical text
          {
              // text is rotated 90 degrees -- need to track boundaries
              // after transforming, so flip widths and heiths before building text lines
              HPTPDF.TransformSave(idxPage);
              X = miX * ScaleFactor * (float) 0.72;
              Y = pageSize.Height * (float) 0.72 - miY * ScaleFactor * (float) 0.72;
              // The matrix (0, -1, 1, 0) rotates by 90 degrees. The translation X - Y, Y + X keeps
              // the point (X, Y) fixed under that rotation.
              HPTPDF.TransformSet(idxPage, 0, -1, 1, 0, X - Y, Y + X);
              W = miWidth;
              miWidth = miHeight;
              miHeight = W;
          }
          if ((msfFormat.FormatFlags & StringFormatFlags.NoWrap) != 0)
              PDFLines(HPTPDF, idxPage, new string[] { msText }, pageSize);
          else
              PDFLines(HPTPDF, idxPage, WrapText(), pageSize);
          // The swap is undone afterward so the stored width and height stay as given. An
          // exception thrown between the two swaps would leave them swapped.
          if ((msfFormat.FormatFlags & StringFormatFlags.DirectionVertical) != 0)        // if vertical text
          {
              // return width and height
              HPTPDF.TransformRestore(idxPage);
              W = miWidth;
              miWidth = miHeight;
              miHeight = W;
          }

      }
    //
    // Method to word wrap the text to the width allowed minus small amount to ensure
    // that measured string and print string lengths don't differ enough to wrap at
    // the wrong point
    //
      private string[] WrapText()
      {
          // Whitespace at both ends is removed first. Render and PDFit return early for empty
          // text, so aChr holds at least one character here.
          char[] aChr = msText.Trim().ToCharArray();
          int i = 0;
          string sTemp = "";
          string sWord = "";
          bool Lastchr;
          ArrayList Lines = new ArrayList();
          float fEpsilon = (float) .00001;
          do
          {
              sWord = "";
              // A word runs through its trailing whitespace and stops at the first whitespace
              // character that follows a non-whitespace character.
              do
              {
                  Lastchr = !char.IsWhiteSpace(aChr[i]);
                  sWord += aChr[i];
                  i = checked(i + 1);
              } while (i < aChr.Length &&
                       !(Lastchr && char.IsWhiteSpace(aChr[i])));
              float StrWidth = ALVIRIOPrintDocument.MeasureString(sTemp + sWord, mfFont, Int32.MaxValue, new StringFormat(StringFormatFlags.NoClip), PageUnits.HundredthsOfInch).Width;
              // The line is broken only when its width exceeds the box width by more than
              // fEpsilon. A single word wider than the box still becomes a line of its own.
              if (StrWidth - miWidth * ScaleFactor > fEpsilon)      // overruns with next word
              {
                  if (sTemp.Length > 0)
                    Lines.Add(sTemp);
                  // A word that starts a new line loses its surrounding whitespace.
                  sTemp = sWord.Trim();
              }
              else
                  sTemp += sWord;       // add the word
          } while (i < aChr.Length);     // end of test string
          if (sTemp.Length > 0)
            Lines.Add(sTemp);      // add any residue
          return (string[])Lines.ToArray(typeof(string));
      }

      private void PDFLines(ALVIRIO.PDFConversion.ALVIRIO_PDF HPTPDF, int idxPage, string[] Lines, System.Drawing.SizeF pageSize)
      {
          float fX = 0;
          float fY = 0;
          SizeF sizeF;
          // The index i is 1-based, so a line's y value is the baseline below its top. For the
          // first line at the default alignment, fY is Y plus one line height.
          for (int i = 1; i <= Lines.Length; i++)
          {
              string s = Lines[i - 1].Trim();
              sizeF = ALVIRIOPrintDocument.MeasureString(s, mfFont, Int32.MaxValue, new StringFormat(StringFormatFlags.NoClip), PageUnits.HundredthsOfInch);
              switch (this.msfFormat.Alignment)               // constrain horizontally
              {
                  case StringAlignment.Center:
                      fX = this.miX * ScaleFactor + (this.miWidth * ScaleFactor - sizeF.Width) / 2;
                      break;
                  case StringAlignment.Far:
                      fX = this.miX * ScaleFactor + this.miWidth * ScaleFactor - sizeF.Width;
                      break;
                  default:
                      fX = this.miX * ScaleFactor;
                      break;
              }
              switch (this.msfFormat.LineAlignment)           // Constrain vertically
              {
                  case StringAlignment.Center:
                      // Center alignment puts the block of lines in the middle of the box. Every
                      // line uses this line's height, on the assumption that all lines are equally
                      // tall.
                      fY = this.miY * ScaleFactor +
                        (this.miHeight * ScaleFactor - Lines.Length * sizeF.Height) /
                        2 + i * sizeF.Height;
                      break;
                  case StringAlignment.Far:
                      // Far alignment puts the last line's baseline at the bottom edge of the box.
                      fY = this.miY * ScaleFactor + this.miHeight * ScaleFactor - sizeF.Height * (Lines.Length - i);
                      break;
                  default:
                      fY = this.miY * ScaleFactor + sizeF.Height * i;
                      break;
              }
              if ((this.msfFormat.FormatFlags & StringFormatFlags.DirectionVertical) != 0)          // if vertical text
              {
                  // text is rotated 90 degrees -- need to track X and Y
                  // text was rotated 90 degrees in the PDF class
                  fY = fY - sizeF.Height * Lines.Length;
              }
              // The font size is converted to points whatever its unit, because AddTextBox takes
              // its size in points.
              float fPt = GraphicsUnitConverter.Convert(mfFont.Size, mfFont.Unit, GraphicsUnit.Point);
              HPTPDF.AddTextBox(idxPage, s, (float) (pageSize.Height * (float) 0.72 - fY * 0.72), (float) (fX * 0.72), GetPDFFont(), fPt);
          }
      }
        //
        // Translate our standard font codes to PDF standard font codes
        //
        // Font codes:      0 = Times
        //                  1 = Times Bold
        //                  2 = Times Italic
        //                  3 = Times Italic Bold
        //                  4 = Helvetica
        //                  5 = Helvetica Bold
        //                  6 = Helvetica Italic
        //                  7 = Helvetica Italic Bold
        //                  8 = Courier
        //                  9 = Courier Bold
        //                 10 = Courier Italic
        //                 11 = Courier Italic Bold
        //                 12 = Symbol
        //                 13 = WingDings
        //
      private int GetPDFFont()
      {
          // The name must match exactly, case included. Unlisted fonts fall back to the Times
          // codes. On Linux a font reports the name of its substitute (Nimbus, Liberation).
          switch (mfFont.Name)
          {
              case "Times New Roman":
                  if (mfFont.Bold && mfFont.Italic)
                      return 3;
                  if (mfFont.Italic)
                      return 2;
                  if (mfFont.Bold)
                      return 1;
                  return 0;
              case "Arial":
              case "Helvetica":
              case "Nimbus Sans":
              case "Liberation Sans":
                  if (mfFont.Bold && mfFont.Italic)
                      return 7;
                  if (mfFont.Italic)
                      return 6;
                  if (mfFont.Bold)
                      return 5;
                  return 4;
              case "Courier New":
              case "Nimbus Mono PS":
              case "Liberation Mono":
                  if (mfFont.Bold && mfFont.Italic)
                      return 11;
                  if (mfFont.Italic)
                      return 10;
                  if (mfFont.Bold)
                      return 9;
                  return 8;
              case "Symbol":
                  return 12;
              case "WingDings":
                  return 13;
              default:
                  if (mfFont.Bold && mfFont.Italic)
                      return 3;
                  if (mfFont.Italic)
                      return 2;
                  if (mfFont.Bold)
                      return 1;
                  return 0;
          }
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
            return new ObjectText(this);
        }
    //
    // Initialization/clean up
    //  
        public ObjectText(ObjectText obj)
      {
          msText = obj.msText;
          miX = obj.miX;
          miY = obj.miY;
          miWidth = obj.miWidth;
          miHeight = obj.miHeight;
          // The Font and StringFormat references are shared with the source object, not copied.
          mfFont = obj.mfFont;
          mcColor = obj.mcColor;
          msfFormat = obj.msfFormat;
      }
      /// <summary>
      /// Constructor with passed in property values
      /// </summary>
      /// <param name="X">horizontal position of left edge</param>
      /// <param name="Y">vertical position of top edge</param>
      /// <param name="Width">horizontal width of text box</param>
      /// <param name="Height">vertical height of text box</param>
      /// <param name="Text">Text to be printed</param>
      /// <param name="TextFont">Font to use to print text</param>
      /// <param name="TextColor">Color of text</param>
      /// <param name="TextFormat">Format object with Alignment and FormatFlags settings</param>
      [Obsolete("This constructor is depreciated. Use constructor with Float parameters")]
        public ObjectText(string Text, int X, int Y, int Width, int Height, Font TextFont, Color TextColor, StringFormat TextFormat)
            : this(Text, (float)X, (float)Y, (float)Width, (float)Height, TextFont, TextColor, TextFormat)
        {
        }

        public ObjectText(string Text, float X, float Y, float Width, float Height, Font TextFont, Color TextColor, StringFormat TextFormat)
        {
            msText = Text;
            miX = X;
            miY = Y;
            miWidth = Width;
            miHeight = Height;
            mfFont = TextFont;
            mcColor = TextColor;
            msfFormat = TextFormat;
        }
    }
}
