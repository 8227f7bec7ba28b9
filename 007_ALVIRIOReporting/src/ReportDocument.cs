/*
 * Holds a header, a footer and an ordered list of body sections, together with margins, page size,
 * page units and orientation, and lays them out as pages of an ALVIRIOPrintDocument.
 * CreatePrintDocument stacks the sections downward under the header and starts a new page whenever
 * the next section would reach the footer area. It prints the same header and footer objects on
 * every page. GetAvailableArea repeats that walk to report the space left on the last page. Both
 * rely on each section's Height being up to date, so sections should be complete before either is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

using ALVIRIO.PrintPreview;

namespace ALVIRIO.Reporting
{
  [Serializable()]
  public class ReportDocument
  {
    private ReportSection header, footer;
    private List<ReportSection> sections;

    private float topMargin, leftMargin, botMargin, rightMargin;
    private bool landscape;

    public ReportSection Header { get { return header; } set { header = value; } }
    public ReportSection Footer { get { return footer; } set { footer = value; } }
    public List<ReportSection> Sections { get { return sections; } set { sections = value; } }
    public bool Landscape { get { return landscape; } set { landscape = value; } }
    
    /// <summary>
    /// The default is 850 by 1100 hundredths of an inch, which is 8.5 by 11 inches in portrait.
    /// </summary>
    Size reportPageSize = new Size(850, 1100);
    PageUnits reportPageUnits = PageUnits.HundredthsOfInch;
    
    public ReportDocument()
    {
      header = new ReportSection();
      footer = new ReportSection();
      sections = new List<ReportSection>();

      topMargin = 0;
      leftMargin = 0;
      botMargin = 0;
      rightMargin = 0;
      landscape = false;
    }

    /// <summary>
    /// Margins use the same units as the page size, and integer margins are widened to float.
    /// </summary>
    public ReportDocument(int TopMargin, int LeftMargin, int BottomMargin, int RightMargin)
      : this()
    {
      this.topMargin = TopMargin;
      this.leftMargin = LeftMargin;
      this.botMargin = BottomMargin;
      this.rightMargin = RightMargin;
      this.landscape = false;
    }

    public ReportDocument(float TopMargin, float LeftMargin, float BottomMargin, float RightMargin)
      : this()
    {
      this.topMargin = TopMargin;
      this.leftMargin = LeftMargin;
      this.botMargin = BottomMargin;
      this.rightMargin = RightMargin;
      this.landscape = false;
    }

    public void SetHeader(ReportSection section)
    {
      header = section;
    }
    public void SetFooter(ReportSection section)
    {
      footer = section;
    }
    public void AddSection(ReportSection section)
    {
      sections.Add(section);
    }
    /// <summary>
    /// Always give the portrait width and height here; CreatePrintDocument swaps them when
    /// Landscape is set.
    /// </summary>
    public void SetPageSize(int width, int height, PageUnits pageUnits)
    {
      reportPageSize.Width = width;
      reportPageSize.Height = height;
      reportPageUnits = pageUnits;
    }
    /// <summary>
    /// Uses the same page-break test as CreatePrintDocument. With page height 1100, top margin 50,
    /// header 100, bottom margin 50 and footer 50, content runs from 150 to 1000. Sections of 400,
    /// 400 and 300 fill 950, so the third starts a new page and leaves 1000 - 450 = 550. The width
    /// returned is the full page width, with no margins taken off.
    /// </summary>
    public SizeF GetAvailableArea(SizeF pageSize)
    {
      float busyHeight = topMargin + header.Height;
      foreach (ReportSection section in sections)
      {
        if (busyHeight+section.Height > 
          pageSize.Height - botMargin - footer.Height)
        {
          //new page here!
          busyHeight = topMargin + header.Height;
        }
        busyHeight += section.Height;
      }
      float lastInc = pageSize.Height - botMargin - footer.Height - busyHeight;
      // When the last page is exactly full, the next content would go on a fresh page, so the
      // whole area between header and footer is returned.
      if (lastInc == 0)
        return new SizeF(pageSize.Width, pageSize.Height - botMargin - footer.Height - topMargin - header.Height);
      else
        return new SizeF(pageSize.Width, pageSize.Height - botMargin - footer.Height - busyHeight);
    }

    /// <summary>
    /// Offset adds to the current positions, so each run moves the header, footer and sections
    /// again from wherever the last run left them.
    /// </summary>
    public ALVIRIOPrintDocument CreatePrintDocument()
    {
      ALVIRIOPrintDocument doc = new ALVIRIOPrintDocument();

      // Landscape is set on the print settings and, separately, by swapping the PrintPage
      // dimensions.
      PageSettings orient = new PageSettings();
      orient.Landscape = landscape;
      doc.DefaultPageSettings = orient;

      PrintPage pg;
      if (landscape)
        pg = new PrintPage(reportPageSize.Height, reportPageSize.Width, reportPageUnits);
      else
        pg = new PrintPage(reportPageSize.Width, reportPageSize.Height, reportPageUnits);
      pg.MarginTop = (int)Math.Ceiling((double)topMargin);
      pg.MarginLeft = (int)Math.Ceiling((double)leftMargin);
      pg.MarginBottom = (int)Math.Ceiling((double)botMargin);
      pg.MarginRight = (int)Math.Ceiling((double)rightMargin);

      float busyHeight = topMargin;
      
      header.Offset(leftMargin, topMargin);
      // The footer is placed once, measured from the bottom of the first page, and every page has
      // the same size.
      footer.Offset(leftMargin,
        pg.Dimensions.Height - botMargin - footer.Height);

      header.Print(pg);
      busyHeight += header.Height;

      foreach (ReportSection section in sections)
      {
        // A section that does not fit moves whole to a new page; one taller than the content area
        // is still printed there without being split.
        if (busyHeight + section.Height >
          pg.Dimensions.Height - botMargin - footer.Height)
        {
          //new page here!
          footer.Print(pg);
          // The page is closed with its footer before it is added, and each new page repeats the
          // margins and the header.
          doc.AddPage(pg);
          if (landscape)
            pg = new PrintPage(reportPageSize.Height, reportPageSize.Width, reportPageUnits);
          else
            pg = new PrintPage(reportPageSize.Width, reportPageSize.Height, reportPageUnits);
          pg.MarginTop = (int)Math.Ceiling((double)topMargin);
          pg.MarginLeft = (int)Math.Ceiling((double)leftMargin);
          pg.MarginBottom = (int)Math.Ceiling((double)botMargin);
          pg.MarginRight = (int)Math.Ceiling((double)rightMargin);
          header.Print(pg);
          busyHeight = topMargin + header.Height;
        }
        section.Offset(leftMargin, busyHeight);
        
        section.Print(pg);
        
        busyHeight += section.Height;
      }
      // The last page always gets the footer and is added, even when there are no sections.
      footer.Print(pg);
      doc.AddPage(pg);

      return doc;
    }

  }
}
