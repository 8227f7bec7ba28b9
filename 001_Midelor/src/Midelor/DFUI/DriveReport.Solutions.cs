/*
 * Builds the printable drive report as a series of report sections, one per pass of the page loop
 * in GenerateDocument. Before the loop, GenerateDocument finds the lowest positive OEM price among
 * synchronous and non-synchronous solutions. Each pass stacks contacts and input, then either the
 * energy-savings part, a single selected drive with its tension, or the next slice of the
 * solutions table, and then the notes. sectionSolutions reports through its out Count how many
 * rows it placed, and the caller advances its start index by that amount. It also leaves its
 * height in the shared solutionsHeight field, which the caller reads right after the call. Footers
 * are drawn onto the finished pages, and the small helpers at the end turn raw numbers into
 * display strings in the user's units.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ALVIRIO.PrintPreview;
using ALVIRIO.Reporting;
using Midelor.Shared;
using Midelor.WWDFService;
using Midelor.Shared.Units;
using Midelor.DF;
using Midelor.DF.Notes;

namespace Midelor.DFUI
{
  internal partial class DriveReport : ReportBase
  {
    /// <summary>
    /// Lays out the slice of the solutions table that starts at index Start of aiSolutionNumbers,
    /// with as many rows as fit in availableSpace. Each row has driver, driven, belt,
    /// centre-distance, tensioning, extra and notes columns. minPriceV and minPriceS are the
    /// reference prices for the relative-cost column. Count returns the number of rows placed, and
    /// the total height is stored in solutionsHeight.
    /// </summary>
    private ReportSection sectionSolutions(int Start, int availableSpace,
      double minPriceV, double minPriceS, out int Count)
    {
      ReportSection Results;

      // The table starts 30 units and the title's row in from the page edge and ends at the frame's
      // right edge; its columns, drawn for 775 units, are scaled to that width.
      int TableWidth = pageMargins.Left + usablePageSize.Width - (int)(paperScaleFactor * 30.0) - stdRowHeight - 5;
      // All column widths are designed on a 775-unit table and multiplied by this ratio. For
      // example, a TableWidth of 1550 gives a scale of 2.0, so the driver group becomes 200 wide.
      float tableScale = TableWidth / 775f;
      // These are the seven group widths, and they add up to 775. Only the first five get a
      // heading. Widths 5 and 6 are used only to place the header line and the group dividers.
      int[] ColWidth = {
        (int)(tableScale * 100.0), // driver
        (int)(tableScale * 140.0), // driven
        (int)(tableScale * 160.0), // belt
        (int)(tableScale * 120.0), // CD
        (int)(tableScale * 100.0), // tensioning
        (int)(tableScale * 100.0),
        (int)(tableScale * 55.0)
      };

      int x = 0; //Running x coordinate of where we are
      int y = 0; //Running y coordinate of where we are

      //Starting coords for proposal grid
      int vy0 = 0;
      // vy1 is the top of the group-heading row, vy2 the top of the three-line column-heading
      // band, and vyLast the bottom of the whole table once the rows are added.
      int vy1 = 0;
      int vy2 = 0;
      int vyLast = 0;

      // Top of section
      x += (int)(paperScaleFactor * 30.0);
      // With a 5-unit top gap and a stdRowHeight of 20, vy0 is 5 and vy1 is 30. vy2 is then 30
      // plus headRowHeight.
      y += 5;
      vy0 = y;
      y += (stdRowHeight + 5);
      vy1 = y;
      y += headRowHeight;
      vy2 = y;

      // Column headings Line 2
      int heightHead2 = 3 * (int)document.MeasureString("ABCDE", fntSmallContent).Height; //3 lines
      vyLast = vy2 + heightHead2;

      // Main section header (adjust Y here to account for header height)
      availableSpace -= 10;

      // The number of rows that fit below the headings is rounded down, but never drops below one,
      // so each pass of the caller's loop places a row while solutions remain. For example, an
      // availableSpace of 800 after the 10-unit cut, a vyLast of 200 and a row height of 20 give
      // 30 rows.
      Count = Math.Max(1, (int)Math.Floor((availableSpace - vyLast) / (double)stdRowHeight));
      // Caps the count at the solutions not yet printed. For example, with 45 solutions and Start
      // at 30, min(30, 15) gives 15. With no solutions at all, the count becomes 0.
      Count = Math.Min(Count, aiSolutionNumbers.Length - Start);
      // s1 is the exclusive end index, which is also the 1-based number of the last row shown.
      // iStart is the 1-based number of the first row.
      int s1 = Start + Count;
      int iStart = Start + 1;
      Results = new ReportSection();
      // The table frame is stretched down by the row count so the rectangle and the vertical lines
      // reach the last row.
      vyLast = vyLast + (Count * stdRowHeight);
      string strSolnsHdr = SharedResources.SectionTitle_Solutions;

      // The row range is added only when the table is split. For example, rows 31 to 45 of 45 give
      // the title "Solutions: 31 - 45", while a single complete slice keeps the plain title.
      if (Start > 0 || s1 < aiSolutionNumbers.Length)
        strSolnsHdr = SharedResources.SectionTitle_Solutions + ": " + iStart.ToString() + " - " + s1.ToString();

      // The title's height is measured with the vertical format in a box 100 units wide. It is
      // used at the end as a minimum height for the section.
      int hdrHeight = (int)(document.MeasureString(strSolnsHdr, fntHead2, 100, sfVert).Height);
      // A 3-unit rule runs across the whole usable width at the top of the section. It is offset
      // by the left margin, while the table itself is drawn at absolute coordinates.
      Results.AddPrintObject(new ObjectLine(0, 0, (float)usablePageSize.Width, 0, 3.0f, TextColor), pageMargins.Left, vy0);
      // The title is drawn with the vertical format in a narrow strip at the left. That is why x
      // then moves past stdRowHeight + 5 before the table begins.
      Results.AddPrintObject(new ObjectText(strSolnsHdr, 0, 5, 20, 200, fntHead2, TextColor, sfVert), x, vy0);
      x += stdRowHeight + 5;

      /////////////////////////////////////
      // top row
      /////////////////////////////////////

      int left = x;
      // The summary line is placed just below the rule and uses the width to the right of the
      // title strip. After it, vy0 equals vy1, so the group headings below sit on the heading row.
      vy0 += 5;
      Results.AddPrintObject(ObjectTextNoClip(getSummaryText(),
                0, 0, usablePageSize.Width - x, stdRowHeight, fntContent,
                TextColor, sfLeft), x, vy0);
      vy0 += stdRowHeight;

      /////////////////////////////////////
      // header row
      /////////////////////////////////////

      Results.AddPrintObject(new ObjectLine(x, vy1, x + TableWidth - ColWidth[5] - ColWidth[6], vy1, 1, TextColor), 0, 0);
      // The left edge of the heading row. The top line before it stops short of the last two
      // groups, which have no heading, so no box is drawn above them.
      Results.AddPrintObject(new ObjectLine(x, vy1, x, vy2, 1, TextColor), 0, 0);
      // This single rectangle frames the column-heading band and every data row from vy2 down to
      // vyLast.
      Results.AddPrintObject(new ObjectRectangle(x, vy2, TableWidth, vyLast - vy2, 1, TextColor, false, Color.Transparent), 0, 0);

      // Dividers after each of the first five groups run from the heading row to the bottom of the
      // table.
      for (int i = 0; i < 5; i++) //first five columns
      {
        x += ColWidth[i];
        Results.AddPrintObject(new ObjectLine(x, vy1, x, vyLast, 1, TextColor), 0, 0);
      }

      // The divider after the sixth group starts at vy2 instead, because that group has no heading
      // cell above it.
      x += ColWidth[5];
      Results.AddPrintObject(new ObjectLine(x, vy2, x, vyLast, 1, TextColor), 0, 0);

      /////////////////////////////////////
      // second header row
      /////////////////////////////////////

      x = left;

      //first five columns
      Results.AddPrintObject(new ObjectText(SharedResources.DriveR,
        0, 0, ColWidth[0], headRowHeight, fntHead2, TextColor,
        sfCenter), x, vy0);

      // Each heading is centred in its group's width. x is advanced by that group's width before
      // the next heading is placed.
      x += ColWidth[0];
      Results.AddPrintObject(new ObjectText(SharedResources.DriveN,
        0, 0, ColWidth[1], headRowHeight, fntHead2, TextColor,
        sfCenter), x, vy0);

      x += ColWidth[1];
      Results.AddPrintObject(new ObjectText(SharedResources.Belt,
        0, 0, ColWidth[2], headRowHeight, fntHead2, TextColor,
        sfCenter), x, vy0);

      x += ColWidth[2];
      Results.AddPrintObject(new ObjectText(SharedResources.CenterDist,
        0, 0, ColWidth[3], headRowHeight, fntHead2, TextColor,
        sfCenter), x, vy0);

      x += ColWidth[3];
      Results.AddPrintObject(new ObjectText(SharedResources.Tensioning,
        0, 0, ColWidth[4], headRowHeight, fntHead2, TextColor,
        sfCenter), x, vy0);

      /////////////////////////////////////
      // third header row
      /////////////////////////////////////
      //resize columns

      if (dpProblem.UseMechatronics)
        ColWidth = new int[] { 30, 30, 40, 30, 30, 40, 40, 45, 115, 40, 40, 40, 33, 33, 34, 40, 30, 30, 55 };
      else
        ColWidth = new int[] { 30, 30, 40, 30, 30, 40, 40, 45, 115, 40, 40, 40, 33, 33, 34, 33, 33, 34, 55 };
      // Both sets of detail widths also add up to 775 and split cleanly into the groups: 3 for the
      // driver, 4 for the driven side including RPM, 2 for the belt, 3 for centre distances, 3 for
      // tensioning, 3 extra, and 1 for notes. Scaling them by the same ratio makes their edges
      // line up with the group dividers.
      for (int i = 0; i < ColWidth.Length; i++)
        ColWidth[i] = (int)(ColWidth[i] * tableScale);

      x = left;
      // Column headings fill the three-line band from vy2 and are bottom-aligned, so short labels
      // rest on the first data row.
      y = vy2;

      //first five columns
      Results.AddPrintObject(new ObjectText(SharedResources.TthPerGrv,
        0, 0, ColWidth[0], heightHead2,
        fntSmallContent, TextColor, sfCenterBottom),
        x, y);

      x += ColWidth[0];
      Results.AddPrintObject(new ObjectText(SharedResources.Dia + " (" + SharedResources.GetEnumString(Units.PitchDiameterUnits) + ")",
        0, 0, ColWidth[1], heightHead2,
        fntSmallContent, TextColor, sfCenterBottom),
        x, y);

      x += ColWidth[1];
      Results.AddPrintObject(new ObjectText(SharedResources.Bush,
        0, 0, ColWidth[2], heightHead2,
        fntSmallContent, TextColor, sfCenterBottom),
        x, y);

      x += ColWidth[2];
      Results.AddPrintObject(new ObjectText(SharedResources.TthPerGrv,
        0, 0, ColWidth[3], heightHead2,
        fntSmallContent, TextColor, sfCenterBottom),
        x, y);

      x += ColWidth[3];
      Results.AddPrintObject(new ObjectText(SharedResources.Dia + " (" + SharedResources.GetEnumString(Units.PitchDiameterUnits) + ")",
        0, 0, ColWidth[4], heightHead2,
        fntSmallContent, TextColor, sfCenterBottom),
        x, y);

      x += ColWidth[4];
      Results.AddPrintObject(new ObjectText(SharedResources.Bush,
        0, 0, ColWidth[5], heightHead2,
        fntSmallContent, TextColor, sfCenterBottom),
        x, y);

      x += ColWidth[5];
      Results.AddPrintObject(new ObjectText(SharedResources.RPM,
        0, 0, ColWidth[6], heightHead2,
        fntSmallContent, TextColor, sfCenterBottom),
        x, y);

      x += ColWidth[6];
      Results.AddPrintObject(new ObjectText(SharedResources.ProdLine,
        0, 0, ColWidth[7], heightHead2,
        fntSmallContent, TextColor, sfCenterBottom),
        x, y);

      x += ColWidth[7];
      Results.AddPrintObject(new ObjectText(SharedResources.PartNumber,
        0, 0, ColWidth[8], heightHead2,
        fntSmallContent, TextColor, sfCenterBottom),
        x, y);

      x += ColWidth[8];
      Results.AddPrintObject(new ObjectText(SharedResources.Ideal + " (" + SharedResources.GetEnumString(Units.CDUnits) + ")",
        0, 0, ColWidth[9], heightHead2,
        fntSmallContent, TextColor, sfCenterBottom),
        x, y);

      x += ColWidth[9];
      Results.AddPrintObject(new ObjectText(SharedResources.Inst + " (" + SharedResources.GetEnumString(Units.CDUnits) + ")",
        0, 0, ColWidth[10], heightHead2,
        fntSmallContent, TextColor, sfCenterBottom),
        x, y);

      x += ColWidth[10];
      Results.AddPrintObject(new ObjectText(SharedResources.Takeup + " (" + SharedResources.GetEnumString(Units.CDUnits) + ")",
        0, 0, ColWidth[11], heightHead2,
        fntSmallContent, TextColor, sfCenterBottom),
        x, y);

      x += ColWidth[11];
      Results.AddPrintObject(new ObjectText(SharedResources.BeltDefl + " (" + SharedResources.GetEnumString(Units.DeflectionDistanceUnits) + ")",
        0, 0, ColWidth[12], heightHead2,
        fntSmallContent, TextColor, sfCenterBottom),
        x, y);

      x += ColWidth[12];
      Results.AddPrintObject(new ObjectText(SharedResources.New + " (" + SharedResources.GetEnumString(Units.DeflectionForceUnits) + ")",
        0, 0, ColWidth[13], heightHead2,
        fntSmallContent, TextColor, sfCenterBottom),
        x, y);

      x += ColWidth[13];
      Results.AddPrintObject(new ObjectText(SharedResources.Used + " (" + SharedResources.GetEnumString(Units.DeflectionForceUnits) + ")",
        0, 0, ColWidth[14], heightHead2,
        fntSmallContent, TextColor, sfCenterBottom),
        x, y);

      x += ColWidth[14];

      // In mechatronics mode, the three extra columns show stiffness, ratio and frequency instead
      // of belt pull, over-design ratio and relative cost. The data rows below make the same
      // switch.
      if (dpProblem.UseMechatronics)
      {
        Results.AddPrintObject(new ObjectText(SharedResources.DriveInput_MechStiff1 + " " + SharedResources.DriveInput_MechStiff,
          0, 0, ColWidth[15], heightHead2,
          fntSmallContent, TextColor, sfCenterBottom),
          x, y);

        x += ColWidth[15];
        Results.AddPrintObject(new ObjectText(SharedResources.DriveInput_MechRatio1 + " " + SharedResources.DriveInput_MechRatio,
          0, 0, ColWidth[16], heightHead2,
          fntSmallContent, TextColor, sfCenterBottom),
          x, y);

        x += ColWidth[16];
        Results.AddPrintObject(new ObjectText(SharedResources.DriveInput_MechFreq1 + " " + SharedResources.DriveInput_MechFreq + " (Hz)",
          0, 0, ColWidth[17], heightHead2,
          fntSmallContent, TextColor, sfCenterBottom),
          x, y);

      }
      else
      {
        Results.AddPrintObject(new ObjectText(SharedResources.BeltPull + " (" + SharedResources.GetEnumString(Units.BeltPullUnits) + ")",
          0, 0, ColWidth[15], heightHead2,
          fntSmallContent, TextColor, sfCenterBottom),
          x, y);

        x += ColWidth[15];
        Results.AddPrintObject(new ObjectText(SharedResources.OverDesRatio,
          0, 0, ColWidth[16], heightHead2,
          fntSmallContent, TextColor, sfCenterBottom),
          x, y);

        x += ColWidth[16];
        Results.AddPrintObject(new ObjectText(SharedResources.RelCost,
          0, 0, ColWidth[17], heightHead2,
          fntSmallContent, TextColor, sfCenterBottom),
          x, y);
      }

      x += ColWidth[17];
      Results.AddPrintObject(new ObjectText(SharedResources.Notes,
        0, 0, ColWidth[18], heightHead2,
        fntSmallContent, TextColor, sfCenterBottom), x, y);

      // The data rows start directly under the heading band.
      y = vy2 + heightHead2;

      // Each pass draws one solution's row, moving x across the 19 columns from the left edge and
      // then moving y down by a row.
      for (int i = Start; i < Start + Count; i++)
      {
        x = left;

        // A full-weight line is drawn above every fifth row of the slice, counted from Start. The
        // others get a thin grey line, so the rows read in blocks of five.
        if ((i - Start) % 5 == 0)
          Results.AddPrintObject(new ObjectLine(x, y, x + TableWidth, y, 1, TextColor), 0, 0);
        else
          Results.AddPrintObject(new ObjectLine(x, y, x + TableWidth, y, 0, Color.Gray), 0, 0);

        // The belt cross-section is used only to convert non-synchronous datum diameters.
        // convertDatumDia checks it for null.
        DSProblemSolution.DriveSolutionsRow SolutionRow = FindSolutionBySolutionNumber(aiSolutionNumbers[i]);
        CrossSect Belt = Program.BeltData.FindCrossSect(SolutionRow.sProductLine,
          SolutionRow.sCrossSection);
        /////////////////////////////////////
        // driver
        /////////////////////////////////////

        Font tFont = (IsBoldPart(SolutionRow.CatalogHeaderRowBySelectedDRPulley)) ? fntSmallBoldContent : fntSmallContent;
        // A pulley whose catalog header row passes IsBoldPart is shown in bold dark blue in both
        // its size and diameter cells. Its bush cell stays in the plain style.
        Color bgColor = (IsBoldPart(SolutionRow.CatalogHeaderRowBySelectedDRPulley)) ? Color.DarkBlue : TextColor;

        // Groove or tooth counts are shown only for synchronous drives, truncated to an integer.
        // Other drives leave the cell empty.
        Results.AddPrintObject(new ObjectText((SolutionRow.bIsSynch ? ((int)SolutionRow.dDRsize).ToString() : ""),
          0, 0, ColWidth[0], stdRowHeight, tFont, bgColor, sfCenterMiddle), x, y);

        x += ColWidth[0];

        // Synchronous drives show the pitch diameter. Other drives convert the stored datum
        // diameter into the diameter type the cross-section prefers.
        Results.AddPrintObject(new ObjectText((SolutionRow.bIsSynch ?
          convertLength(Units.PitchDiameterUnits, SolutionRow.dDRpdia, false, true, true) :
           convertDatumDia(SolutionRow.dDRddia, Belt, false)),
          0, 0, ColWidth[1], stdRowHeight, tFont, bgColor, sfCenterMiddle), x, y);

        x += ColWidth[1];

        string DriverBushPN = ReportBase.DRBushPartNumber(dpProblem, SolutionRow, true);
        Results.AddPrintObject(new ObjectText(DriverBushPN,
          0, 0, ColWidth[2], stdRowHeight, fntSmallContent, TextColor, sfCenterMiddle), x, y);

        x += ColWidth[2];

        /////////////////////////////////////
        // driven
        /////////////////////////////////////

        tFont = (IsBoldPart(SolutionRow.CatalogHeaderRowBySelectedDNPulley)) ? fntSmallBoldContent : fntSmallContent;
        bgColor = (IsBoldPart(SolutionRow.CatalogHeaderRowBySelectedDNPulley)) ? Color.DarkBlue : TextColor;

        Results.AddPrintObject(new ObjectText((SolutionRow.bIsSynch ? ((int)SolutionRow.dDNsize).ToString() : ""),
          0, 0, ColWidth[3], stdRowHeight, tFont, bgColor, sfCenterMiddle), x, y);

        x += ColWidth[3];

        Results.AddPrintObject(new ObjectText((SolutionRow.bIsSynch ?
          convertLength(Units.PitchDiameterUnits, SolutionRow.dDNpdia, false, true, true) :
          convertDatumDia(SolutionRow.dDNddia, Belt, false)),
          0, 0, ColWidth[4], stdRowHeight, tFont, bgColor, sfCenterMiddle), x, y);

        x += ColWidth[4];

        string DrivenBushPN = ReportBase.DNBushPartNumber(dpProblem, SolutionRow, true);
        Results.AddPrintObject(new ObjectText(DrivenBushPN,
          0, 0, ColWidth[5], stdRowHeight, fntSmallContent, TextColor, sfCenterMiddle), x, y);

        x += ColWidth[5];
        // Driven RPM is shown with one decimal place.
        Results.AddPrintObject(new ObjectText(strFromDbl(SolutionRow.dDNRPM, 1),
          0, 0, ColWidth[6], stdRowHeight, fntSmallContent, TextColor, sfCenterMiddle), x, y);

        x += ColWidth[6];
        Results.AddPrintObject(new ObjectText(SolutionRow.sNickName,
          0, 0, ColWidth[7], stdRowHeight, fntSmallContent, TextColor, sfCenterMiddle), x, y);

        x += ColWidth[7];
        /////////////////////////////////////
        // belt
        /////////////////////////////////////

        string beltPN = ShortBeltPartNo(SolutionRow);
        tFont = (IsBoldPart(SolutionRow.CatalogHeaderRowBySelectedBeltOne)) ? fntSmallBoldContent : fntSmallContent;
        bgColor = (IsBoldPart(SolutionRow.CatalogHeaderRowBySelectedBeltOne)) ? Color.DarkBlue : TextColor;

        // A belt part number that is as wide as its column or wider is redrawn in the tiny font,
        // keeping the bold style when it applies, so it stays inside the cell.
        if ((int)document.MeasureString(beltPN, tFont).Width < ColWidth[8])
          Results.AddPrintObject(new ObjectText(beltPN, 0, 0, ColWidth[8], stdRowHeight, tFont, bgColor, sfCenterMiddle), x, y);
        else
        {
          tFont = (IsBoldPart(SolutionRow.CatalogHeaderRowBySelectedBeltOne)) ? fntTinyContentBold : fntTinyContent;
          Results.AddPrintObject(new ObjectText(beltPN, 0, 0, ColWidth[8], stdRowHeight, tFont, bgColor, sfCenterMiddle), x, y);
        }

        x += ColWidth[8];
        Results.AddPrintObject(new ObjectText(convertLength(Units.CDUnits, SolutionRow.dActualCenterDistance, false, true, true),
          0, 0, ColWidth[9], stdRowHeight, fntSmallContent, TextColor, sfCenterMiddle), x, y);

        x += ColWidth[9];
        Results.AddPrintObject(new ObjectText(
          convertLength(Units.CDUnits, SolutionRow.dInstallCenterDistance, false, true, true),
          0, 0, ColWidth[10], stdRowHeight, fntSmallContent, TextColor, sfCenterMiddle), x, y);

        x += ColWidth[10];
        Results.AddPrintObject(new ObjectText(convertLength(Units.CDUnits, SolutionRow.dTakeUpCenterDistance, false, true, true),
          0, 0, ColWidth[11], stdRowHeight, fntSmallContent, TextColor, sfCenterMiddle), x, y);

        x += ColWidth[11];
        Results.AddPrintObject(new ObjectText(convertLength(Units.DeflectionDistanceUnits, SolutionRow.dDeflectionDistance, false, true, true),
          0, 0, ColWidth[12], stdRowHeight, fntSmallContent, TextColor, sfCenterMiddle), x, y);

        x += ColWidth[12];
        // The cell shows the midpoint of the minimum and maximum installation deflection forces.
        // For example, 10 and 14 display as 12 in the chosen force units.
        Results.AddPrintObject(new ObjectText(convertForce(Units.DeflectionForceUnits, (SolutionRow.dNewMaxInstDeflForce + SolutionRow.dNewMinInstDeflForce) * 0.5, false, true, true),
          0, 0, ColWidth[13], stdRowHeight, fntSmallContent, TextColor, sfCenterMiddle), x, y);

        x += ColWidth[13];
        Results.AddPrintObject(new ObjectText(convertForce(Units.DeflectionForceUnits, (SolutionRow.dUsedMaxInstDeflForce + SolutionRow.dUsedMinInstDeflForce) * 0.5, false, true, true),
          0, 0, ColWidth[14], stdRowHeight, fntSmallContent, TextColor, sfCenterMiddle), x, y);

        x += ColWidth[14];

        if (dpProblem.UseMechatronics)
        {
          // The stored corrected stiffness is wrapped so it can be printed in the user's torsional
          // stiffness units with no decimals.
          TorsionalStiffness torsionalStiffness = new TorsionalStiffness(SolutionRow.dCorrectedTorsionalStiffness);
          Results.AddPrintObject(new ObjectText(torsionalStiffness.ToString(Units.TorsionalStiffnessUnits, 0),
            0, 0, ColWidth[15], stdRowHeight, fntSmallContent, TextColor, sfCenterMiddle), x, y);
          x += ColWidth[15];

          Results.AddPrintObject(new ObjectText(strFromDbl(SolutionRow.dVelLoopToFreq, 2),
            0, 0, ColWidth[16], stdRowHeight, fntSmallContent, TextColor, sfCenterMiddle), x, y);
          x += ColWidth[16];

          Results.AddPrintObject(new ObjectText(strFromDbl(SolutionRow.dResonantFrequency, 2),
            0, 0, ColWidth[17], stdRowHeight, fntSmallContent, TextColor, sfCenterMiddle), x, y);
        }
        else
        {
          Results.AddPrintObject(new ObjectText(convertForce(Units.BeltPullUnits, SolutionRow.dBeltPull, false, true, true),
            0, 0, ColWidth[15], stdRowHeight, fntSmallContent, TextColor, sfCenterMiddle), x, y);

          x += ColWidth[15];
          Results.AddPrintObject(new ObjectText(strFromDbl(SolutionRow.dOverDesignRatio, 2),
            0, 0, ColWidth[16], stdRowHeight, fntSmallContent, TextColor, sfCenterMiddle), x, y);

          x += ColWidth[16];
          // Cost is compared with the cheapest solution of the same family, synchronous or not.
          // For example, a price of 150 against a minimum of 100 prints 1.5.
          double refPrice = (SolutionRow.bIsSynch ? minPriceS : minPriceV);
          // When the family has no positive reference price, relCost is 0, and the cell below gets
          // a blank because 0 is not above 0.1.
          double relCost = refPrice > 0 ? SolutionRow.dTotalOEMPrice / refPrice : 0;

          Results.AddPrintObject(new ObjectText(
                    (relCost > 0.1) ? strFromDbl(relCost, 1, false, true) : " ",
                    0, 0, ColWidth[17], stdRowHeight, fntSmallContent,
                    TextColor, sfCenterMiddle), x, y);
        }

        x += ColWidth[17];

        /////////////////////////////////////
        // notes
        /////////////////////////////////////
        List<int> seqList = this.notes.GetNoteSequenceNumbers((DriveCriticalFlag)SolutionRow.uiCriticalFlags, 0, 0,
          DrCriticalFlag.None, DrNonCriticalFlag.None, DnCriticalFlag.None, DnNonCriticalFlag.None);

        // The first list holds only the numbers from the critical drive flags. This second list
        // holds the non-critical flags and the notes for the drive, driver and driven sides.
        List<int> problemsList = this.notes.GetNoteSequenceNumbers(0, (DriveNonCriticalFlag)SolutionRow.uiDriveProblemFlags, (DriveNoteFlag)SolutionRow.uiDriveNotes,
          (DrCriticalFlag)SolutionRow.uiDRProblemFlags, (DrNonCriticalFlag)SolutionRow.uiDRNotes,
          (DnCriticalFlag)SolutionRow.uiDNProblemFlags, (DnNonCriticalFlag)SolutionRow.uiDNNotes);

        //Remove the critical ones from this list
        for (int it = seqList.Count - 1; it >= 0; it--)
        {
          // Walking backwards keeps the indexes valid while removing items. Any number in both
          // lists is kept only in the problems list, so no number is printed twice.
          if (problemsList.Contains(seqList[it]))
          {
            seqList.RemoveAt(it);
          }
        }

        //Let's see if we have notes
        if (seqList.Count + problemsList.Count > 10)
        {
          // When there are more than ten numbers, a fixed message replaces them all in a bold tiny
          // font.
          Results.AddPrintObject(new ObjectText("Too Many Notes",
            0, 0, ColWidth[18], stdRowHeight, fntTinyContentBold, TextColor, sfCenterMiddle), x, y);
        }
        else
        {
          // The whole cell is bold if any critical-only numbers remain after the removal.
          tFont = seqList.Count > 0 ? fntTinyContentBold : fntTinyContent;
          string delimiter = ", ";

          // With more than four numbers, the space after each comma is dropped so five numbers fit
          // on a half-row line.
          if (seqList.Count + problemsList.Count > 4)
          {
            delimiter = ",";
          }

          string NoteText = "";

          int iLines = 0;

          foreach (int note in seqList)
          {
            // Sequence numbers are zero-based, so 1 is added for display. Critical-only numbers
            // come first, and iLines counts every number added.
            Util.AddStringToList(ref NoteText, (note + 1).ToString(), delimiter);
            iLines++;
          }

          foreach (int note in problemsList)
          {
            Util.AddStringToList(ref NoteText, ((note + 1).ToString()), delimiter);
            iLines++;

            // When the running count reaches five inside this loop, the five collected numbers are
            // drawn in the upper half of the row and the text is cleared. For example, with 2
            // critical and 5 other numbers, the first five go on top and the last two go below.
            if (iLines == 5)
            {
              Results.AddPrintObject(new ObjectText(NoteText,
                0, 0,
                ColWidth[18],
                stdRowHeight / 2,
                tFont,
                TextColor,
                sfLeft),
                x,
                y);
              NoteText = "";
            }
          }

          // If fewer than five numbers were added, they all go in the upper half-row. Otherwise,
          // whatever is left after the first five goes in the lower half.
          if (iLines < 5 && NoteText.Length > 0)
          {
            Results.AddPrintObject(new ObjectText(NoteText,
              0, 0,
              ColWidth[18],
              stdRowHeight / 2,
              tFont,
              TextColor,
              sfLeft),
              x,
              y);
          }
          else if (NoteText.Length > 0)
          {
            Results.AddPrintObject(new ObjectText(NoteText,
              0, 0,
              ColWidth[18],
              stdRowHeight / 2,
              tFont,
              TextColor,
              sfLeft),
              x,
              y + stdRowHeight / 2);
          }
        }

        // Advancing y by a full row after each solution leaves y at the table's bottom edge when
        // the loop ends.
        y += stdRowHeight;
      }

      // The section's height is the table bottom plus a 10-unit gap, but never less than the
      // vertical title. GenerateDocument reads it right after this call.
      solutionsHeight = Math.Max(hdrHeight, y + 10);

      return Results;
    }

    /// <summary>
    /// Produces the full print document. One ReportSection is added per pass until the content is
    /// used up, and then each page gets a footer showing its number and the page total.
    /// </summary>
    public override void GenerateDocument()
    {
      bool bContinueLoop = true;
      int Count = 0;
      int locSolution = 0;
      int availableSpace = 0;
      double domMinPrice = 0;
      double synMinPrice = 0;

      // Finds the lowest positive OEM price separately for synchronous and other solutions, using
      // 0 to mean none found yet. For example, synchronous prices of 120, 90 and 0 leave
      // synMinPrice at 90.
      if (aiSolutionNumbers != null)
      {
        foreach (int i in aiSolutionNumbers)
        {
          DSProblemSolution.DriveSolutionsRow dr = FindSolutionBySolutionNumber(i);

          if (dr.dTotalOEMPrice > 0)
          {
            if (dr.bIsSynch)
              synMinPrice = synMinPrice == 0 ? dr.dTotalOEMPrice : Math.Min(dr.dTotalOEMPrice, synMinPrice);
            else
              domMinPrice = domMinPrice == 0 ? dr.dTotalOEMPrice : Math.Min(dr.dTotalOEMPrice, domMinPrice);
          }
        }
      }

      // A fresh print document is set first, because the section builders measure text through
      // document. It is replaced by the generated document further down.
      document = new ALVIRIOPrintDocument();
      document.DocumentName = dpProblem.DriveID;

      if (!initialized)
        Initialize();

      ReportDocument reportDoc = new ReportDocument();
      reportDoc.SetPageSize(pageSize.Width, pageSize.Height, PageUnits.HundredthsOfInch);
      reportDoc.SetHeader(sectionHeader());

      // Called before the loop, which reads footerHeight when sizing each frame.
      sectionFooterHeight();

      // The energy-savings and single-drive cases end after one pass. The solutions case repeats
      // until locSolution reaches the number of solutions. With an empty list, the first slice
      // returns 0 rows and the loop stops.
      while (bContinueLoop)
      {
        int x = 0;
        int y = 0;
        ReportSection Section = new ReportSection();
        // The outer frame fills the usable width and the usable height minus header and footer.
        Section.AddPrintObject(new ObjectRectangle(0, 0, usablePageSize.Width, usablePageSize.Height - headerHeight - footerHeight, 3, TextColor, false, Color.Transparent), pageMargins.Left, 0);

        Section.AddSection(sectionContacts(), x, y);
        y += contactsHeight;

        Section.AddSection(sectionInput(), x, y);
        y += inputHeight;

        if (isEnergySavings)
        {
          Section.AddSection(sectionDrives(), x, y);
          y += selDriveHeight;
          Section.AddSection(sectionEnergySavingsResults(), x, y);
          y += energyHeight;
          bContinueLoop = false;
        }
        /* If there is 1 solution to print - print selected drive and tension */
        else if (PrintSingle)
        {
          DSProblemSolution.DriveSolutionsRow drv = FindSolutionBySolutionNumber(SolutionNumber);

          // If the selected solution number cannot be found, only contacts, input and notes are
          // printed.
          if (Util.IsNotNull(drv))
          {
            Section.AddSection(sectionSelDrive(drv), x, y);
            y += selDriveHeight;
            Section.AddSection(sectionTension(drv), x, y);
            y += tensionHeight;
          }

          bContinueLoop = false;
        }
        else
        {
          // notesHeight is read straight after this call to reserve room for the notes below the
          // table.
          sectionNotes();
          // Room left for the table is the page height minus the space already used, the notes,
          // the footer, the bottom margin and six rows of slack.
          availableSpace = pageSize.Height - y - notesHeight
            - footerHeight - pageMargins.Bottom - (6 * stdRowHeight);
          Section.AddSection(sectionSolutions(locSolution, availableSpace, domMinPrice, synMinPrice, out Count), x, y);
          y += solutionsHeight;
          // The index moves past the rows just placed, and the loop continues only while solutions
          // remain.
          locSolution += Count;
          bContinueLoop = (locSolution < aiSolutionNumbers.Length);
        }

        // The notes section is placed under whatever preceded it in this pass, so it appears on
        // every pass.
        Section.AddSection(sectionNotes(y), x, y);
        y += notesHeight;
        reportDoc.AddSection(Section);
      }

      // Converting the report produces the paginated document, so PageCount is known only from
      // this point.
      document = reportDoc.CreatePrintDocument();

      for (int i = 0; i < document.PageCount; i++)
      {
        PrintPage pg = document.Pages[i];
        // Each footer is placed at the bottom of its page, inside the bottom margin, with the page
        // index and total page count.
        sectionFooter(i, document.PageCount, ref pg, pageMargins.Left,
          pageSize.Height - pageMargins.Bottom - footerHeight);
      }

      OnAfterGenerateDocument();
    }

    /// <summary>
    /// These overloads default to two decimals and trailing zeros. The version that takes only a
    /// precision always passes true for showing zero as unspecified.
    /// </summary>
    private string strFromDbl(double dblIn)
    {
      return strFromDbl(dblIn, 2, true, true);
    }

    private string strFromDbl(double dblIn, bool showZeroAsUnspecified)
    {
      return strFromDbl(dblIn, 2, showZeroAsUnspecified, true);
    }

    private string strFromDbl(double dblIn, int precision)
    {
      return ConverterTools.PositiveDblToString(dblIn, precision, true, true);
    }

    private string strFromDbl(double dblIn, int precision, bool showZeroAsUnspecified)
    {
      return strFromDbl(dblIn, precision, showZeroAsUnspecified, true);
    }

    private string strFromDbl(double dblIn, int precision, bool showZeroAsUnspecified, bool showTrailingZeroes)
    {
      return ConverterTools.PositiveDblToString(dblIn, precision, showZeroAsUnspecified, showTrailingZeroes);
    }

    /// <summary>
    /// The input is a datum diameter in inches. When the cross-section is known, it is converted
    /// into the cross-section's preferred diameter type and the pitch-diameter units. Otherwise,
    /// the datum value is printed in inches.
    /// </summary>
    private string convertDatumDia(double datumDiaInInches, CrossSect section, bool showUnits)
    {
      Diameter dia2 = new Diameter(new Length(datumDiaInInches, LengthUnitType.inch), DiameterType.datum);

      if (Util.IsNotNull(section))
      {
        DiameterType diaType = (section.UseDatumDiameters ? DiameterType.datum :
          (section.UsePitchAsPreferredDiameter ? DiameterType.pitch : DiameterType.outside));

        Diameter dia1 = new Diameter(new Length(dia2.ConvertTo(Units.PitchDiameterUnits, diaType, section.DiaConstants), Units.PitchDiameterUnits), diaType);

        return dia1.ToString(dia1.Dia.Units, showUnits);
      }
      return dia2.ToString(dia2.Dia.Units, showUnits);
    }

    private string convertCurrency(double dblIn)
    {
      // The current culture's number format is cloned so the belt data's currency symbol can be
      // set without changing the thread culture.
      System.Globalization.NumberFormatInfo nfi =
        (System.Globalization.NumberFormatInfo)System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone();

      nfi.CurrencySymbol = Program.BeltData.CurrencySymbol;

      return ((double)dblIn).ToString("C", nfi);
    }

    private string convertPower(double dblIn)
    {
      return convertPower(dblIn, true, false);
    }

    private string convertPower(double dblIn, bool appendUnits)
    {
      return convertPower(dblIn, appendUnits, false);
    }

    private string convertPower(double dblIn, bool appendUnits, bool showZeroAsUnspecified)
    {
      // Power is stored in horsepower. It is printed in the problem's HP units with one decimal
      // place.
      return new Load(dblIn, LoadUnitType.hp).ToString(dpProblem.HP.Units, 0.0, 1, appendUnits, showZeroAsUnspecified);
    }

    private string convertLength(double dblIn)
    {
      return convertLength(dblIn, true, true);
    }

    private string convertLength(double dblIn, bool appendUnits, bool showTrailingZeroes)
    {
      // Plain lengths default to the centre-distance units.
      return convertLength(Units.CDUnits, dblIn, appendUnits, false, showTrailingZeroes);
    }

    private string convertLength(Length copyUnitsFrom, double dblIn)
    {
      // The units are taken from the given Length, with units appended and trailing zeros hidden.
      return convertLength(copyUnitsFrom, dblIn, true, false);
    }
  }
}
