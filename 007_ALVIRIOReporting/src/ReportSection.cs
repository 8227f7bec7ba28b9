/*
 * A container block that positions print objects, text blocks, nested sections and scalable
 * sections relative to its own position, pos. Each Add call places the child, shifting it by pos
 * except for scalable sections, and then recomputes the size to cover every child, never smaller
 * than the size given to the constructor. Offset moves the section together with all its children,
 * so positions stay consistent after nesting. Print draws the block's own objects first, then
 * nested sections, then scalable sections, and text blocks last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using ALVIRIO.PrintPreview;

namespace ALVIRIO.Reporting
{
  [Serializable()]
  public class ReportSection : PrintObjectBlock
  {
    Font fntDefault;
    List<ReportTextBlock> txtBlocks;
    List<ReportSection> sections;
    List<ReportScalableSection> scalableSecitons;

    /// <summary>
    /// The minimum size from the constructor; the constructors without a size leave it at zero, so
    /// the size then comes only from the contents.
    /// </summary>
    float origW, origH;

    public Font DefaultFont { get { return fntDefault; } set { fntDefault = value; } }
    public List<ReportTextBlock> TextBlocks { get { return txtBlocks; } }
    public List<ReportSection> Sections { get { return sections; } }
    public ReportSection()
    {
      // This font, or the one passed to the other constructors, is disposed together with the
      // section.
      fntDefault = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point);

      txtBlocks = new List<ReportTextBlock>();
      sections = new List<ReportSection>();
      scalableSecitons = new List<ReportScalableSection>();
    }
    public ReportSection(Font defaultFont)
    {
      fntDefault = defaultFont;
      
      txtBlocks = new List<ReportTextBlock>();
      sections = new List<ReportSection>();
      scalableSecitons = new List<ReportScalableSection>();
    }
    public ReportSection(float width, float height)
    {
      fntDefault = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point);

      sz = new SizeF(width, height);
      origW = width;
      origH = height;
      txtBlocks = new List<ReportTextBlock>();
      sections = new List<ReportSection>();
      scalableSecitons = new List<ReportScalableSection>();
    }
    public ReportSection(Font defaultFont, int width, int height)
    {
      fntDefault = defaultFont;
      sz = new SizeF(width, height);
      origW = width;
      origH = height;
      txtBlocks = new List<ReportTextBlock>();
      sections = new List<ReportSection>();
      scalableSecitons = new List<ReportScalableSection>();
    }

    /// <summary>
    /// The object already carries section-local coordinates.
    /// </summary>
    public void AddPrintObject(PrintObject obj)
    {
      AddPrintObject(obj, 0f, 0f);
    }
    public void AddPrintObject(PrintObject obj, int x, int y)
    {
      AddPrintObject(obj, (float)x, (float)y);
    }
    public void AddPrintObject(PrintObject obj, float x, float y)
    {
      AddObject(obj, x, y);
      UpdateSectionSize();
    }

    public void AddTextBlock(ReportTextBlock TextBlock, int x, int y)
    {
      AddTextBlock(TextBlock, (float)x, (float)y);
    }
    /// <summary>
    /// x and y are relative to the section, so pos is added. A section at (50, 200) adding at (10,
    /// 5) moves the block by (60, 205).
    /// </summary>
    public void AddTextBlock(ReportTextBlock TextBlock, float x, float y)
    {
      TextBlock.Offset(x + pos.X, y + pos.Y);
      txtBlocks.Add(TextBlock);
      UpdateSectionSize();
    }

    public void AddSection(ReportSection Section, int x, int y)
    {
      AddSection(Section, (float)x, (float)y);
    }
    public void AddSection(ReportSection Section, float x, float y)
    {
      Section.Offset(x + pos.X, y + pos.Y);
      sections.Add(Section);
      UpdateSectionSize();
    }

    public void AddScalableSection(ReportScalableSection Section, int x, int y)
    {
      AddScalableSection(Section, (float)x, (float)y);
    }
    /// <summary>
    /// x and y are applied as given, without adding this section's position.
    /// </summary>
    public void AddScalableSection(ReportScalableSection Section, float x, float y)
    {
      Section.Offset(x, y);
      scalableSecitons.Add(Section);
      UpdateSectionSize();
    }
    
    public void Offset(int x, int y)
    {
      Offset((float)x, (float)y);
    }
    /// <summary>
    /// The shift is truncated to whole units for pos and most children, so Offset(2.7, 3.2) moves
    /// them by (2, 3). Scalable sections receive the unrounded values.
    /// </summary>
    public void Offset(float X, float Y)
    {
      pos.X += (int)X;
      pos.Y += (int)Y;
      foreach (PrintObject po in prtObjs)
        po.Offset((int)X, (int)Y);
      foreach (ReportTextBlock rtb in txtBlocks)
        rtb.Offset((int)X, (int)Y);
      foreach (ReportSection rs in sections)
        rs.Offset((int)X, (int)Y);
      foreach (ReportScalableSection rsc in scalableSecitons)
              rsc.Offset(X, Y);
    }
    /// <summary>
    /// The size is rebuilt from scratch as the furthest right and bottom edge of any child,
    /// measured from pos. A section at y = 100 holding a text block at y = 150 with height 20 gets
    /// a height of 70.
    /// </summary>
    public void UpdateSectionSize()
    {
      float maxW = 0, maxH = 0;
      SizeF md = MeasureObjBlock(prtObjs, pos);
      if (md.Width > maxW)
        maxW = (int)Math.Ceiling((double)md.Width);
      if (md.Height > maxH)
        maxH = (int)Math.Ceiling((double)md.Height);

      foreach (ReportTextBlock rtb in txtBlocks)
      {
        if (rtb.Position.X - pos.X + rtb.Width > maxW)
          maxW = rtb.Position.X - pos.X + rtb.Width;
        if (rtb.Position.Y - pos.Y + rtb.Height > maxH)
          maxH = rtb.Position.Y - pos.Y + rtb.Height;
      }

      foreach(ReportSection rs in sections )
      {
        if (rs.Position.X - pos.X + rs.Width > maxW)
          maxW = rs.Position.X - pos.X + rs.Width;
        if (rs.Position.Y - pos.Y + rs.Height > maxH)
          maxH = rs.Position.Y - pos.Y + rs.Height;
      }

      foreach (ReportScalableSection rs in scalableSecitons)
      {
        maxW = Math.Max(maxW, rs.Position.X-pos.X+rs.ScaledWidth);
        maxH = Math.Max(maxH, rs.Position.Y - pos.Y + rs.ScaledHeight);
      }

      // The size never falls below the constructor size, but it can grow past it.
      sz.Height = Math.Max(origH, maxH);
      sz.Width = Math.Max(origW, maxW);
    }

    public override void Print(PrintPage page)
    {
      Print(page, new Point(0, 0));
    }
    /// <summary>
    /// Drawing order: the block's own objects, then nested sections, then scalable sections, then
    /// text blocks last.
    /// </summary>
    public override void Print(PrintPage page, Point ptOffset)
    {
      base.Print(page, ptOffset);
      foreach (ReportSection rs in sections)
        rs.Print(page, ptOffset);
      foreach (ReportScalableSection rs in scalableSecitons)
        rs.Print(page, ptOffset);
      foreach (ReportTextBlock rtb in txtBlocks)
        rtb.Print(page, ptOffset);
    }
    private bool _disposed;
    /// <summary>
    /// The default font is released only once, and base cleanup runs on every call.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        if (disposing)
        {
          fntDefault.Dispose();
        }
      }
      this._disposed = true;
      base.Dispose(disposing);
    }

  }
}
