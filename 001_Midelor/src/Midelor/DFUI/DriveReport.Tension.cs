/*
 * Builds the tension block of a drive report as a ReportSection. It compares new and used belt
 * values in a four-column layout: static tension and total belt pull, deflection distance and
 * force, sonic tension meter newtons and frequencies, and the power band multiplier. A separate
 * notes area in the fourth column holds the reinstall note, the meter settings and a low-frequency
 * warning. Two running coordinates are kept: y for table rows and noterowheight for the notes. The
 * larger of the two is stored in the class field tensionHeight, which is then used to draw a
 * boundary line when the section from sectionDrivewithVP is embedded.
 */
using System;
using ALVIRIO.Reporting;
using ALVIRIO.PrintPreview;
using System.Windows.Forms;
using Midelor.Shared;
using Midelor.Shared.Units;
using Midelor.WWDFService;
using Midelor.WinControls;
using System.Net.Http;
using System.Reflection.Emit;

namespace Midelor.DFUI
{
    partial class DriveReport : ReportBase
    {
        /// <summary>
        /// Takes value in inches and formats it in displayUnits with Length.Format. Inch output
        /// allows 1 to 4 decimal digits and any other unit allows 0 to 1.
        /// </summary>
        private string FormatBoreA(double value, LengthUnitType displayUnits)
        {
            int mindigits;
            int maxdigits;
            if (displayUnits == LengthUnitType.inch)
            {
                mindigits = 1;
                maxdigits = 4;
            }
            else
            {
                mindigits = 0;
                maxdigits = 1;
            }
            return Length.Format(value, LengthUnitType.inch, displayUnits,
                                     mindigits, maxdigits, false, true);
        }

        /// <summary>
        /// Lays out every row of the tension block for one solution row and returns the finished
        /// section. As a side effect it sets tensionHeight, so any code that reads that field must
        /// run after this method.
        /// </summary>
        private ReportSection sectionTension(DSProblemSolution.DriveSolutionsRow solution)
        {
            ReportSection section = new ReportSection();
            bool bShowTensionDetails = true;

            // Only PA-level users can hide the detail rows through ShowTensionDetails; for
            // everyone else bShowTensionDetails stays true.
            if (Program.IsPALevelUser)
            {
                bShowTensionDetails = ShowTensionDetails;
            }

            // Used by all the logic below
            int y = 0;
            // sumy captures where the table rows end, so it can be compared with the notes column
            // height at the end.
            int sumy = 0;
            string sTemp = "";

            // These table params will be used to calculate all the text placements for a nice looking table
            int[] colwidths =
            {
                                (int)(paperScaleFactor * 200), 
                                (int)(paperScaleFactor * 130), 
                                (int)(paperScaleFactor * 130), 
                                (int)(paperScaleFactor * 280)
                            };

            // Holds the gap after each column except the last, so it has one entry fewer than
            // colwidths. Entry i-1 is the space between column i-1 and column i.
            int[] intercolumnspacing =
            {
                                5, 0, 20
                            };

            int[] columnoffsets = new int[colwidths.Length];
            // Example with paperScaleFactor 1 and a left margin of 0: offsets come out as 30, 235
            // (30+200+5), 365 (235+130+0) and 515 (365+130+20).
            columnoffsets[0] = (int)(paperScaleFactor * 30) + pageMargins.Left;

            // Each offset is the previous offset plus the previous column's width and gap, so both
            // arrays must be kept the same size as they are now.
            for (int i = 1; i < colwidths.Length; ++i)
            {
                columnoffsets[i] = columnoffsets[i - 1] + colwidths[i - 1] + intercolumnspacing[i - 1];
            }

            string header = SharedResources.SectionTitle_Tension;
            int rowheight = 15;
            // The rule and the title are placed at fixed coordinates (y of 0 and 2), not relative
            // to the running y.
            section.AddPrintObject(new ObjectLine(0, y, usablePageSize.Width, y, 1, TextColor), pageMargins.Left, y);
            section.AddPrintObject(new ObjectText(header,
                                        10, 2, usablePageSize.Width, 20, fntHead2, TextColor,
                                        sfLeft),
                                        pageMargins.Left, 2);

            y += 5;

            // These are the column headings over columns 1 and 2; every later row keeps this
            // new-then-used order.
            section.AddPrintObject(
                ObjectTextNoClip(SharedResources.NewBelt, 0, 0, colwidths[1],
                                     stdRowHeight, fntLargeBoldContent, TextColor, sfCenter),
                columnoffsets[1], y);
            section.AddPrintObject(
                ObjectTextNoClip(SharedResources.UsedBelt, 0, 0, colwidths[2],
                                     stdRowHeight, fntLargeBoldContent, TextColor, sfCenter),
                columnoffsets[2], y);
            // The heading row advances by rowheight (15), while every data row below advances by
            // stdRowHeight.
            y += rowheight;

            #region Static Stuff - Tension and Belt Pull
            // Static tension and belt pull appear only in detailed mode.
            if (bShowTensionDetails)
            {
                section.AddPrintObject(
                    ObjectTextNoClip(SharedResources.StaticTension, 0, 0, colwidths[0],
                                         stdRowHeight, fntContent, TextColor, sfRight),
                    columnoffsets[0], y);
                section.AddPrintObject(
                    ObjectTextNoClip(Units.FormatStaticTension(solution.dNewMinInstallTension, solution.dNewMaxInstallTension),
                                         0, 0, colwidths[1],
                                         stdRowHeight, fntContent, TextColor, sfCenter),
                    columnoffsets[1], y);
                section.AddPrintObject(
                    ObjectTextNoClip(Units.FormatStaticTension(solution.dUsedMinInstallTension, solution.dUsedMaxInstallTension),
                                         0, 0, colwidths[2],
                                         stdRowHeight, fntContent, TextColor, sfCenter),
                    columnoffsets[2], y);
                y += stdRowHeight;

                // Any exception in this block is swallowed, and the belt pull row is skipped
                // without advancing y. Print objects added before the exception was thrown stay in
                // the section.
                try
                {
                    if ((Util.IsNotNull(solution.dNewMinStaticBeltPull)) &&
                        (solution.dNewMinStaticBeltPull > 0))
                    {
                        // The strand count falls back to 1 when it is zero or negative, so the
                        // totals never become 0. Example: a per-strand pull of 100 to 120 across 3
                        // strands prints as 300 to 360.
                        int strand = 1;
                        if (solution.iNumberOfStrands > 0)
                        {
                            strand = solution.iNumberOfStrands;
                        }
                        // The label keeps the StaticBeltPull text up to one character before its
                        // first "(" and appends the total-pull wording. If the text has no "(" or
                        // starts with one, Substring gets a negative length and throws, and the
                        // catch then drops the row.
                        section.AddPrintObject(
                                ObjectTextNoClip(SharedResources.StaticBeltPull.Substring(0,
                                                            SharedResources.StaticBeltPull.IndexOf("(") - 1) + " (" + SharedResources.TotalPull + "):",
                                                            0, 0, colwidths[0],
                                                            stdRowHeight, fntContent, TextColor, sfRight)
                                                            , columnoffsets[0], y);
                        section.AddPrintObject(
                            ObjectTextNoClip(Units.FormatStaticTension((solution.dNewMinStaticBeltPull * strand),
                            (solution.dNewMaxStaticBeltPull * strand)), 0, 0,
                                               colwidths[1],
                                               stdRowHeight, fntContent, TextColor, sfCenter),
                              columnoffsets[1], y);
                        section.AddPrintObject(
                           ObjectTextNoClip(Units.FormatStaticTension((solution.dUsedMinStaticBeltPull * strand),
                           (solution.dUsedMaxStaticBeltPull * strand)), 0, 0,
                                               colwidths[2],
                                               stdRowHeight, fntContent, TextColor, sfCenter),
                              columnoffsets[2], y);
                        y += stdRowHeight;
                    }
                }
                catch (Exception)
                { /* exception if static belt pull not available in data base table - ignore */ }
            }
            #endregion

            #region Deflection Distance and Deflection Force
            // Deflection distance is a single value, so the same string fills both the new and the
            // used columns.
            sTemp = Units.FormatDeflectionDistance(solution.dDeflectionDistance);

            section.AddPrintObject(
                 ObjectTextNoClip(SharedResources.DeflectionDistance, 0, 0, colwidths[0],
                                      stdRowHeight, fntContent, TextColor, sfRight),
                 columnoffsets[0], y);
            section.AddPrintObject(ObjectTextNoClip(sTemp, 0, 0, colwidths[1],
                                                        stdRowHeight, fntContent, TextColor, sfCenter),
                                    columnoffsets[1], y);
            section.AddPrintObject(ObjectTextNoClip(sTemp, 0, 0, colwidths[2],
                                                        stdRowHeight, fntContent, TextColor, sfCenter),
                                    columnoffsets[2], y);
            // Deflection force, unlike distance, has separate new and used min/max ranges.
            y += stdRowHeight;

            section.AddPrintObject(
                ObjectTextNoClip(SharedResources.DeflectionForce, 0, 0, colwidths[0],
                                     stdRowHeight, fntContent, TextColor, sfRight),
                columnoffsets[0], y);
            section.AddPrintObject(
                ObjectTextNoClip(Units.FormatDeflectionForce(solution.dNewMinInstDeflForce,
                                                                 solution.dNewMaxInstDeflForce),
                                     0, 0, colwidths[1],
                                     stdRowHeight, fntContent, TextColor, sfCenter),
                columnoffsets[1], y);
            section.AddPrintObject(
                ObjectTextNoClip(Units.FormatDeflectionForce(solution.dUsedMinInstDeflForce,
                                                                 solution.dUsedMaxInstDeflForce),
                                     0, 0, colwidths[2],
                                     stdRowHeight, fntContent, TextColor, sfCenter),
                columnoffsets[2], y);
            y += stdRowHeight;
            #endregion Deflection

            // In detailed mode the meter label and its newton ranges share a row, and y is not
            // advanced here; the shared advance after this if/else moves to the frequency row.
            if (bShowTensionDetails)
            {
                // STM
                // The next section makes a special case for the STM. 
                // It has two possible values and the second value does not show
                // labels.

                section.AddPrintObject(
                     ObjectTextNoClip(SharedResources.SonicTensionMeter + ":", 0, 0, colwidths[0],
                                          stdRowHeight, fntContent, TextColor, sfRight),
                     columnoffsets[0], y);
                // The unit suffix is attached to the max value only, so the newton unit appears
                // once at the end of the range.
                sTemp = string.Format(SharedResources.RangeOfValues, solution.iSTM1NewMinNewtons.ToString(),
                                      solution.iSTM1NewMaxNewtons.ToString() + " " + SharedResources.ForceUnitType_N);
                section.AddPrintObject(
                    ObjectTextNoClip(sTemp, 0, 0, colwidths[1],
                                         stdRowHeight, fntContent, TextColor, sfCenter),
                    columnoffsets[1], y);
                sTemp = string.Format(SharedResources.RangeOfValues, solution.iSTM1UsedMinNewtons.ToString(),
                                      solution.iSTM1UsedMaxNewtons.ToString() + " " + SharedResources.ForceUnitType_N);
                section.AddPrintObject(
                    ObjectTextNoClip(sTemp, 0, 0, colwidths[2],
                                         stdRowHeight, fntContent, TextColor, sfCenter),
                    columnoffsets[2], y);
            }
            else
            {
                // Without details, a blank row is inserted first and the label is drawn without a
                // colon and without values. The shared advance below then puts the frequency row
                // one row further down than in detailed mode.
                y += stdRowHeight;
                section.AddPrintObject(
                    ObjectTextNoClip(SharedResources.SonicTensionMeter, 0, 0, colwidths[0],
                                         stdRowHeight, fntContent, TextColor, sfRight),
                    columnoffsets[0], y);
            }

            y += stdRowHeight;
            section.AddPrintObject(
                 ObjectTextNoClip(SharedResources.BeltFrequency, 0, 0, colwidths[0],
                                      stdRowHeight, fntContent, TextColor, sfRight),
                 columnoffsets[0], y);
            // The first meter's frequency range is always printed, whatever the detail setting.
            sTemp = FormatFrequencyRange(solution.iSTM1NewMinHz, solution.iSTM1NewMaxHz);
            section.AddPrintObject(
                ObjectTextNoClip(sTemp, 0, 0, colwidths[1],
                                     stdRowHeight, fntContent, TextColor, sfCenter),
                columnoffsets[1], y);
            sTemp = FormatFrequencyRange(solution.iSTM1UsedMinHz, solution.iSTM1UsedMaxHz);
            section.AddPrintObject(
                ObjectTextNoClip(sTemp, 0, 0, colwidths[2],
                                     stdRowHeight, fntContent, TextColor, sfCenter),
                columnoffsets[2], y);
            y += stdRowHeight;

            // A second meter block appears only when its new minimum newtons is positive. A zero
            // value skips both its newton row and its frequency row.
            if (solution.iSTM2NewMinNewtons > 0)
            {
                section.AddPrintObject(
                    ObjectTextNoClip(SharedResources.SonicTensionMeter2, 0, 0, colwidths[0],
                                         stdRowHeight, fntContent, TextColor, sfRight),
                    columnoffsets[0], y);
                sTemp = string.Format(SharedResources.RangeOfValues, solution.iSTM2NewMinNewtons.ToString(),
                                      solution.iSTM2NewMaxNewtons.ToString() + " " +
                                      SharedResources.ForceUnitType_N);
                section.AddPrintObject(
                    ObjectTextNoClip(sTemp, 0, 0, colwidths[1],
                                         stdRowHeight, fntContent, TextColor, sfCenter),
                    columnoffsets[1], y);
                sTemp = string.Format(SharedResources.RangeOfValues, solution.iSTM2UsedMinNewtons.ToString(),
                                      solution.iSTM2UsedMaxNewtons.ToString() + " " +
                                      SharedResources.ForceUnitType_N);
                section.AddPrintObject(
                    ObjectTextNoClip(sTemp, 0, 0, colwidths[2],
                                         stdRowHeight, fntContent, TextColor, sfCenter),
                    columnoffsets[2], y);

                // The second meter's frequency row has no column-0 label; it sits directly under
                // that meter's newton row.
                y += stdRowHeight;
                sTemp = FormatFrequencyRange(solution.iSTM2NewMinHz, solution.iSTM2NewMaxHz);
                section.AddPrintObject(
                    ObjectTextNoClip(sTemp, 0, 0, colwidths[1],
                                         stdRowHeight, fntContent, TextColor, sfCenter),
                    columnoffsets[1], y);
                sTemp = FormatFrequencyRange(solution.iSTM2UsedMinHz, solution.iSTM2UsedMaxHz);
                section.AddPrintObject(
                    ObjectTextNoClip(sTemp, 0, 0, colwidths[2],
                                         stdRowHeight, fntContent, TextColor, sfCenter),
                    columnoffsets[2], y);
                y += stdRowHeight;
            }

            // Check for valid Power Band Mult, or else displays Not available
            if (!solution.bIsSynch &&
                  solution.iNumberOfStrands > 1 &&
                  (solution.dNewMinPBMult > 1 ||
                        solution.dNewMaxPBMult > 1 ||
                        solution.dUsedMinPBMult > 1 ||
                        solution.dUsedMaxPBMult > 1)
                )
            {
                // The multiplier row appears only for non-synchronous drives with more than one
                // strand where at least one of the four multipliers exceeds 1. Otherwise the row
                // is left out entirely and y is not advanced.
                section.AddPrintObject(
                    ObjectTextNoClip(SharedResources.PowerBandMultiplier, 0, 0, colwidths[0],
                                         stdRowHeight, fntContent, TextColor, sfRight),
                    columnoffsets[0], y);
              

                // Each multiplier is formatted through strFromDbl with 4 as its digit argument,
                // and the new range goes in column 1.
                sTemp = string.Format(SharedResources.RangeOfValues, strFromDbl(solution.dNewMinPBMult, 4, false, true),
                                      strFromDbl(solution.dNewMaxPBMult, 4, false, true));
                section.AddPrintObject(
                    ObjectTextNoClip(sTemp, 0, 0, colwidths[1],
                                         stdRowHeight, fntContent, TextColor, sfCenter),
                    columnoffsets[1], y);

                sTemp = string.Format(SharedResources.RangeOfValues, strFromDbl(solution.dUsedMinPBMult, 4, false, true),
                                      strFromDbl(solution.dUsedMaxPBMult, 4, false, true));
                section.AddPrintObject(
                    ObjectTextNoClip(sTemp, 0, 0, colwidths[2],
                                         stdRowHeight, fntContent, TextColor, sfCenter),
                    columnoffsets[2], y);
                y += stdRowHeight;
            }

            // From here on y is no longer advanced; the remaining output goes into the notes
            // column, measured by noterowheight.
            sumy = y;

            // The notes column reserves five rows at its top, which matches the height of the
            // reinstall note box drawn from y 0.
            int noterowheight = 5 * stdRowHeight;

            // Reinstall tension is a special case
            // Only shown for Synchronous belt drives
            if (solution.bIsSynch)
            {
                // The reinstall note is centered in a box that is five rows tall and colwidths[3]
                // wide, anchored at the top of the section in the fourth column.
                string strReinstallTensionNote = SharedResources.ReinstallTensionNote;
                section.AddPrintObject(
                    new ObjectText(strReinstallTensionNote, 0, 2, colwidths[3], noterowheight,
                                   fntContent, TextColor, sfCenterMiddle),
                                   columnoffsets[3], 0);
            }

            // STM settings
            noterowheight += stdRowHeight;
            // Builds the settings line. It starts with the first meter's mass to 2 decimals, then
            // adds the second meter's mass in parentheses only when that mass is positive and
            // different from the first.
            sTemp = SharedResources.Mass + " " + strFromDbl(solution.dSTM1M, 2, false, false) + SharedResources.Units_gm + ",";
            if (solution.dSTM2M > 0 && solution.dSTM2M != solution.dSTM1M)
            {
                sTemp += " (" + strFromDbl(solution.dSTM2M, 2, false, false) + ")";
            }
            // The second width is added whenever it is positive, without the equality check used
            // for mass.
            sTemp += SharedResources.Width + " " + strFromDbl(solution.dSTM1W, 0);
            if (solution.dSTM2W > 0)
            {
                sTemp += " (" + strFromDbl(solution.dSTM2W, 0) + ")";
            }
            // The span comes only from the first meter (iSTM1S); no second span is shown.
            sTemp += " " + SharedResources.Units_MM + "/#R, " + SharedResources.Span + " " +
                     solution.iSTM1S.ToString() + " " + SharedResources.Units_MM;

            // The settings label begins one row below the reserved note area, whether or not a
            // reinstall note was drawn.
            section.AddPrintObject(
                 ObjectTextNoClip(SharedResources.STMSettings, 0, 0, colwidths[0],
                 stdRowHeight, fntContent, TextColor, sfRight),
                 columnoffsets[3], noterowheight);

            noterowheight += stdRowHeight;
            // The settings text width is measured from the column 1 offset, even though the text
            // is placed at the column 3 offset.
            section.AddPrintObject(
                 ObjectTextNoClip(sTemp, 0, 0, usablePageSize.Width - columnoffsets[1],
                 stdRowHeight, fntContent, TextColor, sfLeft),
                 columnoffsets[3],
                 noterowheight);

            noterowheight += stdRowHeight;

            // The warning is triggered when the first meter's used minimum frequency is below 10,
            // or when a second meter exists and its used minimum frequency is below 10.
            if (solution.iSTM1UsedMinHz < 10 ||
                (solution.iSTM2NewMinNewtons > 0 && solution.iSTM2UsedMinHz < 10))
            {
                section.AddPrintObject(
                     ObjectTextNoClip(SharedResources.STMFrequencyTooLow, 0, 0,
                         usablePageSize.Width - columnoffsets[1],
                         stdRowHeight * 2,
                         fntContent, TextColor, sfLeft),
                     columnoffsets[3], noterowheight);

                // The warning box is two rows tall, so the notes height grows by two rows to
                // match.
                noterowheight += 2 * stdRowHeight;
            }

            // The block height is the taller of the notes column and the table plus 5. Example: a
            // table ending at 150 and notes ending at 120 gives 155.
            tensionHeight = Math.Max(noterowheight, sumy + 5);

            // This runs when either dpProblem.bDrUsingVP or dpProblem.bDnUsingVP is set. The
            // embedded section is placed at the section origin.
            if ((dpProblem.bDrUsingVP) ||
                (dpProblem.bDnUsingVP))
            {
                // The boundary line drawn next relies on tensionHeight, so that field must be
                // computed before this point.
                section.AddSection(sectionDrivewithVP(), 0, 0);

                // Drawing the boundary
                section.AddPrintObject(
                    new ObjectLine(usablePageSize.Width - drivePriceWidth - 40, 0, 0, tensionHeight, 3, TextColor),
                    usablePageSize.Width - drivePriceWidth - 40, 0);
            }

            // The section is returned with all objects positioned relative to its own origin; the
            // caller decides where it sits on the page.
            return section;

        }

    }
}
