/*
 * Builds the notes section and the drive price box of a drive report as positioned print objects.
 * sectionNotes lays out one of two bodies, either energy-savings usage lines with deviation
 * warnings or the drive's note list. It then appends pricing-scheme, user, condition, warning and
 * terms text, stacking everything with one running vertical offset. When prices are shown it
 * embeds sectionDrivePrice at the right edge before placing the closing text, because the
 * drivePriceHeight that call sets decides where that text starts. sectionNotes(int) wraps the same
 * layout with separator lines and a fixed height, and ReplaceGatesforOEMS rebrands text from the
 * OEM branding resources.
 */
namespace Midelor.DFUI
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using Midelor.DF.Notes;
    using Midelor.Shared;
    using Midelor.Shared.Units;
    using Midelor.WWDFService;
    using ALVIRIO.PrintPreview;
    using ALVIRIO.Reporting;

    partial class DriveReport : ReportBase
    {
        /// <summary>
        /// Returns one section whose print objects are positioned relative to the section's top. dy
        /// is the running vertical offset and dmx the horizontal start of the current bullet or
        /// text. Each text box is added with a nominal height of stdRowHeight * 3, but dy advances
        /// by the height document.MeasureString reports at the same width and format, so wrapped
        /// entries stack without overlapping. The method also writes the notesHeight field.
        /// </summary>
        private ReportSection sectionNotes()
        {
            ReportSection Result = new ReportSection();

            // The yearly-usage line is built up front for both branches. It is printed in the
            // energy-savings branch and, for a synchronous belt solution, at the end of a
            // single-belt notes list.
            string usageNote = SharedResources.EnergySavingsReport_YearlyUsage + ": ";

            // Example: 8 hours, 5 days and 50 weeks give the label followed by "8 <label3>, 5
            // <label4>, 50 <label5>".
            usageNote += dpProblem.myDEN.HrsPerDay.ToString() + " " + SharedResources.EnergySavings_label3 + ", " +
                         dpProblem.myDEN.DaysPerWk.ToString() + " " + SharedResources.EnergySavings_label4 + ", " +
                         dpProblem.myDEN.WksPerYr.ToString() + " " + SharedResources.EnergySavings_label5;

            // The energy cost is appended only when it is positive, so a zero or negative cost
            // leaves the line with the usage figures alone.
            if (dpProblem.myDEN.dPowerCost > 0)
            {
                usageNote += ", " + SharedResources.EnergySavingsReport_EnergyCostPerKWh + ": ";

                usageNote += convertCurrency(dpProblem.myDEN.dPowerCost);
            }

            // Only the drive-notes layout sorts the list, and it sorts it in place before any note
            // is read. The energy-savings layout does not print these notes.
            if (!isEnergySavings)
            {
                notes.Sort();
            }

            // Every bullet row below starts at the left margin plus 30, puts a 12-wide bullet
            // there, and places the text right after it.
            int dmx = 0;
            int dy = 0;
            int bulletWidth = 12;
            // A single-belt listing prints at most this many notes before falling back to the
            // too-many-notes line.
            const int notesPerPage = 20;

            string sectionTitle = SharedResources.SectionTitle_Notes;
            int titleHeight = 20;
            // A rule is drawn across the usable width at the top of the section, and the title
            // sits 2 units below it. Content therefore starts under the 20-high title plus a gap
            // of 5.
            Result.AddPrintObject(new ObjectLine(0, dy, usablePageSize.Width, dy, 1, TextColor), pageMargins.Left, dy);
            Result.AddPrintObject(new ObjectText(sectionTitle, 10, 2, usablePageSize.Width, 20, fntHead2, TextColor, sfLeft), pageMargins.Left, 2);

            // When the price box is shown, drive-notes text is narrowed by its width so it stops
            // before the box at the right edge. The energy-savings lines use the full usable
            // width.
            int priceWidth = showPrice ? drivePriceWidth : 0;
            dy = titleHeight + 5;

            if (isEnergySavings)    // We print the Energy Savings report.
            {
                dmx = 30 + pageMargins.Left;
                Result.AddPrintObject(new ObjectText("-", 0, 0, bulletWidth, stdRowHeight, fntContent, TextColor, sfRight), dmx, dy);
                dmx += bulletWidth;

                // The measured height, rather than the nominal three-row box, moves dy, so a usage
                // line that wraps to two lines pushes the next entry down by two lines.
                Result.AddPrintObject(new ObjectText(usageNote, 0, 0, usablePageSize.Width - dmx, stdRowHeight * 3, fntContent, TextColor, sfLeft), dmx, dy);
                dy += (int)(document.MeasureString(usageNote, fntContent, usablePageSize.Width - dmx, sfLeft).Height);

                // usageNote is reused here for the CO2 line. The yearly-usage text printed above
                // is not needed again in this branch.
                if (!dpProblem.myDEN.isRollerChainConversion)
                {
                    usageNote = SharedResources.EnergySavingsWizard_lblCDSaved + ": ";

                    // The CO2 line is printed only for an electric motor with all three usage
                    // factors positive. Otherwise nothing is added, even though usageNote already
                    // holds the label.
                    if (dpProblem.isElectricMotor && dpProblem.myDEN.HrsPerDay > 0 && dpProblem.myDEN.DaysPerWk > 0 && dpProblem.myDEN.WksPerYr > 0)
                    {
                        double hoursPerYear = dpProblem.myDEN.HrsPerDay * dpProblem.myDEN.DaysPerWk * dpProblem.myDEN.WksPerYr;
                        // Example: 10 kW at a motor efficiency of 0.9 over 8 × 5 × 50 = 2000 hours
                        // gives 10 / 0.9 × 2000 × 0.05 ≈ 1111.1. That figure is then multiplied by
                        // CDRate and formatted as a weight.
                        double co2saved = (dpProblem.HP.ConvertTo(LoadUnitType.kw, dpProblem.DriverRPM) / dpProblem.MotorEff * hoursPerYear * 0.05) * dpProblem.myDEN.CDRate;
                        usageNote += Units.FormatWeight(co2saved);

                        usageNote += "    " + SharedResources.EnergySavingsWizard_lblCDRate + ": ";
                        usageNote += Units.FormatWeight(dpProblem.myDEN.CDRate) + "/KWh";

                        Result.AddPrintObject(new ObjectText(usageNote, 0, 0, usablePageSize.Width - dmx, stdRowHeight * 3, fntContent, TextColor, sfLeft), dmx, dy);

                        dy += (int)(document.MeasureString(usageNote, fntContent, usablePageSize.Width - dmx, sfLeft).Height);
                    }
                }

                if (Util.IsNotNull(vSoln))
                {
                    // A warning is added when the relative RPM difference between syncSoln and
                    // vSoln exceeds 10%. Example: 1000 against 880 gives 120 / 1000 = 0.12, which
                    // prints the warning. The ratio divides by syncSoln's value.
                    if (Math.Abs(syncSoln.dDNRPM - vSoln.dDNRPM) / syncSoln.dDNRPM > 0.1)
                    {
                        dmx = 30 + pageMargins.Left;
                        Result.AddPrintObject(new ObjectText("-", 0, 0, bulletWidth, stdRowHeight, fntContent, TextColor, sfRight), dmx, dy);
                        dmx += bulletWidth;

                        Result.AddPrintObject(
                            new ObjectText(SharedResources.EnergySavingsReport_RPMWarning, 0, 0, usablePageSize.Width - dmx, stdRowHeight * 3, fntContent, TextColor, sfLeft), dmx, dy);

                        dy += (int)(document.MeasureString(SharedResources.EnergySavingsReport_RPMWarning, fntContent, usablePageSize.Width - dmx, sfLeft).Height);
                    }

                    // The center-distance check uses the same 10% relative threshold, measured
                    // against syncSoln's distance.
                    if (Math.Abs(syncSoln.dActualCenterDistance - vSoln.dActualCenterDistance) / syncSoln.dActualCenterDistance > 0.1)
                    {
                        dmx = 30 + pageMargins.Left;
                        Result
                          .AddPrintObject(new ObjectText("-", 0, 0, bulletWidth, stdRowHeight, fntContent, TextColor, sfRight), dmx, dy);
                        dmx += bulletWidth;
                        Result.AddPrintObject(new ObjectText(SharedResources.EnergySavingsReport_CDWarning, 0, 0, usablePageSize.Width - dmx, stdRowHeight * 3, fntContent, TextColor, sfLeft), dmx, dy);

                        dy += (int)(document.MeasureString(SharedResources.EnergySavingsReport_CDWarning, fntContent, usablePageSize.Width - dmx, sfLeft).Height);
                    }

                    // The power check tolerates more deviation: a warning appears only above 30%.
                    // Example: 10 against 8 gives 0.2, so no warning is printed.
                    if (Math.Abs(syncSoln.dActualHP - vSoln.dActualHP) / syncSoln.dActualHP > 0.3)
                    {
                        dmx = 30 + pageMargins.Left;
                        Result.AddPrintObject(new ObjectText("-", 0, 0, bulletWidth, stdRowHeight, fntContent, TextColor, sfRight), dmx, dy);
                        dmx += bulletWidth;

                        Result.AddPrintObject(new ObjectText(SharedResources.EnergySavingsReport_PowerWarning,
                            0, 0, usablePageSize.Width - dmx, stdRowHeight * 3, fntContent, TextColor, sfLeft), dmx, dy);

                        dy += (int)(document.MeasureString(SharedResources.EnergySavingsReport_PowerWarning, fntContent, usablePageSize.Width - dmx, sfLeft).Height);
                    }
                }

                // A blank row separates the usage and warning lines from the disclaimer and
                // contact lines.
                dy += stdRowHeight;

                // The disclaimer is skipped for roller chain conversions, the same condition that
                // suppresses the CO2 line. The contact line below is always printed in this
                // branch.
                if (!dpProblem.myDEN.isRollerChainConversion)
                {
                    dmx = 30 + pageMargins.Left;
                    Result.AddPrintObject(new ObjectText("-", 0, 0, bulletWidth, stdRowHeight, fntContent, TextColor, sfRight), dmx, dy);
                    dmx += bulletWidth;
                    Result.AddPrintObject(new ObjectText(SharedResources.EnergySavingsReport_Disclaimer,
                        0, 0, usablePageSize.Width - dmx, stdRowHeight * 3, fntContent, TextColor, sfLeft), dmx, dy);
                    dy += (int)(document.MeasureString(SharedResources.EnergySavingsReport_Disclaimer, fntContent, usablePageSize.Width - dmx, sfLeft).Height);
                }

                dmx = 30 + pageMargins.Left;
                Result.AddPrintObject(new ObjectText("-", 0, 0, bulletWidth, stdRowHeight, fntContent, TextColor, sfRight), dmx, dy);
                dmx += bulletWidth;

                Result.AddPrintObject(new ObjectText(SharedResources.EnergySavingsReport_ContactPA,
                    0, 0, usablePageSize.Width - dmx, stdRowHeight * 3, fntContent, TextColor, sfLeft), dmx, dy);
                dy += (int)(document.MeasureString(SharedResources.EnergySavingsReport_ContactPA, fntContent, usablePageSize.Width - dmx, sfLeft).Height);
            }
            else // We print the Drive Notes (not the energy savings report)
            {

                // PrintSingle selects a bulleted listing capped at notesPerPage. The other path
                // prints every note, numbered.
                if (PrintSingle)   // We print the Drive Notes for a single belt.
                {
                    // When notes are suppressed, an explanatory line is printed before whatever
                    // notes remain in the list.
                    if (noteSuppressed)
                    {
                        dmx = 30 + pageMargins.Left;
                        Result.AddPrintObject(new ObjectText("-", 0, 0, bulletWidth, stdRowHeight,
                                      fntContent, TextColor, sfRight), dmx, dy);
                        dmx += bulletWidth;

                        Result.AddPrintObject(new ObjectText(SharedResources.NoteWhenNotesAreSuppressed, 0, 0,
                                      usablePageSize.Width - dmx - priceWidth, stdRowHeight * 3, fntContent, TextColor, sfLeft), dmx, dy);
                        dy += (int)(document.MeasureString(SharedResources.NoteWhenNotesAreSuppressed, fntContent, usablePageSize.Width - dmx - priceWidth, sfLeft).Height);

                    }

                    // Example: 25 notes print the first 20, and the branch below then adds the "*"
                    // too-many-notes line. With 12 notes all 12 print and the else branch runs
                    // instead.
                    int ofrNoteCount = Math.Min(notesPerPage, notes.Count);
                    for (int troff = 0; troff < ofrNoteCount; troff++)
                    {
                        NoteListItem thisNote = notes[troff];
                        
                        string noteText = thisNote.Text;
                        
                        // These three note IDs carry a format placeholder that is filled with a
                        // Mass value. The value depends on the weight unit setting: 50 lb for
                        // pounds, otherwise 20 kg.
                        if (thisNote.NoteID.Equals(DrNonCriticalFlag.CH_DR_Chain_Conversion) ||
                            thisNote.NoteID.Equals(DnNonCriticalFlag.CH_DN_Chain_Conversion) || 
                            thisNote.NoteID.Equals(DriveNoteFlag.CH_InvalidMinAllowedCenterDistanceFlag_active))
                        {
                            Mass minAllowableCenterDist =
                                Units.WeightUnits == MassUnitType.lb
                                ? new Mass(50, MassUnitType.lb)
                                : new Mass(20, MassUnitType.kg);

                            // string.Format replaces the {0} placeholder in the note text with the
                            // mass's ToString result.
                            noteText = string.Format(noteText, minAllowableCenterDist.ToString());
                        }
                        
                        // Critical notes use the large bold font for both the bullet and the text,
                        // and the measured height below uses the same font so the spacing matches.
                        Font strFont = thisNote.isCriticalNote ? fntLargeBoldContent : fntContent;
                        dmx = 30 + pageMargins.Left;
                        Result.AddPrintObject(new ObjectText("-", 0, 0, bulletWidth, stdRowHeight,
                                                strFont, TextColor, sfRight), dmx, dy);
                        dmx += bulletWidth;
                        // Rebranding is applied after the placeholder is filled, so any brand name
                        // inside the formatted value is also replaced.
                        noteText = ReplaceGatesforOEMS(noteText);
                        Result.AddPrintObject(new ObjectText(noteText, 0, 0,
                                       usablePageSize.Width - dmx - priceWidth, stdRowHeight * 3, strFont, TextColor, sfLeft), dmx, dy);
                        dy += (int)(document.MeasureString(noteText, strFont, usablePageSize.Width - dmx - priceWidth, sfLeft).Height);


                    }

                    // The "*" bullet distinguishes the too-many-notes line from the "-" bullets of
                    // real notes.
                    if (ofrNoteCount < notes.Count)
                    {
                        dmx = 30 + pageMargins.Left;
                        Result.AddPrintObject(new ObjectText("*", 0, 0, bulletWidth, stdRowHeight,
                                                fntContent, TextColor, sfRight), dmx, dy);
                        dmx += bulletWidth;

                        Result.AddPrintObject(new ObjectText(SharedResources.TooManyNotesNote, 0, 0,
                                       usablePageSize.Width - dmx - priceWidth, stdRowHeight * 3, fntContent, TextColor, sfLeft), dmx, dy);
                        dy += (int)(document.MeasureString(SharedResources.TooManyNotesNote, fntContent, usablePageSize.Width - dmx - priceWidth, sfLeft).Height);
                    }
                    else
                    {
                        // Only when every note fit is the yearly-usage line appended. That
                        // requires the report's solution row to exist, be synchronous, not be
                        // roller chain, and have showBasicES set.
                        DSProblemSolution.DriveSolutionsRow dsRow = FindSolutionBySolutionNumber(SolutionNumber);
                        if (Util.IsNotNull(dsRow) && dsRow.bIsSynch && !dpProblem.RollerChain && showBasicES)
                        {
                            dmx = 30 + pageMargins.Left;
                            Result.AddPrintObject(new ObjectText("-", 0, 0, bulletWidth, stdRowHeight, fntContent, TextColor, sfRight), dmx, dy);
                            dmx += bulletWidth;

                            Result.AddPrintObject(new ObjectText(usageNote, 0, 0, usablePageSize.Width - dmx - priceWidth, stdRowHeight * 3, fntContent, TextColor, sfLeft), dmx, dy);
                            dy += (int)(document.MeasureString(usageNote, fntContent, usablePageSize.Width - dmx - priceWidth, sfLeft).Height);
                        }
                    }
                }
                else  //Printing all the notes for all the belts.
                {
                    string troffend = "";
                    // In the full listing, the too-many-notes line comes first when the list
                    // reports it, rather than after the notes as in the single-belt case.
                    if (notes.AddTooManyNotesNote)
                    {
                        troffend = SharedResources.TooManyNotesNote;
                        dmx = 30 + pageMargins.Left;
                        Result.AddPrintObject(new ObjectText("*", 0, 0, bulletWidth, stdRowHeight,
                                              fntContent, TextColor, sfRight), dmx, dy);
                        dmx += bulletWidth;
                        Result.AddPrintObject(new ObjectText(troffend, 0, 0,
                            usablePageSize.Width - dmx - priceWidth, stdRowHeight * 3, fntContent, TextColor, sfLeft), dmx, dy);
                        dy += (int)(document.MeasureString(troffend, fntContent, usablePageSize.Width - dmx - priceWidth, sfLeft).Height);

                    }

                    // No cap applies here: every note in the list is printed.
                    for (int troff = 0; troff < notes.Count; troff++)
                    {
                        NoteListItem thisNote = notes[troff];
                        string noteText = thisNote.Text;
                        if (thisNote.NoteID.Equals(DrNonCriticalFlag.CH_DR_Chain_Conversion) ||
                            thisNote.NoteID.Equals(DnNonCriticalFlag.CH_DN_Chain_Conversion) ||
                            thisNote.NoteID.Equals(DriveNoteFlag.CH_InvalidMinAllowedCenterDistanceFlag_active))
                        {
                            Mass minAllowableCenterDist =
                                Units.WeightUnits == MassUnitType.lb
                                ? new Mass(50, MassUnitType.lb)
                                : new Mass(20, MassUnitType.kg);

                            noteText = string.Format(noteText, minAllowableCenterDist.ToString());
                        }
                        bool strFontBold = thisNote.isCriticalNote;
                        dmx = 30 + pageMargins.Left;
                        // The bullet is the note's 1-based position in the sorted list, printed in
                        // the tiny font. Example: the third note shows "3".
                        Result.AddPrintObject(new ObjectText((troff + 1).ToString(), 0, 0, bulletWidth, stdRowHeight,
                                                fntTinyContent, TextColor, sfRight), dmx, dy);
                        dmx += bulletWidth;
                        noteText = ReplaceGatesforOEMS(noteText);
                        Result.AddPrintObject(new ObjectText(noteText, 0, 0,
                                       usablePageSize.Width - dmx - priceWidth, stdRowHeight * 3, strFontBold ? fntLargeBoldContent : fntContent, TextColor, sfLeft), dmx, dy);
                        dy += (int)(document.MeasureString(noteText, strFontBold ? fntLargeBoldContent : fntContent, usablePageSize.Width - dmx - priceWidth, sfLeft).Height);
                    }
                }
            }

            // Don't forget Drive Notes!
            List<String> dmax = new List<string>();
            // User notes and drive-condition notes are collected only when non-empty. Each one
            // becomes one bold paragraph in the closing block.
            if (Problem.UserNotes().Length > 0)
            {
                dmax.Add(Problem.UserNotes());
            }

            if (Problem.DriveConditionNotes().Length > 0)
            {
                dmax.Add(Problem.DriveConditionNotes());
            }

            // The pricing-scheme line is printed only when a current scheme exists. It is still
            // placed in the notes column, so it is narrowed by priceWidth.
            if (Util.IsNotNull(Program.ProgramSettings.PricingSchemes.CurrentScheme))
            {
                dmx = 30 + pageMargins.Left;
                Result.AddPrintObject(new ObjectText("-", 0, 0, bulletWidth, stdRowHeight,
                                               fntContent, TextColor, sfRight), dmx, dy);
                dmx += bulletWidth;
                Result.AddPrintObject(new ObjectText(SharedResources.DriveInput_PricingSchemeUsed + " " + Program.ProgramSettings.PricingSchemes.CurrentScheme.Name, 0, 0,
                               usablePageSize.Width - dmx - priceWidth, stdRowHeight * 3, fntContent, TextColor, sfLeft), dmx, dy);
                dy += (int)(document.MeasureString(SharedResources.DriveInput_PricingSchemeUsed + " " + Program.ProgramSettings.PricingSchemes.CurrentScheme.Name, fntContent, usablePageSize.Width - dmx - priceWidth, sfLeft).Height);
            }

            //drive price...
            int drivePriceStartPlace = usablePageSize.Width - drivePriceWidth;


            // The price section is placed at the top of this section, flush with its right edge.
            // Calling it here also refreshes drivePriceHeight, but only when a solution row is
            // found. Otherwise the field keeps its previous value.
            if (showPrice)
            {
                Result.AddSection(sectionDrivePrice(), drivePriceStartPlace, 0);
            }

            // The closing text starts 5 below whichever is lower, the notes column or the price
            // box. Example: notes ending at 180 beside a price box 240 high start the closing text
            // at 245.
            dy = Math.Max((dy + 5), (drivePriceHeight + 5));
            // From here on the text spans the full usable width, because it lies below the price
            // box.
            priceWidth = 0;

            //print warning text
            string troffAscii = SharedResources.Warning_OnlyForMidelorProducts;
            // The product-only warning is rebranded directly from the product prefix, independent
            // of the branding file. The other two texts go through ReplaceGatesforOEMS instead.
            if (Program.ProductPrefix.Contains("TEXROPE"))
            {
                troffAscii = troffAscii.Replace("Midelor’", "TEXROPE's");
                troffAscii = troffAscii.Replace("Midelor", "TEXROPE");
            }
            // The single space produces a blank paragraph that separates the user and condition
            // notes from the warnings.
            dmax.Add(" ");
            dmax.Add(troffAscii);
            troffAscii = SharedResources.Warning_Aircraft;
            troffAscii = ReplaceGatesforOEMS(troffAscii);
            dmax.Add(troffAscii);
            troffAscii = SharedResources.TermsOfSale;
            troffAscii = ReplaceGatesforOEMS(troffAscii);
            dmax.Add(troffAscii);


            // At this point the list holds at least the four entries added above, so this block
            // always runs. It leaves dmx at the left margin plus 5, which the trademark line below
            // reuses.
            if (dmax.Count > 0)
            {
                dy += (stdRowHeight);

                for (int dm = 0; dm < dmax.Count; dm++)
                {
                    // Closing paragraphs are indented only 5 from the margin, less than the
                    // bulleted notes, and use the bold content font.
                    dmx = 5 + pageMargins.Left;
                    Result.AddPrintObject(new ObjectText(dmax[dm], 0, 0, usablePageSize.Width - dmx - priceWidth, stdRowHeight * 5, fntBoldContent, TextColor, sfLeft), dmx, dy);
                    // Each paragraph adds its measured height plus a gap of 4 to dy.
                    dy += (int)(document.MeasureString(dmax[dm], fntBoldContent, usablePageSize.Width - dmx - priceWidth, sfLeft).Height + 4);
                }
            }


            //print TEXROPE is a trademark...
            if (Program.ProductPrefix.Contains("TEXROPE"))
            {
                dy += (stdRowHeight);
                // This line is placed after dy advances, but dy is not advanced past it. Its
                // height is therefore not included in notesHeight.
                Result.AddPrintObject(new ObjectText("® Texrope is a trademark owned by the Midelor Corporation", 0, 0, usablePageSize.Width - dmx - priceWidth, stdRowHeight * 3, fntLargeBoldContent, TextColor, sfLeft), dmx, dy);
            }


            // The recorded height covers whichever of the notes column or the price box extends
            // lower.
            notesHeight = Math.Max(dy, drivePriceHeight);

            return Result;
        }

        /// <summary>
        /// Rebrands text according to the OEMReference string from the branding resources. When no
        /// branding file exists, that reference is empty and the non-Texrope path leaves the text
        /// unchanged.
        /// </summary>
        private string ReplaceGatesforOEMS(string str)
        {
            string ttt = OemBrandingResources.BrandingFileExists ? OemBrandingResources.GetString("OEMReference") : "";
            // The comparison is exact and case-sensitive. The Texrope rebranding also requires the
            // product prefix to contain "TEXROPE", so a Texrope reference under another prefix
            // returns the text unchanged.
            if (ttt == "Texrope")
            {
                if (Program.ProductPrefix.Contains("TEXROPE"))
                {
                    // The possessive form has to be replaced before the bare name. Otherwise the
                    // bare-name Replace would already have turned "Midelor’" into "TEXROPE’", and
                    // the "TEXROPE's" spelling would never be produced.
                    str = str.Replace("Midelor’", "TEXROPE's");
                    str = str.Replace("Midelor", "TEXROPE");
                    str = str.Replace("MIDELOR’", "TEXROPE's");
                    str = str.Replace("MIDELOR", "TEXROPE");
                }
            }
            else
            {
                // Any other non-empty reference replaces each occurrence of "Midelor" with the
                // reference string.
                if (ttt != "")
                {
                    str = str.Replace("Midelor", ttt);
                }
                // The possessive form is replaced with the OEMReferenceOwns value only when that
                // resource is non-empty. It acts on whatever "Midelor’" occurrences remain after
                // the replacement above.
                ttt = OemBrandingResources.BrandingFileExists ? OemBrandingResources.GetString("OEMReferenceOwns") : "";
                if (ttt != "")
                {
                    str = str.Replace("Midelor’", ttt);
                }
            }
            return str;
        }
        /// <summary>
        /// Lays out the same notes as sectionNotes() and adds separator lines around the price box.
        /// It then reports fixedHeight as the section height, overriding the measured value
        /// sectionNotes() stored.
        /// </summary>
        private ReportSection sectionNotes(int fixedHeight)
        {
            ReportSection Result = new ReportSection();
            int drivePriceStartPlace = usablePageSize.Width - drivePriceWidth;

            //print shortened notes...

            Result = sectionNotes();

            // The lines are added after sectionNotes() has run, so drivePriceHeight reflects the
            // price box just laid out.
            if (showPrice) // We show the drive price on either the energy savings report or the drive notes
            {
                // draw small vertical seperator line to left of drive price...
                Result.AddPrintObject(new ObjectLine(0, 0, 0, drivePriceHeight + 5, 1, TextColor), drivePriceStartPlace, 0);
            }

            // The horizontal line starts at the price box's left edge and spans the remaining
            // width plus the right margin, 5 below the box.
            if (showPrice) // We show the drive price on either the energy savings report or the drive notes
            {
                // draw small horizontal seperator lint below drive price...
                Result.AddPrintObject(new ObjectLine(0, drivePriceHeight + 5, pageMargins.Right + usablePageSize.Width - drivePriceStartPlace,
                    drivePriceHeight + 5,
                    1, TextColor), drivePriceStartPlace, 0);
            }
            // notesHeight is overwritten with the caller's value whatever the measured content
            // height was.
            notesHeight = fixedHeight;
            return Result;
        }




        /// <summary>
        /// Looks up a drive solution row by number with a linear scan over dsSolutions. It returns
        /// the first match, so with duplicate numbers the earliest row wins.
        /// </summary>
        private DSProblemSolution.DriveSolutionsRow FindSolutionBySolutionNumber(int solutionNum)
        {


            // A negative number returns null without scanning, and so does a number with no
            // matching row. Callers check the result with Util.IsNull or IsNotNull.
            if (solutionNum < 0)
            {
                return null;
            }
            else
            {
                foreach (DataRow dr in dsSolutions.DriveSolutions.Rows)
                {
                    if (((DSProblemSolution.DriveSolutionsRow)dr).iSolutionNumber == solutionNum)
                    {
                        return ((DSProblemSolution.DriveSolutionsRow)dr);
                    }
                }

                return null;
            }
        }


        /// <summary>
        /// Builds the price box: a title, belt lines, driver and driven pulley and bushing lines,
        /// and the solution's total. It stores the box height in drivePriceHeight, which
        /// sectionNotes uses for spacing.
        /// </summary>
        private ReportSection sectionDrivePrice()
        {

            ReportSection Result = new ReportSection();
            int dy = 5;
            // Column x positions are derived from widths plus margins. colX[0] = 10, colX[1] = 10
            // + 10 + 0 = 20, and colX[2] = 20 + 100 + 10 = 130, which puts prices in an 80-wide
            // right-aligned column.
            int[] colWidths = new int[] { 10, 100, 80 };
            int[] colMargins = new int[] { 0, 10 };
            int[] colX = new int[colWidths.Length];
            colX[0] = 10;

            for (int i = 1; i < colWidths.Length; i++)
            {
                colX[i] = colX[i - 1] + colWidths[i - 1] + colMargins[i - 1];
            }



            // Without a solution row an empty section is returned. drivePriceHeight is then left
            // unchanged.
            DSProblemSolution.DriveSolutionsRow dsRow = FindSolutionBySolutionNumber(SolutionNumber);

            if (Util.IsNull(dsRow))
            {
                return new ReportSection();
            }


            double beltPrice = 0.0, driverBeltPrice = 0.0, drivenBeltPrice = 0.0, drivenSBPPrice = 0.0, driverSBPPrice = 0.0, drivenBushingPrice = 0.0, driverBushingPrice = 0.0;
            string beltNum = "", beltNum2 = "";
            bool turnOnPlural = false, synchronous = false, useSecondDriver = false;
            DSProblemSolution.CatalogHeaderRow CHRow;

            // Belt 1 pricing
            CHRow = dsRow.CatalogHeaderRowBySelectedBeltOne;
            // A part number of "None" marks an unselected component, so its price stays 0.0 and it
            // still prints as a zero amount.
            if (CHRow.sPartNumber != "None")
            {
                // The OEM price is used when it is positive, otherwise the list price. The same
                // rule is applied to every component below.
                driverBeltPrice = CHRow.dOEMPrice > 0 ? CHRow.dOEMPrice : CHRow.dListPrice;
                // The belt total multiplies the unit price by the belt count. Example: 12.50 × 3 =
                // 37.50, and a second belt selection adds its own unit price times its count.
                beltPrice = driverBeltPrice * dsRow.iNumberofBeltsOne;
                if (dsRow.iNumberofBeltsOne > 1)
                {
                    turnOnPlural = true;
                }
                // The synchronous flag is read only when the first belt is selected. Without it,
                // the belt lines use the non-synchronous layout.
                synchronous = dsRow.bIsSynch;
                beltNum = CHRow.sPartNumber.ToString();
            }


            // Belt 2 pricing
            CHRow = dsRow.CatalogHeaderRowBySelectedBelt2;
            if (CHRow.sPartNumber != "None")
            {
                // A second belt selection always makes the belt heading plural and adds a total
                // line, whatever the counts are.
                turnOnPlural = true;
                useSecondDriver = true;
                drivenBeltPrice = CHRow.dOEMPrice > 0 ? CHRow.dOEMPrice : CHRow.dListPrice;
                beltPrice += drivenBeltPrice * dsRow.iNumberOfBeltsTwo;
                beltNum2 = CHRow.sPartNumber.ToString();
            }

            // Driver NSBP
            CHRow = dsRow.CatalogHeaderRowBySelectedDNBushing;
            if (CHRow.sPartNumber != "None")
            {
                driverSBPPrice = CHRow.dOEMPrice > 0 ? CHRow.dOEMPrice : CHRow.dListPrice;
            }


            // Driver NPulley
            CHRow = dsRow.CatalogHeaderRowBySelectedDNPulley;
            if (CHRow.sPartNumber != "None")
            {
                driverBushingPrice = CHRow.dOEMPrice > 0 ? CHRow.dOEMPrice : CHRow.dListPrice;
            }


            // Driven SBP
            CHRow = dsRow.CatalogHeaderRowBySelectedDRBushing;
            if (CHRow.sPartNumber != "None")
            {
                drivenSBPPrice = CHRow.dOEMPrice > 0 ? CHRow.dOEMPrice : CHRow.dListPrice;
            }


            // Drive Pulley
            CHRow = dsRow.CatalogHeaderRowBySelectedDRPulley;
            if (CHRow.sPartNumber != "None")
            {
                drivenBushingPrice = CHRow.dOEMPrice > 0 ? CHRow.dOEMPrice : CHRow.dListPrice;
            }

            // Creates the object that will be added and returned.
            Result.AddPrintObject(new ObjectText(SharedResources.DrivePrice, 0, 0, colWidths[0] + colWidths[1] + colWidths[2], stdRowHeight, fntHead2, TextColor, sfCenter),
                colX[0], dy);

            dy += (stdRowHeight);
            // Synchronous drives show one "Belt" line with the combined belt price. Other drives
            // list each belt part with its unit price, then a total.
            if (synchronous)
            {
                //belt cost
                ObjectText troff1 = new ObjectText(SharedResources.Belt,
                    colX[0], dy, colWidths[0] + colWidths[1], stdRowHeight, fntLargeContent, TextColor, sfLeft);

                ObjectText troff2 = new ObjectText(convertCurrency(beltPrice),
                     colX[2], dy, colWidths[2], stdRowHeight, fntLargeContent, TextColor, sfRight);
                Result.AddPrintObject(troff1);
                Result.AddPrintObject(troff2);
                dy += stdRowHeight;
            }
            else
            {
                // The per-belt lines show the unit price, not the price times the count. The
                // "Total" line is what includes the belt counts.
                Result.AddPrintObject(new ObjectText(turnOnPlural ? SharedResources.Belts : SharedResources.Belt,
                   0, 0, colWidths[0] + colWidths[1], stdRowHeight, fntLargeContent, TextColor, sfLeft), colX[0], dy);
                dy += (stdRowHeight);
                ObjectText troff1 = new ObjectText(beltNum,
                    colX[1], dy, colWidths[1], stdRowHeight, fntLargeContent, TextColor, sfLeft);
                ObjectText troff2 = new ObjectText(convertCurrency(driverBeltPrice),
                      colX[2], dy, colWidths[2], stdRowHeight, fntLargeContent, TextColor, sfRight);
                Result.AddPrintObject(troff1);
                Result.AddPrintObject(troff2);
                dy += (stdRowHeight);
                if (useSecondDriver)
                {
                    troff1 = new ObjectText(beltNum2,
                    colX[1], dy, colWidths[1], stdRowHeight, fntLargeContent, TextColor, sfLeft);
                    troff2 = new ObjectText(convertCurrency(drivenBeltPrice),
                          colX[2], dy, colWidths[2], stdRowHeight, fntLargeContent, TextColor, sfRight);
                    Result.AddPrintObject(troff1);
                    Result.AddPrintObject(troff2);
                    dy += (stdRowHeight);
                }

                // The belt total line appears only when the heading is plural. Example: one belt
                // with a count of 1 shows just its part line.
                if (turnOnPlural)
                {
                    troff1 = new ObjectText(SharedResources.Belt + " " + SharedResources.Total,
                    colX[1], dy, colWidths[1], stdRowHeight, fntLargeContent, TextColor, sfLeft);
                    troff2 = new ObjectText(convertCurrency(beltPrice),
                          colX[2], dy, colWidths[2], stdRowHeight, fntLargeContent, TextColor, sfRight);
                    Result.AddPrintObject(troff1);
                    Result.AddPrintObject(troff2);
                    dy += (stdRowHeight);
                }

            }
            // Under the SharedResources.DriveR heading, the prices come from the DR pulley and DR
            // bushing rows. The DriveN heading below shows the DN pulley and DN bushing rows.
            Result.AddPrintObject(new ObjectText(SharedResources.DriveR, 0, 0, colWidths[0] + colWidths[1], stdRowHeight,
            fntLargeContent, TextColor, sfLeft), colX[0], dy);
            dy += (stdRowHeight);
            ObjectText ofrNote1 = new ObjectText(SharedResources.Pully,
                     colX[1], dy, colWidths[1], stdRowHeight, fntLargeContent, TextColor, sfLeft);
            ObjectText ofrNote2 = new ObjectText(convertCurrency(drivenBushingPrice),
                  colX[2], dy, colWidths[2], stdRowHeight, fntLargeContent, TextColor, sfRight);
            Result.AddPrintObject(ofrNote1);
            Result.AddPrintObject(ofrNote2);
            dy += (stdRowHeight);
            ofrNote1 = new ObjectText(SharedResources.Bushing,
                     colX[1], dy, colWidths[1], stdRowHeight, fntLargeContent, TextColor, sfLeft);
            ofrNote2 = new ObjectText(convertCurrency(drivenSBPPrice),
                  colX[2], dy, colWidths[2], stdRowHeight, fntLargeContent, TextColor, sfRight);
            Result.AddPrintObject(ofrNote1);
            Result.AddPrintObject(ofrNote2);
            dy += (stdRowHeight);
            Result.AddPrintObject(new ObjectText(SharedResources.DriveN,
                 0, 0, colWidths[0] + colWidths[1], stdRowHeight, fntLargeContent, TextColor, sfLeft), colX[0], dy);
            dy += (stdRowHeight);
            ofrNote1 = new ObjectText(SharedResources.Pully,
                       colX[1], dy, colWidths[1], stdRowHeight, fntLargeContent, TextColor, sfLeft);
            ofrNote2 = new ObjectText(convertCurrency(driverBushingPrice),
                  colX[2], dy, colWidths[2], stdRowHeight, fntLargeContent, TextColor, sfRight);
            Result.AddPrintObject(ofrNote1);
            Result.AddPrintObject(ofrNote2);
            dy += (stdRowHeight);
            ofrNote1 = new ObjectText(SharedResources.Bushing,
                     colX[1], dy, colWidths[1], stdRowHeight, fntLargeContent, TextColor, sfLeft);
            ofrNote2 = new ObjectText(convertCurrency(driverSBPPrice),
                  colX[2], dy, colWidths[2], stdRowHeight, fntLargeContent, TextColor, sfRight);
            Result.AddPrintObject(ofrNote1);
            Result.AddPrintObject(ofrNote2);
            // The extra 5 sets the grand total apart from the component lines.
            dy += (stdRowHeight + 5);
            ofrNote1 = new ObjectText(SharedResources.Total,
                     colX[0], dy, colWidths[0] + colWidths[1], stdRowHeight, fntLargeBoldContent, TextColor, sfLeft);
            // The grand total is the row's dTotalOEMPrice. It is not a sum of the amounts printed
            // above, so it can differ from them.
            ofrNote2 = new ObjectText(convertCurrency(dsRow.dTotalOEMPrice),
                  colX[2], dy, colWidths[2], stdRowHeight, fntLargeBoldContent, TextColor, sfRight);
            Result.AddPrintObject(ofrNote1);
            Result.AddPrintObject(ofrNote2);
            // The height covers the last row, so drivePriceHeight ends at the bottom of the total
            // line.
            drivePriceHeight = dy + stdRowHeight;
            return Result;
        }
    }
}
