/*
 * Lays out report text as a vertical stack of text objects inside a print block, keeping each
 * line's position and the block's overall size in step as lines are added, inserted or removed.
 * Each insert measures the text through PrintingFactory, places it below the lines before it,
 * pushes later lines down and then recomputes the block size. Wrapping is a mode that affects only
 * lines added after SetWrap or RemoveWrap is called. Printing shifts the lines horizontally for
 * the format's alignment and shifts them back afterwards.
 */
using System;
using System.Collections.Generic;
using ALVIRIO.PrintPreview;
using System.Drawing;

namespace ALVIRIO.Reporting
{
    [Serializable]
    public class ReportTextBlock : PrintObjectBlock
    {
        private Font fntDefault;
        private bool wrapText;
        private int wrapLen;
        /// <summary>
        /// Extra width added to each line's object, but only for lines added while wrapping is off.
        /// </summary>
        private float textBuffer;

        [NonSerialized]
        private StringFormat format;

        private bool _disposed;

        public Font DefaultFont
        {
            get { return fntDefault; }
            set { fntDefault = value; }
        }

        public StringFormat DefaultFormat
        {
            get { return format; }
        }
        public float TextBuffer
        {
            get { return textBuffer; }
            set { textBuffer = value; }
        }
        public List<ObjectText> TextLines
        {
            get
            {
                // Builds a new list on each call, so changing it leaves the block unchanged; an
                // entry that is not an ObjectText becomes null.
                return prtObjs.ConvertAll<ObjectText>(delegate(PrintObject prtObj)
                {
                    return prtObj as ObjectText;
                });
            }
        }

        public ReportTextBlock(StringFormat sf, float buffer = 0)
        {
            // Works on a copy, so the wrap methods below never change the caller's StringFormat.
            format = sf.Clone() as StringFormat;
            fntDefault = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point);
            wrapText = false;
            wrapLen = 0;
            textBuffer = buffer;
        }
        public ReportTextBlock(StringFormat sf, Font defaultFont, float buffer = 0)
        {
            format = sf.Clone() as StringFormat;
            // The passed font becomes the default and is disposed with this block, just like the
            // Arial font from the other constructor.
            fntDefault = defaultFont;
            wrapText = false;
            wrapLen = 0;
            textBuffer = buffer;
        }
        /// <summary>
        /// Sets text wrap for adding additional lines.
        /// </summary>
        /// <param name="wrapLength">Right margin.</param>
        public void SetWrap(int wrapLength)
        {
            wrapText = true;
            wrapLen = wrapLength;
            // Remove the no-wrap option from the format flags
            format.FormatFlags = format.FormatFlags &
                (StringFormatFlags.DirectionRightToLeft |
                StringFormatFlags.DirectionVertical |
                StringFormatFlags.FitBlackBox |
                StringFormatFlags.DisplayFormatControl |
                StringFormatFlags.NoFontFallback |
                StringFormatFlags.MeasureTrailingSpaces |
                StringFormatFlags.LineLimit |
                StringFormatFlags.NoClip);
        }
        /// <summary>
        /// Removes text wrap when adding additional lines.
        /// </summary>
        public void RemoveWrap()
        {
            wrapText = false;
            // Add the no-wrap option to the format flags
            format.FormatFlags = format.FormatFlags | StringFormatFlags.NoWrap;
        }

        #region Add Lines

        public void AddLines(params string[] textLines)
        {
            AddLines(fntDefault, Color.Black, textLines);
        }
        public void AddLines(Font font, params string[] textLines)
        {
            AddLines(font, Color.Black, textLines);
        }
        public void AddLines(Color textColor, params string[] textLines)
        {
            AddLines(fntDefault, textColor, textLines);
        }
        public void AddLines(Font font, Color textColor, params string[] textLines)
        {
            foreach (string text in textLines)
            {
                InsertLine(prtObjs.Count, text, font, textColor);
            }
        }
        public void AddLine(string text)
        {
            AddLine(text, fntDefault);
        }
        public void AddLine(string text, Font font)
        {
            InsertLine(prtObjs.Count, text, font, Color.Black);
        }
        public void AddLine(string text, Color textColor)
        {
            InsertLine(prtObjs.Count, text, fntDefault, textColor);
        }
        public void AddLine(string text, Font font, Color textColor)
        {
            InsertLine(prtObjs.Count, text, font, textColor);
        }
        #endregion
        public void InsertLine(int index, string text)
        {
            InsertLine(index, text, fntDefault, Color.Black);
        }
        public void InsertLine(int index, string text, Font font, Color textColor)
        {
            int x = 0, y = 0;
            SizeF size;
            int numLines;

            // Get the size of the new text object
            size = PrintingFactory.Factory.TextSize(text, font);
            // Problems with certain characters
            if (size.Height == 0 || size.Width == 0)
                size = PrintingFactory.Factory.TextSize("X", font); ;
            // For example, a measured width of 250 with wrapLen 100 gives Ceiling(2.5) = 3 lines,
            // so a height of 12 becomes 36 and the width is fixed at 100.
            if (wrapText)
            {
                numLines = (int)Math.Ceiling(size.Width / wrapLen);
                size.Width = wrapLen;
                size.Height *= numLines;
            }

            // Figure out where to place the new text object
            for (int i = 0; i < index; i++)
            {
                // Y is the sum of the heights of the lines above the insert point, so index 0
                // places the line at the top.
                y += (int)PrintObjectBlock.PrintObjectSize(prtObjs[i]).Height;
            }
            // Shift everything below the current line down
            for (int i = index; i < prtObjs.Count; i++)
            {
                // Makes room for the new line by moving every later line down by its whole height.
                prtObjs[i].Offset(0, (int)size.Height);
            }

            // Add new text object
            ObjectText txt = PrintingFactory.Factory.CreateText(text, 0, 0, (int)(size.Width + (wrapText ? 0 : textBuffer)), (int)size.Height, font, format, textColor); ;
            // The object is created at 0,0 and positioned only when InsertObject places it at the
            // computed x and y.
            InsertObject(index, txt, x, y);

            // Update size of text block
            UpdateTextBlockSize();
        }
        public void RemoveLine(int index)
        {
            ObjectText txt = (prtObjs[index] as ObjectText);
            prtObjs.RemoveAt(index);

            // The removed object is taken out of the list but is not disposed.
            int delta = (int)Math.Ceiling((double)txt.Height);
            // Shift everything below the current line up
            for (int i = index; i < prtObjs.Count; i++)
            {
                // Closes the gap by the removed line's rounded-up height.
                prtObjs[i].Offset(0, -delta);
            }

            // Update size of text block
            UpdateTextBlockSize();
        }
        public void Offset(int x, int y)
        {
            Offset((float)x, (float)y);
        }
        public void Offset(float X, float Y)
        {
            // Fractional offsets are truncated, both for the block position and for each line.
            pos.X += (int)X;
            pos.Y += (int)Y;
            foreach (PrintObject prtObj in prtObjs)
            {
                prtObj.Offset((int)X, (int)Y);
            }
        }
        public override void Print(PrintPage page)
        {
            double center = 0;

            if (format.Alignment != StringAlignment.Near)
            {
                if (format.Alignment == StringAlignment.Center)
                    center = sz.Width / 2;
                else if (format.Alignment == StringAlignment.Far)
                    center = sz.Width;
            }

            foreach (PrintObject prtObj in prtObjs)
                prtObj.Offset((int)Math.Ceiling(center), 0);

            base.Print(page);

            // Restores the stored positions, so alignment never changes the layout that later
            // inserts and size updates rely on.
            foreach (PrintObject prtObj in prtObjs)
                prtObj.Offset((int)Math.Ceiling(-center), 0);
        }
        public override void Print(PrintPage page, Point ptOffset)
        {
            double center = 0;

            if (format.Alignment != StringAlignment.Near)
            {
                if (format.Alignment == StringAlignment.Center)
                    center = sz.Width / 2;
                else if (format.Alignment == StringAlignment.Far)
                    center = sz.Width;
            }

            foreach (PrintObject prtObj in prtObjs)
                prtObj.Offset((int)Math.Ceiling(center), 0);

            // Same alignment shift as the single-argument Print, applied around the offset print.
            base.Print(page, ptOffset);

            foreach (PrintObject prtObj in prtObjs)
                prtObj.Offset((int)Math.Ceiling(-center), 0);
        }
        /// <summary>
        /// Measures from the block's own position, taking the largest right edge and bottom edge
        /// over all lines.
        /// </summary>
        public void UpdateTextBlockSize()
        {
            float right = 0;
            float bottom = 0;
            float w;
            float h;

            foreach (PrintObject prtObj in prtObjs)
            {
                // Assumes every entry is an ObjectText, since TextFormat is read without a null
                // check.
                ObjectText txt = prtObj as ObjectText;

                float Tx = 0;
                if (txt.TextFormat.Alignment == StringAlignment.Center)
                    Tx = txt.Width / 2;
                else if (txt.TextFormat.Alignment == StringAlignment.Far)
                    Tx = txt.Width;

                // A far-aligned line at X = pos.X with width 80 gives Tx = 80 and w = 160, so
                // aligned lines widen the block beyond their own width.
                w = (txt.X + Tx - pos.X) + ((prtObj as ObjectText).Width);
                h = (txt.Y - pos.Y) + ((prtObj as ObjectText).Height);

                if (h > bottom)
                    bottom = h;
                if (w > right)
                    right = w;
            }

            // Rounds up, so a bottom of 36.2 gives a height of 37.
            sz = new Size((int)Math.Ceiling(right), (int)Math.Ceiling(bottom));
        }
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    fntDefault.Dispose();
                }
            }

            // The flag is set and the base Dispose is still called even on a repeated call.
            _disposed = true;
            // Call the base Dispose method
            base.Dispose(disposing);
        }
    }
}
