/*
 * Turns measurements in double or float units into print objects (rectangles, lines, text, images,
 * circles, arcs) and measures text, all through one shared instance that Factory creates on first
 * read. The instance holds ready-made StringFormats, a default line width, an optional extra text
 * width and a 1x1 bitmap Graphics that exists only to measure strings. Sizes are rounded up to
 * whole units before the objects are built. For text, x is shifted so that it marks the left edge,
 * centre or right edge, depending on the alignment. SetTextBuffer and RemoveTextBuffer change
 * shared state, so they affect every later CreateText call from any caller until switched back.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

using ALVIRIO.PrintPreview;

namespace ALVIRIO.Reporting
{
  public class PrintingFactory : IDisposable
  {
    /// <summary>
    /// Created on the first read of Factory and then returned on every later read.
    /// </summary>
    static PrintingFactory fac;
    public static PrintingFactory Factory
    {
      get 
      {
        if (fac == null)
          fac = new PrintingFactory();
        return fac;
      }
    }

    /// <summary>
    /// The three plain formats do not wrap or clip and centre text vertically in its box. The Wrap
    /// formats set only the horizontal alignment and keep the default wrapping.
    /// </summary>
    private StringFormat sfLeft, sfCenter, sfRight, sfVert;
    private StringFormat sfLeftWrap, sfCenterWrap, sfRightWrap;
    private float defLineWid;
    /// <summary>
    /// Extra width added to each text box while useBuffer is set. RemoveTextBuffer clears only the
    /// flag, so the last width stays stored.
    /// </summary>
    int textBuffer;
    bool useBuffer;
    /// <summary>
    /// Measuring surface taken from a 1x1 bitmap, so measuring text needs no printer or screen.
    /// </summary>
    private Graphics defGraphics;

    public float DefaultLineWidth
    {
      get { return defLineWid; }
      set { defLineWid = value; }
    }
    public StringFormat FormatLeft { get { return sfLeft; } }
    public StringFormat FormatCenter { get { return sfCenter; } }
    public StringFormat FormatRight { get { return sfRight; } }
    public StringFormat FormatWrapLeft { get { return sfLeftWrap; } }
    public StringFormat FormatWrapCenter { get { return sfCenterWrap; } }
    public StringFormat FormatWrapRight { get { return sfRightWrap; } }
    public StringFormat FormatVertical { get { return sfVert; } }

    /// <summary>
    /// Protected, so outside code reaches the instance through Factory.
    /// </summary>
    protected PrintingFactory()
    {
      sfLeft = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
      sfLeft.Alignment = StringAlignment.Near;
      sfLeft.LineAlignment = StringAlignment.Center;
      sfLeft.Trimming = StringTrimming.None;
      
      sfCenter = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
      sfCenter.Alignment = StringAlignment.Center;
      sfCenter.LineAlignment = StringAlignment.Center;
      sfCenter.Trimming = StringTrimming.None;
      
      sfRight = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
      sfRight.Alignment = StringAlignment.Far;
      sfRight.LineAlignment = StringAlignment.Center;
      sfRight.Trimming = StringTrimming.None;

      sfLeftWrap = new StringFormat();
      sfLeftWrap.Alignment = StringAlignment.Near;

      sfCenterWrap = new StringFormat();
      sfCenterWrap.Alignment = StringAlignment.Center;

      sfRightWrap = new StringFormat();
      sfRightWrap.Alignment = StringAlignment.Far;

      sfVert = new StringFormat(StringFormatFlags.DirectionVertical);

      defLineWid = 1f;

      textBuffer = 0;
      useBuffer = false;
      defGraphics = Graphics.FromImage(new Bitmap(1, 1));
    }
    public void SetTextBuffer(int txtBuffer)
    {
      useBuffer = true;
      textBuffer = txtBuffer;
    }
    public void RemoveTextBuffer()
    {
      useBuffer = false;
    }
    
    public Pen SolidPen()
    { return SolidPen(1d, Color.Black); }
    public Pen SolidPen(double lineWidth)
    {
      return SolidPen(lineWidth, Color.Black);
    }
    public Pen SolidPen(Color lineColor)
    { return SolidPen(1d, lineColor); }
    /// <summary>
    /// The width is narrowed to float, which is what the Pen constructor takes.
    /// </summary>
    public Pen SolidPen(double lineWidth, Color lineColor)
    {
      return new Pen(lineColor, (float)lineWidth);
    }
    public Pen DottedPen()
    { return DottedPen(1d, Color.Black, DashStyle.Dot); }
    public Pen DottedPen(double lineWidth)
    { return DottedPen(lineWidth, Color.Black, DashStyle.Dot); }
    public Pen DottedPen(Color lineColor)
    { return DottedPen(1d, lineColor, DashStyle.Dot); }
    public Pen DottedPen(DashStyle dashStyle)
    { return DottedPen(1d, Color.Black, dashStyle); }
    public Pen DottedPen(double lineWidth, Color lineColor)
    { return DottedPen(lineWidth, lineColor, DashStyle.Dot); }
    public Pen DottedPen(double lineWidth, Color lineColor, DashStyle dashStyle)
    {
      Pen p = new Pen(lineColor, (float)lineWidth);
      p.DashStyle = dashStyle;
      return p;
    }

    public ObjectRectangle CreateRectangle(double w, double h, double lineWidth)
    { return CreateRectangle(w, h, new Pen(Color.Black, (float)lineWidth)); }

    public ObjectRectangle CreateRectangle(double w, double h, Pen linePen)
    {
      return CreateRectangle(0, 0, w, h, linePen, false, Color.White);
    }

    public ObjectRectangle CreateRectangle(double w, double h, Pen linePen, Color fillColor)
    {
      return CreateRectangle(0, 0, w, h, linePen, true, fillColor);
    }

    /// <summary>
    /// Only the size is rounded up (w 10.2 becomes 11), while x and y keep their fractions. The pen
    /// supplies only its width and colour.
    /// </summary>
    public ObjectRectangle CreateRectangle(double x, double y, double w, double h, Pen linePen, bool fill, Color fillColor)
    {
      return new ObjectRectangle((float)x, (float)y, (float)Math.Ceiling(w),
        (float)Math.Ceiling(h), linePen.Width, linePen.Color, fill, fillColor);
    }
    public ObjectLine CreateLine(double x1, double y1, double x2, double y2)
    {
      // A new pen for each line, using the current DefaultLineWidth in black.
      Pen pen = new Pen(Color.Black, defLineWid);
      return CreateLine(x1, y1, x2, y2, pen);
    }
    public ObjectLine CreateLine(double x1, double y1, double x2, double y2,
      Pen linePen)
    {
      return new ObjectLine((float)x1, (float)y1, (float)x2, (float)y2, linePen);
    }
    public ObjectText CreateText(string text, float w, float h, Font fnt)
    {
      return CreateText(text, 0, 0, w, h, fnt,
        FormatLeft, Color.Black);
    }

    public ObjectText CreateText(string text, float w, float h, Font fnt,
      StringFormat alignment)
    {
      return CreateText(text, 0, 0, w, h, fnt, alignment, Color.Black);
    }

    public ObjectText CreateText(string text, float w, float h, Font fnt,
      StringFormat alignment, Color textColor)
    {
      return CreateText(text, 0, 0, w, h, fnt, alignment, textColor);
    }

    /// <summary>
    /// Far alignment moves x left by w so that x is the right edge. Center moves it by half of w,
    /// truncated: for x 100 and w 35, x becomes 100 - 17 = 83. The buffer is added after the shift,
    /// so the extra width extends to the right.
    /// </summary>
    public ObjectText CreateText(string text, double x, double y,
      float w, float h, Font fnt, StringFormat alignment, Color textColor)
    {
      if (alignment.Alignment == StringAlignment.Far)
        x -= w;
      else if (alignment.Alignment == StringAlignment.Center)
        x -= (int)(w / 2);
      if (useBuffer)
        w += textBuffer;
      return new ObjectText(text, (int)Math.Ceiling(x), (int)Math.Ceiling(y),
        (int)Math.Ceiling((double)w), (int)Math.Ceiling((double)h),
        fnt, textColor, alignment);
    }

    public ObjectText CreateText(string text, Font fnt)
    {
      return CreateText(text, 0, 0, fnt, FormatLeft, Color.Black);
    }

    public ObjectText CreateText(string text, Font fnt,
      StringFormat alignment)
    {
      return CreateText(text, 0, 0, fnt, alignment, Color.Black);
    }

    public ObjectText CreateText(string text, Font fnt, Color textColor)
    {
      return CreateText(text, 0, 0, fnt, FormatLeft, textColor);
    }

    public ObjectText CreateText(string text, Font fnt, StringFormat alignment,
      Color textColor)
    {
      return CreateText(text, 0, 0, fnt, alignment, textColor);
    }

    /// <summary>
    /// Here the box size comes from measuring the text in hundredths of an inch, rounded up, rather
    /// than from the caller.
    /// </summary>
    public ObjectText CreateText(string text, double x, double y, Font fnt,
      StringFormat alignment, Color textColor)
    {
      SizeF sz = TextSize(text, fnt);
      sz.Width = (float)Math.Ceiling(sz.Width);
      sz.Height = (float)Math.Ceiling(sz.Height);
      

      if (alignment.Alignment == StringAlignment.Far)
        x -= (int)sz.Width;
      else if (alignment.Alignment == StringAlignment.Center)
        x -= (int)(sz.Width / 2f);
      else if (((int)alignment.FormatFlags & (int)StringFormatFlags.DirectionVertical) > 0)
      {
        float f = sz.Width;
        sz.Width = sz.Height;
        sz.Height = f;
      }
      // For Center and Far, x also moves left by the whole buffer, so the right edge stays put.
      // For a 50-wide text set Far at 200, x becomes 150; with a buffer of 6 it becomes 144 and
      // the width 56, and the edge stays at 200.
      if (useBuffer)
      {
        sz.Width += textBuffer;
        if (alignment.Alignment == StringAlignment.Center ||
          alignment.Alignment == StringAlignment.Far)
          x -= textBuffer;
      }
      return new ObjectText(text, (int)Math.Ceiling(x), (int)Math.Ceiling(y),
        (int)Math.Ceiling((double)sz.Width), (int)Math.Ceiling((double)sz.Height),
        fnt, textColor, alignment);
    }

    public ObjectImage CreateImage(Image img, double w, double h)
    {
      return CreateImage(img, 0, 0, w, h);
    }

    /// <summary>
    /// Width and height are rounded up, while x and y are truncated by the int cast: for x 3.7 the
    /// object starts at 3.
    /// </summary>
    public ObjectImage CreateImage(Image img, double x, double y, double w, double h)
    {
      w = Math.Ceiling(w);
      h = Math.Ceiling(h);
      return new ObjectImage((int)x, (int)y, (int)w, (int)h, img);
    }

    public ObjectEllipse CreateCircle(double radius)
    {
      return CreateCircle(radius, new Pen(Color.Black, 1f));
    }
    public ObjectEllipse CreateCircle(double radius, Pen linePen)
    {
      return CreateCircle(0, 0, radius, linePen, false, Color.White);
    }
    public ObjectEllipse CreateCircle(double radius, Pen linePen, Color fillColor)
    {
      return CreateCircle(0, 0, radius, linePen, true, fillColor);
    }
    /// <summary>
    /// x and y are the centre here and become the top-left of the bounding square. For x 50 and
    /// radius 10, the box starts at 40 and is 20 wide.
    /// </summary>
    public ObjectEllipse CreateCircle(double x, double y, double radius, Pen linePen, bool fill, Color fillColor)
    {
      x -= radius;
      y -= radius;
      return new ObjectEllipse((float)x, (float)y, (float)radius * 2f, (float)radius * 2f,
        linePen, fill, fillColor);
    }

    public ObjectArc CreateArc(double radius, double startAngle, double sweepAngle)
    {
      return CreateArc(radius, startAngle, sweepAngle, new Pen(Color.Black, 1f));
    }
    public ObjectArc CreateArc(double radius, double startAngle, double sweepAngle, Pen linePen)
    {
      return CreateArc(0, 0, radius, startAngle, sweepAngle, linePen);
    }
    /// <summary>
    /// The angles are taken in radians and turned into degrees (π/2 becomes 90). Unlike
    /// CreateCircle, x and y are passed on without subtracting the radius.
    /// </summary>
    public ObjectArc CreateArc(double x, double y, double radius, double startAngle, double sweepAngle, Pen linePen)
    {
      startAngle *= 180d / Math.PI;
      sweepAngle *= 180d / Math.PI;
      return new ObjectArc((float)x, (float)y, (float)radius * 2f, (float)radius * 2f,
        (float)startAngle, (float)sweepAngle, linePen);
    }
    
    public double TextHeight(string text, Font txtFnt)
    {
      return TextSize(text, txtFnt).Height;
    }
    public double TextWidth(string text, Font txtFnt)
    {
      return TextSize(text, txtFnt).Width;
    }
    public SizeF TextSize(string text, Font txtFnt)
    {
      return TextSize(text, txtFnt, PageUnits.HundredthsOfInch);
    }
    /// <summary>
    /// The text is measured on one line, because the layout width is int.MaxValue, and without
    /// clipping. The pixel size is then converted to the base unit with the bitmap's horizontal and
    /// vertical DPI and finally scaled and rounded up. At 96 DPI, 96 pixels give 1 inch, which
    /// becomes 100 in HundredthsOfInch.
    /// </summary>
    public SizeF TextSize(string text, Font txtFnt, PageUnits pageUnit)
    {
      SizeF sz = new SizeF();
      
      GraphicsUnit graphUnits = ConvertHTPPageUnits(pageUnit);
      // Measured in pixels, which every runtime honours (Mono's ignores PageUnit), then converted.
      defGraphics.PageUnit = GraphicsUnit.Pixel;
      
      StringFormatFlags flags = StringFormatFlags.NoClip;
      
      SizeF szmeasure = defGraphics.MeasureString(text, txtFnt, int.MaxValue, new StringFormat(flags));
      sz.Width = GraphicsUnitConverter.Convert(szmeasure.Width, GraphicsUnit.Pixel, graphUnits, defGraphics.DpiX);
      sz.Height = GraphicsUnitConverter.Convert(szmeasure.Height, GraphicsUnit.Pixel, graphUnits, defGraphics.DpiY);

      // The base unit from ConvertHTPPageUnits is inches, millimetres or points, so hundredths
      // need ×100 and twips (twentieths of a point) need ×20.
      if (pageUnit == PageUnits.HundredthsOfInch || pageUnit == PageUnits.HundredthsOfMillimeter)
      {
        sz.Width *= 100;
        sz.Height *= 100;
      }
      if (pageUnit == PageUnits.Twip)
      {
        sz.Width *= 20;
        sz.Height *= 20;
      }
      sz.Width = (float)Math.Ceiling(sz.Width);
      sz.Height = (float)Math.Ceiling(sz.Height);

      return sz;
    }

    /// <summary>
    /// Inch and HundredthsOfInch both measure in inches, and Millimeter and HundredthsOfMillimeter
    /// both measure in millimetres. Twip measures in points. The hundredths and twips are scaled
    /// afterwards.
    /// </summary>
    private GraphicsUnit ConvertHTPPageUnits(PageUnits alvirioPgUnits)
    {
      switch (alvirioPgUnits)
      {
        case PageUnits.Inch:
        case PageUnits.HundredthsOfInch:
          return GraphicsUnit.Inch;
        case PageUnits.Millimeter:
        case PageUnits.HundredthsOfMillimeter:
          return GraphicsUnit.Millimeter;
        case PageUnits.Point:
          return GraphicsUnit.Point;
        case PageUnits.Twip:
          return GraphicsUnit.Point;
        // Any other value measures in Display units and gets no scaling afterwards.
        default:
          return GraphicsUnit.Display;
      }
    }

    private Graphics GetDefaultPrinterGraphics()
    {
      PrinterSettings ps = new PrinterSettings();
      foreach (string s in PrinterSettings.InstalledPrinters)
      {
        ps.PrinterName = s;
        if (ps.IsDefaultPrinter)
          return ps.CreateMeasurementGraphics();
      }
      return null;
    }

    /// <summary>
    /// Lowers the size 1 point at a time until the text fits in width, which is compared against
    /// TextWidth and therefore in hundredths of an inch. The first font keeps startFont's unit, and
    /// each smaller font is built in points. From 12 pt, if the text first fits at 9 pt, the 9 pt
    /// font is returned.
    /// </summary>
    public Font FitFontToWidth(Font startFont, string text, int width)
    {
      Font newFont = new Font(startFont, startFont.Style);
      float fsize = newFont.Size;
      while (TextWidth(text, newFont) > width && fsize >= 4)
      {
        fsize--;
        newFont = new Font(startFont.FontFamily, fsize, startFont.Style, GraphicsUnit.Point);
      }
      // The loop can go down to 3, and that is clamped back to 4. The 4 pt font is returned even
      // when it is still wider than width.
      if (fsize < 4)
      {
        fsize = (float)4;
        newFont = new Font(startFont.FontFamily, fsize, startFont.Style, GraphicsUnit.Point);
      }
      return newFont;
    }

    #region IDisposable Members

    public void Dispose()
    {
      Dispose(true);
    }

    #endregion

    /// <summary>
    /// Disposes the seven StringFormats on the first explicit call only, and marks the instance so
    /// that a second call does nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        if (disposing)
        {
          this.sfLeft.Dispose();
          this.sfCenter.Dispose();
          this.sfRight.Dispose();
          this.sfVert.Dispose();
          this.sfLeftWrap.Dispose();
          this.sfCenterWrap.Dispose();
          this.sfRightWrap.Dispose();
        }
      }
      this._disposed = true;
    }

    private bool _disposed;
  }
}
