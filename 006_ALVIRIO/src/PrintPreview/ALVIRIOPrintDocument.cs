/*
 * Holds an ordered list of PrintPage objects and plays them through PrintDocument's printing
 * events, one page per OnPrintPage call. The index of the next page lives in miCurPage and goes
 * back to zero once the last page is out, so the next print or preview starts over. The same page
 * list can instead be written as a PDF through ALVIRIO_PDF, or shown in a frmPrint dialog. Text
 * measurement goes through one static bitmap Graphics that measures in pixels and converts the
 * result to the requested PageUnits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using ALVIRIO.PDFConversion;

namespace ALVIRIO.PrintPreview
{
    /// <summary>
    /// Encapsulates a document to be displayed in a <see cref="System.Windows.Forms.PrintPreviewDialog"/>
    /// or control and printed by a <see cref="System.Drawing.Printing.PrintDocument"/>.
    /// </summary>
    [Serializable()]
    public class ALVIRIOPrintDocument : PrintDocument
    {
        
        #region "Device Info constants"

        /// <summary>
        /// Index values passed as nIndex to GetDeviceCaps in GetDeviceMargins, which reads the
        /// printable area's offset and size in device pixels.
        /// </summary>
        private const int PHYSICALOFFSETX = 112;
        private const int PHYSICALOFFSETY = 113;
        private const int HORZRES = 8;
        private const int VERTRES = 10;

        #endregion

        #region "automatic properties"

        /// <summary>
        /// List order is print and PDF order; miCurPage indexes it between successive OnPrintPage
        /// calls.
        /// </summary>
        private List<PrintPage> mcolPages;
        private int miCurPage;
        private PageUnits mDefaultUnits;

        #endregion

        #region "fields"

        /// <summary>
        /// Shared by every instance of the class and created on the first MeasureString call, then
        /// kept for later calls.
        /// </summary>
        static Graphics measGraphics;

        #endregion

        #region "declares"

        [DllImport("gdi32.dll", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        #endregion

        #region "constructors"

        public ALVIRIOPrintDocument()
        {
            mcolPages = new List<PrintPage>();
            // Without a set, the instance MeasureString overloads report sizes in Display units.
            mDefaultUnits = PageUnits.Display;
        }
        #endregion

        #region "methods"

        public int PageCount
        {
            get
            {
                return mcolPages.Count;
            }
        }

        public List<PrintPage> Pages
        {
            get
            {
                return mcolPages;
            }
        }

        public PageUnits DefaultUnits
        {
            get
            {
                return mDefaultUnits;
            }
            set
            {
                mDefaultUnits = value;
            }
        }

        public void AddPage(PrintPage NewPage)
        {
            mcolPages.Add(NewPage);
        }


        /// <summary>
        /// Before is zero-based: Before equal to PageCount appends, and a value below zero or above
        /// PageCount makes List.Insert throw.
        /// </summary>
        public void AddPage(PrintPage NewPage, int Before)
        {

            mcolPages.Insert(Before, NewPage);
        }

        public void RemovePage(int Index)
        {
            mcolPages.RemoveAt(Index);
        }

        /// <summary>
        /// The overloads without a width pass Int32.MaxValue, and NoWrap keeps the text on one
        /// line, so the result is the single-line extent.
        /// </summary>
        public SizeF MeasureString(string StrIn, Font FontIn)
        {
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoClip | StringFormatFlags.NoWrap);
            return MeasureString(StrIn, FontIn, Int32.MaxValue, stringFormat, mDefaultUnits);
        }

        public SizeF MeasureString(string StrIn, Font FontIn, PageUnits PageUnit)
        {
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoClip | StringFormatFlags.NoWrap);
            return MeasureString(StrIn, FontIn, Int32.MaxValue, stringFormat, PageUnit);
        }

        public SizeF MeasureString(string StrIn, Font FontIn, int Width)
        {
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoClip | StringFormatFlags.NoWrap);
            return MeasureString(StrIn, FontIn, Width, stringFormat, mDefaultUnits);
        }

        public SizeF MeasureString(string StrIn, Font FontIn, int Width, StringFormat StrFormat)
        {
            return MeasureString(StrIn, FontIn, Width, StrFormat, mDefaultUnits);
        }

        public void PDFit(string fileName)
        {
            PDFit(fileName, false);
        }
        public void PDFit(string fileName, bool AsImage)
        {
            FileStream fs;

            // FileMode.Create replaces any existing file of that name.
            fs = new FileStream(fileName, FileMode.Create);
            PDFit(fs, AsImage);
            fs.Close();

        }
        
        public void PDFit(Stream stream)
        {
            PDFit(stream, false);
        }
        public void PDFit(Stream stream, bool AsImage)
        {
            // Every page adds its content to this one PDF object in list order, and the whole PDF
            // is written to the stream only after the last page.
            ALVIRIO_PDF HPTPDF = new ALVIRIO_PDF();
            foreach (PrintPage pg in mcolPages)
            {
                pg.PDFit(HPTPDF, AsImage);                
            }


            HPTPDF.WritePDF(stream);
        }
        
        public DialogResult PreviewIt()
        {
            DialogResult dr;

            // The dialog gets this document itself, so pages added here are the ones it shows; the
            // result is returned after the form is disposed.
            frmPrint frm = new frmPrint();
            frm.Document = this;
            dr = frm.ShowDialog();
            frm.Dispose();
            return dr;

        }


        /// <summary>
        /// Example: a Point font, Width 72 and DpiX 96 give a 96-pixel limit; a measured width of
        /// 96 pixels becomes 1 inch and then 100 for HundredthsOfInch. A width of Int32.MaxValue in
        /// a unit larger than a pixel converts to more than Int32.MaxValue pixels, which the cap
        /// before the cast handles.
        /// </summary>
        public static SizeF MeasureString(string text, Font txtFnt, int Width, StringFormat StrFormat, PageUnits pageUnit)
        {
            SizeF szTxt;

            szTxt = new SizeF();
            if (measGraphics == null)
            {
                measGraphics = CreateBitmapMeasurementGraphics();
            }

            // The unit is picked before the pixel measurement; the hundredths and twip scaling
            // below is applied to its output.
            GraphicsUnit pgUnit = ConvertGALDANEXPageUnits(pageUnit);

            // Measured in pixels, which every runtime honours (Mono's ignores PageUnit); Width is
            // in the font's unit and the raw size comes back in pixels.
            measGraphics.PageUnit = GraphicsUnit.Pixel;
            float pxWidth = GraphicsUnitConverter.Convert(Width, txtFnt.Unit, GraphicsUnit.Pixel, measGraphics.DpiX);

            SizeF rawSize = measGraphics.MeasureString(text, txtFnt, pxWidth >= int.MaxValue ? int.MaxValue : (int)pxWidth, StrFormat);

            szTxt.Width = GraphicsUnitConverter.Convert(rawSize.Width, GraphicsUnit.Pixel, pgUnit, measGraphics.DpiX);
            szTxt.Height = GraphicsUnitConverter.Convert(rawSize.Height, GraphicsUnit.Pixel, pgUnit, measGraphics.DpiY);

            // The mapped unit is Inch or Millimeter, so hundredths need a further factor of 100.
            if (pageUnit == PageUnits.HundredthsOfInch || pageUnit == PageUnits.HundredthsOfMillimeter)
            {
                szTxt.Width = szTxt.Width * 100;
                szTxt.Height = szTxt.Height * 100;
            }
            if (pageUnit == PageUnits.Twip)
            {
                szTxt.Width = szTxt.Width * 20;
                szTxt.Height = szTxt.Height * 20;
            }
            return szTxt;
        }

        /// <summary>
        /// Only the Graphics is kept: it supplies DpiX and DpiY and does the measuring, and nothing
        /// is drawn through it.
        /// </summary>
        private static Graphics CreateBitmapMeasurementGraphics()
        {
            Bitmap bm = new Bitmap(1, 1);
            Graphics g = Graphics.FromImage(bm);

            bm.Dispose();
            return g;
        }

        /// <summary>
        /// Display and any value not listed fall through to GraphicsUnit.Display.
        /// </summary>
        private static GraphicsUnit ConvertGALDANEXPageUnits(PageUnits alvirioPgUnits)
        {
            switch (alvirioPgUnits)
            {
                case PageUnits.Inch:
                case PageUnits.HundredthsOfInch:
                    return GraphicsUnit.Inch;

                case PageUnits.Millimeter:
                case PageUnits.HundredthsOfMillimeter:
                    return GraphicsUnit.Millimeter;

                // Twip is mapped to Point, and MeasureString scales points to twips (20 per point).
                case PageUnits.Twip:
                    return GraphicsUnit.Point;

                case PageUnits.Point:
                    return GraphicsUnit.Point;

                default:
                    return GraphicsUnit.Display;

            }
        }

        /// <summary>
        /// Converts device pixels to hundredths of an inch; for example, an offset of 50 pixels at
        /// 600 dpi gives 50 * 100 / 600 = 8.33, truncated to 8. Right and Bottom are the far edges
        /// of the printable area, not margin widths.
        /// </summary>
        Margins GetDeviceMargins(Graphics g)
        {
            IntPtr surface;
            Margins printerSize = new Margins();

            surface = g.GetHdc();
            int physicalOffsetX = GetDeviceCaps(surface, PHYSICALOFFSETX);
            int physicalOffsetY = GetDeviceCaps(surface, PHYSICALOFFSETY);

            int physicalWidth = GetDeviceCaps(surface, HORZRES);
            int physicalHeight = GetDeviceCaps(surface, VERTRES);
            // The HDC taken by GetHdc must be released before the DPI values on g are read.
            g.ReleaseHdc();

            printerSize.Left = (int)(physicalOffsetX * 100 / g.DpiX);
            printerSize.Top = (int)(physicalOffsetY * 100 / g.DpiY);
            printerSize.Right = (int)((physicalOffsetX + physicalWidth) * 100 / g.DpiX);
            printerSize.Bottom = (int)((physicalOffsetY + physicalHeight) * 100 / g.DpiY);
            return printerSize;
        }

        #endregion

        #region "event overrides"

        /// <summary>
        /// Preview output is not shifted, because a preview surface has no hard margins.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            if (!PrintController.IsPreview)
            {
                // Printer margin correction (hard margins, in hundredths of an inch)
                e.Graphics.TranslateTransform(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY);
            }

            // An empty document or an out-of-range index yields an error page instead of an
            // exception, and HasMorePages false ends the job.
            if (mcolPages.Count == 0)
            {
                PrintError("There are no pages in the document!", e);
                e.HasMorePages = false;
            }
            else if (mcolPages.Count <= miCurPage)
            {
                PrintError("Page requested is beyond the end of the document!", e);
                e.HasMorePages = false;
            }
            else
            {
                // libgdiplus sets text on a printer's Graphics about 1.4x off its lines and shapes: under Mono the
                // page goes to the printer as an image, drawn as the image PDF draws it.
                if (!PrintController.IsPreview && Type.GetType("Mono.Runtime") != null)
                    RenderAsImage(mcolPages[miCurPage], e.Graphics);
                else
                    mcolPages[miCurPage].Render(e.Graphics);
                // With three pages, calls print indexes 0, 1 and 2; after the third, miCurPage is
                // 3, HasMorePages is false, and the index resets below.
                miCurPage += 1;
                e.HasMorePages = (miCurPage < mcolPages.Count);
            }
            if (!e.HasMorePages)
            {
                // Resetting here lets a second Print, or a preview that renders again, start from
                // the first page.
                miCurPage = 0;
            }
        }
        #endregion

        #region "private methods"

        /// <summary>
        /// Example: an 850 by 1100 page becomes a 2550 by 3300 bitmap; the scale transform lets
        /// Render keep using page units.
        /// </summary>
        private static void RenderAsImage(PrintPage page, Graphics g)
        {
            // Three pixels per page unit (hundredths of an inch): 300 dpi.
            using (Bitmap image = new Bitmap(page.Dimensions.Width * 3, page.Dimensions.Height * 3, PixelFormat.Format24bppRgb))
            {
                using (Graphics ig = Graphics.FromImage(image))
                {
                    ig.ScaleTransform(3f, 3f);
                    // Clearing to white first keeps unpainted areas from staying at the new
                    // bitmap's starting colour.
                    ig.Clear(Color.White);
                    page.Render(ig);
                }
                // Display units on a printer are hundredths of an inch, so drawing at Dimensions
                // size puts the 3x bitmap back at the page's size.
                g.PageUnit = GraphicsUnit.Display;
                g.DrawImage(image, 0, 0, page.Dimensions.Width, page.Dimensions.Height);
            }
        }

        /// <summary>
        /// Draws the message centred in red inside MarginBounds, taking the place of the page's
        /// content.
        /// </summary>
        private void PrintError(string errText, PrintPageEventArgs e)
        {
            StringFormat strfmt = new StringFormat();
            strfmt.Alignment = StringAlignment.Center;
            strfmt.LineAlignment = StringAlignment.Center;


            e.Graphics.DrawString(errText, new Font("Courier New", 24, FontStyle.Bold | FontStyle.Underline), Brushes.Red, new RectangleF(e.MarginBounds.X, e.MarginBounds.Y, e.MarginBounds.Width, e.MarginBounds.Height), strfmt);
        }


        #endregion


    }

}
