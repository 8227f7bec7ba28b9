/*
 * Adds printing, print preview and page setup to a RichTextBox through one PrintDocument that the
 * three dialogs share, so settings chosen in page setup apply to preview and print alike. Each
 * PrintPage event renders from the character offset kept in checkPrint, stores the offset where
 * the page stopped, and asks for another page until the whole text is consumed. On Windows a page
 * is rendered by sending EM_FORMATRANGE to the control with the printer's HDC, which keeps the
 * rich formatting. Where USER32 is absent, the plain Text is wrapped and drawn with GDI+ in the
 * box's single Font and ForeColor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Midelor.WinControls
{
    public class RichTextBoxPrintable : RichTextBox
    {
        /// <summary>
        /// Laid out like the Win32 RECT, CHARRANGE and FORMATRANGE structures that EM_FORMATRANGE
        /// reads, so field order and types must not change.
        /// </summary>
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        private struct CHARRANGE
        {
            public int cpMin;
            public int cpMax;
        }

        private struct FORMATRANGE
        {
            public System.IntPtr hdc;
            public System.IntPtr hdcTarget;
            public RECT rc;
            public RECT rcPage;
            public CHARRANGE chrg;
        }

        #region Constants
        /// <summary>
        /// Converts hundredths of an inch, the unit of MarginBounds and PageBounds, to twips at
        /// 1440 per inch, which EM_FORMATRANGE expects: a margin of 100 becomes 1440.
        /// </summary>
        private const double anInch = 14.4;
        private const int WM_USER = 0x0400;
        private const int EM_FORMATRANGE = WM_USER + 57;
        #endregion

        #region Variables
        /// <summary>
        /// Offset of the first character not yet printed; it is reset to 0 at BeginPrint so every
        /// print or preview run starts at the top.
        /// </summary>
        private int checkPrint = 0;
        private PrintDocument prtDoc;
        private PrintDialog dlgPrint;
        private PrintPreviewDialog dlgPrintPreview;
        private PageSetupDialog dlgPageSetup;
        #endregion


        [DllImport("USER32.dll")]
        static extern System.IntPtr SendMessage(System.IntPtr hWnd, int msg, System.IntPtr wp, System.IntPtr lp);

        /// <summary>
        /// Mono has no USER32 and so no EM_FORMATRANGE: there the text is laid out with GDI+ in
        /// the box's font (Print_Managed).
        /// </summary>
        private static readonly bool noUser32 = System.Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Returns the next start offset, or charTo once the remaining text is used up, which ends
        /// the page loop. Example with 500 characters: a page fitting 320 returns 320. The next
        /// page starts at 320 and fits the last 180, and since 320 + 180 equals 500 it returns
        /// charTo.
        /// </summary>
        private int Print_Managed(int charFrom, int charTo, PrintPageEventArgs e)
        {
            string text = Text;
            if (charFrom >= text.Length)
                return charTo;
            string rest = text.Substring(charFrom, System.Math.Min(charTo, text.Length) - charFrom);
            int chars, lines;
            // Mono's printer Graphics (not its preview bitmap) places and wraps text right only in
            // points: there the margins (hundredths of an inch) are laid out in points.
            GraphicsUnit unit = e.Graphics.PageUnit;
            RectangleF bounds = e.MarginBounds;
            if (!prtDoc.PrintController.IsPreview)
            {
                e.Graphics.PageUnit = GraphicsUnit.Point;
                // 0.72 turns hundredths of an inch into points at 72 per inch: a margin of 100
                // becomes 72 points.
                bounds = new RectangleF(bounds.X * 0.72f, bounds.Y * 0.72f, bounds.Width * 0.72f, bounds.Height * 0.72f);
            }
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                format.Trimming = StringTrimming.Word;
                // chars receives how many characters of rest fit in the bounds with word trimming,
                // and only that prefix is drawn.
                e.Graphics.MeasureString(rest, Font, bounds.Size, format, out chars, out lines);
                // At least one character per page, so printing always ends.
                chars = System.Math.Max(1, chars);
                e.Graphics.DrawString(rest.Substring(0, chars), Font, brush, bounds, format);
            }
            // Restores the unit that was switched to points above, so the Graphics is handed back
            // as it came.
            e.Graphics.PageUnit = unit;
            return charFrom + chars == text.Length ? charTo : charFrom + chars;
        }

        private int Print_Internal(int charFrom, int charTo,
            PrintPageEventArgs e)
        {
            if (noUser32)
                return Print_Managed(charFrom, charTo, e);
            RECT rcPage;
            RECT rc;
            rc.Top = (int)(e.MarginBounds.Top * anInch);
            rc.Bottom = (int)(e.MarginBounds.Bottom * anInch);
            rc.Left = (int)(e.MarginBounds.Left * anInch);
            rc.Right = (int)(e.MarginBounds.Right * anInch);

            rcPage.Top = (int)(e.PageBounds.Top * anInch);
            rcPage.Bottom = (int)(e.PageBounds.Bottom * anInch);
            rcPage.Left = (int)(e.PageBounds.Left * anInch);
            rcPage.Right = (int)(e.PageBounds.Right * anInch);

            // GetHdc locks the Graphics, so the ReleaseHdc below must follow before the print
            // framework uses it again.
            System.IntPtr hdc = e.Graphics.GetHdc();
            FORMATRANGE fmtRange = new FORMATRANGE();
            // Asks for characters charFrom to charTo; the control renders as many as fit in rc and
            // reports where it stopped.
            fmtRange.chrg.cpMax = charTo;
            fmtRange.chrg.cpMin = charFrom;
            fmtRange.hdc = hdc;
            fmtRange.hdcTarget = hdc;
            fmtRange.rc = rc;
            fmtRange.rcPage = rcPage;

            System.IntPtr res = System.IntPtr.Zero;
            System.IntPtr wparam = System.IntPtr.Zero;
            // A nonzero wParam tells EM_FORMATRANGE to render rather than only measure.
            wparam = new System.IntPtr(1);

            System.IntPtr lparam = System.IntPtr.Zero;
            // The structure is copied into unmanaged memory because SendMessage takes lParam as a
            // raw pointer, and that memory is freed right after the call.
            lparam = Marshal.AllocCoTaskMem(Marshal.SizeOf(fmtRange));
            Marshal.StructureToPtr(fmtRange, lparam, false);

            res = SendMessage(Handle, EM_FORMATRANGE, wparam, lparam);

            Marshal.FreeCoTaskMem(lparam);
            e.Graphics.ReleaseHdc(hdc);

            // The result is the index just past the last character rendered, which
            // prtDoc_PrintPage stores as the next page's start.
            return res.ToInt32();
        }

        private System.ComponentModel.IContainer components = null;

        public RichTextBoxPrintable()
        {
            prtDoc = new PrintDocument();
            prtDoc.BeginPrint += new PrintEventHandler(prtDoc_BeginPrint);
            prtDoc.PrintPage += new PrintPageEventHandler(prtDoc_PrintPage);

            dlgPrint = new PrintDialog();
            dlgPrint.Document = prtDoc;

            dlgPrintPreview = new PrintPreviewDialog();
            dlgPrintPreview.Document = prtDoc;

            dlgPageSetup = new PageSetupDialog();
            dlgPageSetup.Document = prtDoc;
        }

        private void prtDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            checkPrint = 0;
        }

        private void prtDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Each page passes TextLength as the end, so pages continue until the returned offset
            // reaches it.
            checkPrint = Print_Internal(checkPrint, TextLength, e);
            if (checkPrint < TextLength)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }

        public void Print()
        {
            if (dlgPrint.ShowDialog() == DialogResult.OK)
            {
                // Mono's preview leaves its own controller on the document; printing goes to the printer.
                prtDoc.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController());
                prtDoc.Print();
            }
        }

        public void PageSetup()
        {
            dlgPageSetup.ShowDialog();
        }

        public void PrintPreview()
        {
            dlgPrintPreview.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.ResumeLayout(false);

        }
    }
}
