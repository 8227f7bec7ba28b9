/*
 * Fits the child print objects into a fixed width and height by scaling them uniformly at print
 * time. Print takes the objects' bounding box and picks the smaller of the two scale ratios. It
 * then widens the box so that the content is centred, adds a 5% margin, can flip the y direction,
 * and builds a matrix that maps the box onto the target size. The objects are cloned, transformed
 * and offset by the section position, printed by the base block, and the original list is put
 * back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using ALVIRIO.PrintPreview;

namespace ALVIRIO.Reporting
{
  [Serializable()]
  public class ReportScalableSection : PrintObjectBlock
  {
    /// <summary>
    /// Target size that the objects are fitted into. Offset moves pos and does not change this
    /// size.
    /// </summary>
    float origW, origH;
    bool showOutline;
    bool northIsPositive;
    public float ScaledWidth
    {
      get { return origW; }
      set { origW = value; }
    }
    public float ScaledHeight
    {
      get { return origH; }
      set { origH = value; }
    }
    /// <summary>
    /// Uses the same ratio as Print, without the 5% margin. Objects spanning 200x100 in a 100x100
    /// section give min(0.5, 1) = 0.5.
    /// </summary>
    public float Scale
    {
      get
      {
        RectangleF rect = CalculateBoundingRectangle(prtObjs);
        float fltScl = Math.Min(origW / rect.Width, origH / rect.Height);
        return fltScl;
      }
    }
    public bool NorthIsPositive
    {
      get { return northIsPositive; }
      set { northIsPositive = value; }
    }
    public ReportScalableSection(float width, float height)
    {
      sz = new SizeF(width, height);
      origW = width;
      origH = height;
      showOutline = false;
      northIsPositive = false;
    }

    public void AddPrintObject(PrintObject obj, int x, int y)
    {
      AddPrintObject(obj, (float)x, (float)y);
    }
    public void AddPrintObject(PrintObject obj, float x, float y)
    {
      AddObject(obj, x, y);
    }

    public void Offset(int x, int y)
    {
      Offset((float)x, (float)y);
    }
    public void Offset(float X, float Y)
    {
      pos.X += X;
      pos.Y += Y;
    }

    /// <summary>
    /// This transforms copies of the objects, so a later print starts again from the objects as
    /// they were added.
    /// </summary>
    public override void Print(PrintPage page)
    {
      Print(page, new Point(0, 0));
    }
    public override void Print(PrintPage page, Point ptOffset)
    {
      RectangleF boundRect = CalculateBoundingRectangle(prtObjs);
      float diffW = 0, diffH = 0;
      float fltScl = Math.Min(origW / boundRect.Width, origH / boundRect.Height);

      // Widens the box to the target's proportions and centres it. For that 200x100 box, the new
      // height is 100 / 0.5 = 200, so the top moves up by 50.
      diffW = (origW / fltScl - boundRect.Width) / 2;
      diffH = (origH / fltScl - boundRect.Height) / 2;
      boundRect = new RectangleF(boundRect.Left - diffW, boundRect.Top - diffH,
        origW / fltScl, origH / fltScl);
      // Adds a 5% margin around the box: a width of 200 becomes 210, and the left edge moves left
      // by 5.
      diffW = (boundRect.Width * 1.05f - boundRect.Width) / 2;
      diffH = (boundRect.Height * 1.05f - boundRect.Height) / 2;
      boundRect = new RectangleF(boundRect.Left - diffW, boundRect.Top - diffH,
        boundRect.Width * 1.05f, boundRect.Height * 1.05f);

      // A negative height puts the box's bottom at the top, so larger y values print higher up.
      if (northIsPositive)
        boundRect = new RectangleF(boundRect.Left, boundRect.Bottom, boundRect.Width, -boundRect.Height);

      // Maps the box's top-left, top-right and bottom-left corners to (0,0), (origW,0) and
      // (0,origH).
      Matrix matr = new Matrix(boundRect, new PointF[] { new PointF(0, 0),
        new PointF(origW, 0), new PointF(0, origH) });

      // Only the clones are scaled and offset, and the original list is restored after base.Print,
      // so each print starts again from the untransformed objects.
      List<PrintObject> added = prtObjs;
      prtObjs = added.ConvertAll(o => o.Clone());
      foreach (PrintObject prtObj in prtObjs)
      {
        ScaleObject(prtObj, matr);
        prtObj.Offset((int)Math.Ceiling((double)pos.X), (int)Math.Ceiling((double)pos.Y));
      }
      base.Print(page, ptOffset);
      prtObjs = added;
    }
  }
}
