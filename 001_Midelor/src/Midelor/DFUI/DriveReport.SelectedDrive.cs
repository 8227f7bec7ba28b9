/*
 * Builds the "selected drive" section of the drive report for one solution row as a ReportSection
 * of positioned print objects. The section has a key/value column on the left (belt type, speed
 * ratio, driven RPM, rated power, ODR, belt pull, center distance, install/take-up, mechatronics
 * values, noise) and a grid on the right with Belt, DriveR and DriveN columns. Both halves start
 * at the same y offset, and each row advances a running height by stdRowHeight. The taller half,
 * plus an optional energy-savings line, sets selDriveHeight. Values tied to set problem flags or
 * out-of-range ratios are drawn red and bold. The method also writes motor power and efficiencies
 * into dpProblem.myDEN, and for NEMA horsepower input it may overwrite dpProblem.MotorEff, so it
 * changes shared problem state as well as returning the section.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Midelor.Shared;
using Midelor.DF;
using ALVIRIO.PrintPreview;
using ALVIRIO.Reporting;

namespace Midelor.DFUI
{
    internal partial class DriveReport : ReportBase
    {
        /// <summary>
        /// Returns a new section whose print objects are placed with x from the left[] column table
        /// and y relative to the section top; the caller reads the resulting height from
        /// selDriveHeight. The catalog header rows for belt one, both pulleys and both bushings are
        /// dereferenced directly, so each must resolve for the solution; belt two's row is read
        /// only when a second belt is selected.
        /// </summary>
        private ReportSection sectionSelDrive(WWDFService.DSProblemSolution.DriveSolutionsRow solution)
        {
            // height is the y of the row being drawn; bottom keeps the lower end of the left half
            // while the right half reuses height from the top.
            ReportSection sec = new ReportSection();
            int height = 0;
            int bottom = 0;
            string s;

            // Six columns: 0 holds left-half labels, 1 holds left-half values, 2 holds grid
            // labels, and 3, 4 and 5 hold the Belt, DriveR and DriveN values. Widths scale with
            // paperScaleFactor, so the layout shrinks or grows with the paper.
            int[] width = new int[] { (int)(paperScaleFactor * 135), (int)(paperScaleFactor*120), (int)(paperScaleFactor*125), (int)(paperScaleFactor*140), (int)(paperScaleFactor*120), (int)(paperScaleFactor*120) };
            // Five entries, one for each gap between the six columns; only the first two gaps get
            // 5 units of space.
            int[] spacer = new int[] { 5, 5, 0, 0, 0 };
            int[] left = new int[width.Length];

            // Each column starts where the previous one ends plus its gap. With paperScaleFactor 1
            // and a left margin of 50: left = 75, 215, 340, 465, 605, 725.
            left[0] = (int)(paperScaleFactor * 25) + this.pageMargins.Left;
            for (int ix = 1; ix < width.Length; ix++)
            {
                left[ix] = left[ix - 1] + width[ix - 1] + spacer[ix-1];
            }

            // With mechatronics the title gains a power suffix and the header grows by 4. Because
            // both halves start at secHeight + 3, every row of the section moves down by 4.
            string secTitle = SharedResources.SectionTitle_SelectedDrive;
            int secHeight = 20;
            if (dpProblem.UseMechatronics)
            {
                if (IsPeakProblem)
                {
                    secTitle += " :: " + SharedResources.DriveInput_Power2Mech;
                } else
                {
                    secTitle += " :: " + SharedResources.DriveInput_Power1Mech;
                }
                secHeight += 4;
            }
            // Horizontal rule across the usable page width at the section's top edge, with the
            // title drawn 2 units below it.
            sec.AddPrintObject(new ALVIRIO.PrintPreview.ObjectLine(0, height, usablePageSize.Width, height, 1, TextColor),
                this.pageMargins.Left, height);
            sec.AddPrintObject(ObjectTextNoClip(secTitle,
                10, 2, this.usablePageSize.Width, 20, fntHead2, TextColor, sfLeft), this.pageMargins.Left, 2);

            // First data row of the left half; the right half later resets to this same y so the
            // two halves line up.
            height = secHeight + 3;
            // Belt type
            sec.AddPrintObject(ObjectTextNoClip(SharedResources.BeltType, 0, 0, width[0], stdRowHeight, fntContent, TextColor, sfRight), left[0], height);
            // The product line and cross section span columns 1 and 2 together, because this value
            // can be wider than a single value column.
            sec.AddPrintObject(ObjectTextNoClip(solution.CatalogHeaderRowBySelectedBeltOne.sProductLine + " - " + solution.CatalogHeaderRowBySelectedBeltOne.sCrossSection, 0, 0, width[1] + width[2], stdRowHeight, fntLargeBoldContent, TextColor, sfLeft), left[1], height); 
            height += stdRowHeight;
            // The power-band note is printed under the belt type only when this bit of
            // uiDriveNotes is set. The row below is reserved either way, so the later rows keep
            // their positions.
            if ((solution.uiDriveNotes & 8589934592UL) != 0)
                sec.AddPrintObject(ObjectTextNoClip(SharedResources.PowerBand, 0, 0, width[1] + width[2], stdRowHeight, fntContent, TextColor, sfLeft), left[1], height); 
            height += stdRowHeight;
            // Speed ratio
            if (solution.dDriveSpeedRatio == 1)
                s = "1.0";
            else
                if (solution.dDriveSpeedRatio < 1)
                    s = strFromDbl(1/solution.dDriveSpeedRatio) + " " + SharedResources.Up;
                else
                    s = strFromDbl(solution.dDriveSpeedRatio) + " " + SharedResources.Down;
            // s was set just above. A ratio of exactly 1 prints "1.0". A ratio below 1 is inverted
            // and tagged Up: 0.5 gives strFromDbl(2) plus Up. A ratio above 1 is tagged Down as
            // is: 2.5 gives strFromDbl(2.5) plus Down.
            sec.AddPrintObject(ObjectTextNoClip(SharedResources.SpeedRatio2+":", 0, 0, width[0], stdRowHeight, fntContent, TextColor, sfRight), left[0], height);
            sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[1], stdRowHeight, fntLargeBoldContent, TextColor, sfLeft), left[1], height);
            height += stdRowHeight;
            // RPM
            int iBeltPrec = 0;   //Belt RPM
            // The precision argument grows as the value shrinks: below 1 gives 4, below 10 gives
            // 3, below 100 gives 2, below 1000 gives 1, and 1000 or more gives 0. For example 0.5
            // gives 4, 45 gives 2 and 1750 gives 0. Zero and negative values fall into the 4 case.
            if (solution.dBeltRPM < 1)
                iBeltPrec = 4;
            else
                if (solution.dBeltRPM < 10)
                    iBeltPrec = 3;
                else
                    if (solution.dBeltRPM < 100)
                        iBeltPrec = 2;
                    else
                        if (solution.dBeltRPM < 1000)
                            iBeltPrec = 1;

            // Same ladder, applied to the driver speed; the grid's DriveR RPM cell uses it for
            // non-peak problems.
            int iDrPrec = 0;   //DriveR RPM
            if (dpProblem.DriverRPM < 1)
                iDrPrec = 4;
            else
                if (dpProblem.DriverRPM < 10)
                    iDrPrec = 3;
                else
                    if (dpProblem.DriverRPM < 100)
                        iDrPrec = 2;
                    else
                        if (dpProblem.DriverRPM < 1000)
                            iDrPrec = 1;

            // Same ladder, applied to the peak driver speed; it is used only when IsPeakProblem
            // selects the peak value for the DriveR RPM cell.
            int iDrPkPrec = 0;   //DriveR peak RPM
            if (dpProblem.DriverRPMPeak < 1)
                iDrPkPrec = 4;
            else
                if (dpProblem.DriverRPMPeak < 10)
                    iDrPkPrec = 3;
                else
                    if (dpProblem.DriverRPMPeak < 100)
                        iDrPkPrec = 2;
                    else
                        if (dpProblem.DriverRPMPeak < 1000)
                            iDrPkPrec = 1;

            // Same ladder, applied to the driven speed; it is used both in the left-half row below
            // and in the grid's DriveN RPM cell.
            int iDNPrec = 0;   //DriveN RPM
            if (solution.dDNRPM < 1)
                iDNPrec = 4;
            else
                if (solution.dDNRPM < 10)
                    iDNPrec = 3;
                else
                    if (solution.dDNRPM < 100)
                        iDNPrec = 2;
                    else
                        if (solution.dDNRPM < 1000)
                            iDNPrec = 1;

            s = SharedResources.dNRPM + ":";
            // The localized label may contain line breaks. They are replaced with spaces so the
            // label stays on one row of stdRowHeight.
            s = s.Replace('\n', ' ');
            s = s.Replace('\r', ' ');
            sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[0], stdRowHeight, fntContent, TextColor, sfRight), left[0], height);
            s = strFromDbl(solution.dDNRPM, iDNPrec, false, true);
            sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[1], stdRowHeight, fntLargeBoldContent, TextColor, sfLeft), left[1], height);
            height += stdRowHeight;

            // Actual Drive HP - Power Peak
            sec.AddPrintObject(ObjectTextNoClip(SharedResources.RatedPower, 0, 0, width[0], stdRowHeight, fntContent, TextColor, sfRight), left[0], height);
            // A positive dActualHP is formatted as power; otherwise the tension-only text is
            // shown. For example, DriverRPM 1750 and dDNRPM 2000 give maxrpm 2000. Peak problems
            // ignore maxrpm and use DriverRPMPeak.
            if (solution.dActualHP > 0)
            {
                // The rated power is formatted at the faster of the driveR and driveN speeds, as in
                // the energy savings and comparison reports, or at the peak driver speed for peak
                // problems.
                double maxrpm = dpProblem.DriverRPM;
                if (dpProblem.DriverRPM < solution.dDNRPM)
                    maxrpm = solution.dDNRPM;
                if (IsPeakProblem)
                    s = Units.FormatRatedPower(solution.dActualHP, dpProblem.DriverRPMPeak);
                else
                    s = Units.FormatRatedPower(solution.dActualHP, maxrpm);
            } else {
                s = SharedResources.DriveInput_TensionOnly;
            }
			// The value turns red if any listed flag test passes or if the over-design ratio is
			// outside 1.0 to 5.0. A ratio of 0.8 is red; exactly 1.0 or 5.0 is not. The ODR row
			// below repeats this test, so the two rows are colored together.
			if (TestFlag(solution.uiCriticalFlags, 2UL) ||
                TestFlag(solution.uiCriticalFlags, 64UL) ||
                TestFlag(solution.uiCriticalFlags, 128UL) ||
                TestFlag(solution.uiDriveProblemFlags, 8UL) ||
                solution.dOverDesignRatio < 1.0 || 
                solution.dOverDesignRatio > 5.0 )
                sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[1], stdRowHeight, fntLargeBoldContent, System.Drawing.Color.Red, sfLeft), left[1], height);
            else
                sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[1], stdRowHeight, fntLargeBoldContent, TextColor, sfLeft), left[1], height);
            height += stdRowHeight;
            // The ODR row appears only outside the Europe market and only when power is positive.
            // When it is skipped, height is not advanced and the rows below move up one row.
            if (Program.ProgramSettings.ProductMarket != Midelor.Shared.ProductMarkets.Europe)
            {
                if (solution.dActualHP > 0)
                {
                    s = SharedResources.ODR + ":";
                    sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[0], stdRowHeight, fntContent, TextColor, sfRight), left[0], height);
                    // strFromDbl is given 2 here, so the ratio prints with the same two-place
                    // setting regardless of its size.
                    s = strFromDbl(solution.dOverDesignRatio, 2);
                    if (TestFlag(solution.uiCriticalFlags, 2UL) ||
                      TestFlag(solution.uiCriticalFlags, 64UL) ||
                      TestFlag(solution.uiCriticalFlags, 128UL) ||
                      TestFlag(solution.uiDriveProblemFlags, 8UL) ||
                      solution.dOverDesignRatio < 1.0 ||
                      solution.dOverDesignRatio > 5.0)
                        sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[1], stdRowHeight, fntLargeBoldContent, System.Drawing.Color.Red, sfLeft), left[1], height);
                    else
                        sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[1], stdRowHeight, fntLargeBoldContent, TextColor, sfLeft), left[1], height);
                    height += stdRowHeight;
                }
            }
            // Belt Tension
            sec.AddPrintObject(ObjectTextNoClip(SharedResources.BeltPull, 0, 0, width[0], stdRowHeight, fntContent, TextColor, sfRight), left[0], height);
            // Belt pull is always printed in the normal color; no flag test applies to it.
            sec.AddPrintObject(ObjectTextNoClip(Units.FormatBeltPull(solution.dBeltPull), 0, 0, width[1], stdRowHeight, fntLargeBoldContent, TextColor, sfLeft), left[1], height);
            height += stdRowHeight;
            // CD
            sec.AddPrintObject(ObjectTextNoClip(SharedResources.CenterDistance, 0, 0, width[0], stdRowHeight, fntContent, TextColor, sfRight), left[0], height);
            // A flagged center distance switches to both red and the large bold font. The
            // unflagged value uses plain fntContent, not the bold font used by most other
            // left-half values.
            if (TestFlag(solution.uiCriticalFlags, 12UL) ||
                TestFlag(solution.uiDriveProblemFlags, 20UL))
                sec.AddPrintObject(ObjectTextNoClip(Units.FormatCD(solution.dActualCenterDistance), 0, 0, width[1], stdRowHeight, fntLargeBoldContent, 
                    System.Drawing.Color.Red, sfLeft), left[1], height);
            else
                sec.AddPrintObject(ObjectTextNoClip(Units.FormatCD(solution.dActualCenterDistance), 0, 0, width[1], stdRowHeight, fntContent, TextColor, sfLeft), left[1], height);
            height += stdRowHeight;
            // Install/Takeup
            sec.AddPrintObject(ObjectTextNoClip(SharedResources.InstallTakeUp, 0, 0, width[0], stdRowHeight, fntContent, TextColor, sfRight), left[0], height);
            // Install and take-up distances are formatted together into one cell. A bit in
            // uiDriveNotes or a bit in uiDriveProblemFlags makes the cell red and bold.
            if ((TestFlag(solution.uiDriveNotes, 33554432UL)) ||
                TestFlag(solution.uiDriveProblemFlags, 2UL))
                sec.AddPrintObject(ObjectTextNoClip(Units.FormatCD(solution.dInstallCenterDistance, solution.dTakeUpCenterDistance), 0, 0, width[1], stdRowHeight, fntLargeBoldContent, System.Drawing.Color.Red,
                    sfLeft), left[1], height);
            else
                sec.AddPrintObject(ObjectTextNoClip(Units.FormatCD(solution.dInstallCenterDistance, solution.dTakeUpCenterDistance), 0, 0, width[1], stdRowHeight, fntContent, TextColor,
                    sfLeft), left[1], height);
            height += stdRowHeight;
            // Without mechatronics, the single advance here keeps the noise row at the same
            // position. The mechatronics branch draws two rows and advances past both, so the
            // noise row falls below them.
            if (dpProblem.UseMechatronics)
            {
                // Stiffness, Frequency
                sec.AddPrintObject(ObjectTextNoClip(SharedResources.DriveReport_StiffnessFreq + ":", 0, 0, width[0], stdRowHeight, fntContent, TextColor, sfRight), left[0], height);
                // The stored stiffness is wrapped as in-lb per radian and then rendered in the
                // user's chosen TorsionalStiffnessUnits, so the source unit must stay inlbperrad
                // for the conversion to hold.
                Midelor.Shared.Units.TorsionalStiffness stiffness = new Midelor.Shared.Units.TorsionalStiffness(solution.dCorrectedTorsionalStiffness, Midelor.Shared.Units.TorsionalStiffnessUnitType.inlbperrad);
                // Stiffness and resonant frequency share one cell, separated by a comma, with the
                // Hz label appended.
                s = stiffness.ToString(Units.TorsionalStiffnessUnits, 4, true) + ", " + strFromDbl(solution.dResonantFrequency) + " " + SharedResources.Frequency_Hz;
                sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[1], stdRowHeight, fntLargeBoldContent, TextColor, sfLeft), left[1], height);
                height += stdRowHeight;
                // VLBW, VL2FREQ
                s = strFromDbl(dpProblem.VelLoopBW) + ", " + strFromDbl(solution.dVelLoopToFreq, 2);
                sec.AddPrintObject(ObjectTextNoClip(SharedResources.DriveReport_VLBW_VL + ":", 0, 0, width[0], stdRowHeight, fntContent, TextColor, sfRight), left[0], height);
                sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[1], stdRowHeight, fntLargeBoldContent, TextColor, sfLeft), left[1], height);
                height += stdRowHeight;
            } else
            {
                // Without mechatronics one blank row is still reserved.
                height += stdRowHeight;
            }
            //
            // Noise and Noise Frequency
            //
            if ((solution.dNoise > 0) || (solution.dNoiseFrequency > 0))
            {
                if ((showNoise))
                {
                    s = string.Format(SharedResources.FormatNoise, strFromDbl(solution.dNoise, 0), strFromDbl(solution.dNoiseFrequency, 0));
                    sec.AddPrintObject(ObjectTextNoClip(SharedResources.Noise, 0, 0, width[0], stdRowHeight, fntContent, TextColor, sfRight), left[0], height);
                    sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[1], stdRowHeight, fntContent, TextColor, sfLeft), left[1], height);
                }
            }
            // The noise row's space is always reserved, even when nothing was printed, so the left
            // half's height does not depend on noise data.
            height += stdRowHeight;

            //Peak Horse Power and Efficiency Values
            if (IsPeakProblem)
            {
                // The kW is taken at the peak driver speed for peak problems, else at DriverRPM.
                dpProblem.myDEN.mtrpwr = dpProblem.HP.ConvertTo(Midelor.Shared.Units.LoadUnitType.kw, dpProblem.DriverRPMPeak);
            }
            else
            {
                dpProblem.myDEN.mtrpwr = dpProblem.HP.ConvertTo(Midelor.Shared.Units.LoadUnitType.kw, dpProblem.DriverRPM);
            }
            // Both drive efficiencies start at the motor efficiency. The NEMA block below may
            // replace them.
            dpProblem.myDEN.MaxDriveEfficiency = dpProblem.MotorEff;
            dpProblem.myDEN.MinDriveEfficiency = dpProblem.MotorEff;

            // The NEMA lookup runs only when the motor standard is NEMA and the load was entered
            // in hp. Other inputs keep MotorEff unchanged.
            if (dpProblem.MotorStandards == ElectricMotorStandardType.Nema && dpProblem.HP.Units == Midelor.Shared.Units.LoadUnitType.hp)
            {
                // The high-efficiency table value is looked up from the load in hp at DriverRPM,
                // even for peak problems. A result of 0 or less leaves MotorEff and both
                // efficiencies as they were.
                double nemaEfficiency = NemaData.NemaEfficiencyHigh(dpProblem.HP.ConvertTo(Midelor.Shared.Units.LoadUnitType.hp, dpProblem.DriverRPM));
                if (nemaEfficiency > 0)
                {
                    // A positive table value overwrites dpProblem.MotorEff itself, not just the
                    // copy in myDEN. The maximum takes the high value and the minimum takes the
                    // standard-efficiency value.
                    dpProblem.MotorEff = nemaEfficiency;
                    dpProblem.myDEN.MaxDriveEfficiency = nemaEfficiency;
                    dpProblem.myDEN.MinDriveEfficiency = NemaData.NemaEfficiencyStd(dpProblem.HP.ConvertTo(Midelor.Shared.Units.LoadUnitType.hp, dpProblem.DriverRPM));
                }
            }

            // End of the left half; it is later combined with the right half's end.
            bottom = height;

            //
            //
            // Second Column
            //
            //
            bool bIsDR2 = !ReportBase.IsNoneOrSpecialOrder(solution.sSelectedBeltTwo);
            bool bIsDR1NOS = ReportBase.IsNoneOrSpecialOrder(solution.sSelectedBeltOne);
            bool bIsDRPNOS = ReportBase.IsNoneOrSpecialOrder(solution.sSelectedDRPulley);
            bool bIsDNPNOS = ReportBase.IsNoneOrSpecialOrder(solution.sSelectedDNPulley);

            // The right half restarts at the same top as the left half.
            height = secHeight + 3;
            // Belt
            s = bIsDR2 ? SharedResources.Belts : SharedResources.Belt;
            // The header row labels the three grid columns; the belt header turns plural when a
            // second belt is present.
            sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[3], stdRowHeight, fntLargeBoldContent, TextColor, sfCenter), left[3], height);
            sec.AddPrintObject(ObjectTextNoClip(SharedResources.DriveR, 0, 0, width[4], stdRowHeight, fntLargeBoldContent, TextColor, sfCenter), left[4], height);
            sec.AddPrintObject(ObjectTextNoClip(SharedResources.DriveN, 0, 0, width[5], stdRowHeight, fntLargeBoldContent, TextColor, sfCenter), left[5], height);
            height += stdRowHeight;
            // No. of Strands
            if (! solution.bIsSynch && solution.iNumberOfStrands > 1)
            {
                // The strand count row appears only for non-synchronous drives with more than one
                // strand; otherwise no row is reserved.
                s = solution.iNumberOfStrands.ToString();
                sec.AddPrintObject(ObjectTextNoClip(SharedResources.NoOfStrands, 0, 0, width[2], stdRowHeight, fntContent, TextColor, sfRight), left[2], height);
                sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[3], stdRowHeight, fntContent, TextColor, sfCenter), left[3], height);
                height += stdRowHeight;
            }
            // Part No.
            s = (ReportBase.IsNoneOrSpecialOrder(solution.CatalogHeaderRowBySelectedBeltOne.sPartNumber)) ? "--" : solution.CatalogHeaderRowBySelectedBeltOne.sPartNumber;
            // Colour and font follow one rule. A none or special part number gives plain text;
            // otherwise a bold part gets dark blue and the large bold font, and other parts get
            // plain text.
            System.Drawing.Color beltColor = (ReportBase.IsNoneOrSpecialOrder(solution.CatalogHeaderRowBySelectedBeltOne.sPartNumber)) ? TextColor :
                ((IsBoldPart(solution.CatalogHeaderRowBySelectedBeltOne)) ? System.Drawing.Color.DarkBlue : TextColor);
            System.Drawing.Font beltFont = (ReportBase.IsNoneOrSpecialOrder(solution.CatalogHeaderRowBySelectedBeltOne.sPartNumber)) ? fntContent :
               ((IsBoldPart(solution.CatalogHeaderRowBySelectedBeltOne)) ? fntLargeBoldContent : fntContent);
            // Non-synchronous belts are prefixed with their count, so 3 belts of part X give
            // "3-X". A second belt appends " + 2-Y" in the same way, or " + --" when its part
            // number is none or special.
            if (!solution.bIsSynch)
                s = solution.iNumberofBeltsOne.ToString() + "-" + s;
            if (bIsDR2)
            {
                string sNoOfBeltsTwo = "";
                if (!solution.bIsSynch)
                    sNoOfBeltsTwo = solution.iNumberOfBeltsTwo.ToString() + "-";
                s += " + " + (ReportBase.IsNoneOrSpecialOrder(solution.CatalogHeaderRowBySelectedBelt2.sPartNumber) ? "--" : sNoOfBeltsTwo + solution.CatalogHeaderRowBySelectedBelt2.sPartNumber);
            }
            // The width is measured in fntContent even though beltFont may be the larger bold
            // font, so a bold value near the limit can measure as fitting.
            int iPartWidth = (int)(document.MeasureString(s, fntContent).Width);
            // When the text fits, the PartNo label goes in column 2 and the value is centred in
            // column 3. When it is too wide, the label is left out and the value is right-aligned
            // in column 3.
            if (iPartWidth < width[3])
            {
                sec.AddPrintObject(ObjectTextNoClip(SharedResources.PartNo, 0, 0, width[2], stdRowHeight, fntContent, TextColor, sfRight), left[2], height);
                sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[3], stdRowHeight, beltFont, beltColor, sfCenter), left[3], height);
            }
            else
                sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[3], stdRowHeight, beltFont, beltColor, sfRight), left[3], height);

            // Pulleys
            CrossSect cs = Program.BeltData.FindCrossSect(solution.sProductLine, solution.sCrossSection);
            // Colour and font are reset before each pulley so a red or bold setting from the belt
            // does not carry over.
            beltColor = TextColor;
            beltFont = fntContent;
            // With no catalog pulley, a diameter is shown instead. Synchronous drives build a
            // Diameter from dDRsize cast to int, which truncates any fraction. Other drives
            // convert the datum diameter using the belt's cross section.
            if (ReportBase.IsNoneOrSpecialOrder(solution.CatalogHeaderRowBySelectedDRPulley.sPartNumber))
            {
               if (solution.bIsSynch)
                    s = (new Midelor.Shared.Units.Diameter((int)solution.dDRsize)).ToString(Units.PitchDiameterUnits, true);
                else
                    s = convertDatumDia(solution.dDRddia, cs, true);
            }
            else
                s = solution.CatalogHeaderRowBySelectedDRPulley.sPartNumber;
            // A pulley that fails IsDRPulleyNotRed is always red and bold. Only a pulley that
            // passes can get the dark-blue bold-part style.
            if (IsDRPulleyNotRed(solution))
            {
                beltColor = (IsBoldPart(solution.CatalogHeaderRowBySelectedDRPulley)) ? System.Drawing.Color.DarkBlue : TextColor;
                beltFont = (IsBoldPart(solution.CatalogHeaderRowBySelectedDRPulley)) ? fntLargeBoldContent : fntContent;
            }
            else
            {
                beltColor = System.Drawing.Color.Red;
                beltFont = fntLargeBoldContent;
            }
            sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[4], stdRowHeight, beltFont, beltColor, sfCenter), left[4], height);
            // Same reset and selection as the DriveR pulley, for the DriveN side.
            beltColor = TextColor;
            beltFont = fntContent;
            if (ReportBase.IsNoneOrSpecialOrder(solution.CatalogHeaderRowBySelectedDNPulley.sPartNumber))
            {
                if (solution.bIsSynch)
                    s = (new Midelor.Shared.Units.Diameter((int)solution.dDNsize)).ToString(Units.PitchDiameterUnits, true);
                else
                    s = convertDatumDia(solution.dDNddia, cs, true);
            }
            else
                s = solution.CatalogHeaderRowBySelectedDNPulley.sPartNumber;
            if (IsDNPulleyNotRed(solution))
            {
                beltColor = (IsBoldPart(solution.CatalogHeaderRowBySelectedDNPulley)) ? System.Drawing.Color.DarkBlue : TextColor;
                beltFont = (IsBoldPart(solution.CatalogHeaderRowBySelectedDNPulley)) ? fntLargeBoldContent : fntContent;
            }
            else
            {
                beltColor = System.Drawing.Color.Red;
                beltFont = fntLargeBoldContent;
            }
            sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[5], stdRowHeight, beltFont, beltColor, sfCenter), left[5], height);
            // The part-number cell and both pulley cells share one row, so height advances only
            // once, after the DriveN pulley.
            height += stdRowHeight;
        
            // Product No.
            if (!(Program.ProgramSettings.CheckUserLevel(UserFlags.INT_EUROPE2)))
            {
                // The product-number row is left out entirely for users at the INT_EUROPE2 level,
                // and no height is reserved for it.
                sec.AddPrintObject(ObjectTextNoClip(SharedResources.ProductNo, 0, 0, width[2], stdRowHeight, fntContent, TextColor, sfRight), left[2], height);
                s = "";
                // A fake product number leaves the belt cell empty. A none or special belt one
                // shows the non-stock text. Belt two is appended only when belt one is a real
                // item.
                if (!isFakeProdNum(solution.sSelectedBeltOne))
                {
                    s = bIsDR1NOS ? SharedResources.NonStockItem : solution.sSelectedBeltOne;
                    if (!bIsDR1NOS & bIsDR2)
                        s += " + " + solution.sSelectedBeltTwo;
                }
                sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[3], stdRowHeight, fntContent, TextColor, sfCenter), left[3], height); 

                // Pulley cells follow the same rule: fake gives empty, none or special gives
                // non-stock, and anything else gives the product number itself.
                s = isFakeProdNum(solution.sSelectedDRPulley) ? "" : (bIsDRPNOS ? SharedResources.NonStockItem : solution.sSelectedDRPulley);
                sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[4], stdRowHeight, fntContent, TextColor, sfCenter), left[4], height);

                s = isFakeProdNum(solution.sSelectedDNPulley) ? "" : (bIsDNPNOS ? SharedResources.NonStockItem : solution.sSelectedDNPulley);
                sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[5], stdRowHeight, fntContent, TextColor, sfCenter), left[5], height);
                height += stdRowHeight;
            }

            // Pitch Diameter
            sec.AddPrintObject(ObjectTextNoClip(SharedResources.PitchDiameter, 0, 0, width[2], stdRowHeight, fntContent, TextColor, sfRight), left[2], height);
            // Pitch diameter applies only to pulleys, so the belt column shows "--".
            sec.AddPrintObject(ObjectTextNoClip("--", 0, 0, width[3], stdRowHeight, fntContent, TextColor, sfCenter), left[3], height);
            sec.AddPrintObject(ObjectTextNoClip(Units.FormatPitchDiameter(solution.dDRpdia), 0, 0, width[4], stdRowHeight, fntContent, TextColor, sfCenter), left[4], height);
            sec.AddPrintObject(ObjectTextNoClip(Units.FormatPitchDiameter(solution.dDNpdia), 0, 0, width[5], stdRowHeight, fntContent, TextColor, sfCenter), left[5], height);
            height += stdRowHeight;
            // RPM
            sec.AddPrintObject(ObjectTextNoClip(SharedResources.RPMPlusColon, 0, 0, width[2], stdRowHeight, fntContent, TextColor, sfRight), left[2], height);
            // The belt RPM uses iBeltPrec. The DriveR cell shows the peak or normal driver speed
            // with the matching precision computed earlier.
            sec.AddPrintObject(ObjectTextNoClip(strFromDbl(solution.dBeltRPM, iBeltPrec, false, true), 0, 0, width[3], stdRowHeight, fntContent, TextColor, sfCenter), left[3], height);
            if (IsPeakProblem)
                sec.AddPrintObject(ObjectTextNoClip(strFromDbl(dpProblem.DriverRPMPeak, iDrPkPrec, false, true), 0, 0, width[4], stdRowHeight, fntContent, TextColor, sfCenter), left[4], height);
            else
                sec.AddPrintObject(ObjectTextNoClip(strFromDbl(dpProblem.DriverRPM, iDrPrec, false, true), 0, 0, width[4], stdRowHeight, fntContent, TextColor, sfCenter), left[4], height);
            sec.AddPrintObject(ObjectTextNoClip(strFromDbl(solution.dDNRPM, iDNPrec, false, true), 0, 0, width[5], stdRowHeight, fntContent, TextColor, sfCenter), left[5], height);
            height += stdRowHeight;
            // Rim Speed
            sec.AddPrintObject(ObjectTextNoClip(SharedResources.RimBeltSpeed, 0, 0, width[2], stdRowHeight, fntContent, TextColor, sfRight), left[2], height);
            // The belt speed is red on one critical bit. The two rim speeds below share a separate
            // test and are always colored together.
            if (TestFlag(solution.uiCriticalFlags, 256UL))
                sec.AddPrintObject(ObjectTextNoClip(Units.FormatBeltSpeed(solution.dBeltSpeed), 0, 0, width[3], stdRowHeight, fntLargeBoldContent, System.Drawing.Color.Red, sfCenter), left[3], height); 
            else
                sec.AddPrintObject(ObjectTextNoClip(Units.FormatBeltSpeed(solution.dBeltSpeed), 0, 0, width[3], stdRowHeight, fntContent, TextColor, sfCenter), left[3], height); 
            // Any one of the four tests makes both pulley rim speeds red, even if only one
            // pulley's problem flag is set.
            if (TestFlag(solution.uiCriticalFlags, 512UL) ||
                TestFlag(solution.uiCriticalFlags, 1UL) ||
                TestFlag(solution.uiDRProblemFlags, 256UL) ||
                TestFlag(solution.uiDNProblemFlags, 256UL))
            {
                sec.AddPrintObject(ObjectTextNoClip(Units.FormatBeltSpeed(solution.dDRRimSpeed), 0, 0, width[4], stdRowHeight, fntLargeBoldContent, System.Drawing.Color.Red, sfCenter), left[4], height);
                sec.AddPrintObject(ObjectTextNoClip(Units.FormatBeltSpeed(solution.dDNRimSpeed), 0, 0, width[5], stdRowHeight, fntLargeBoldContent, System.Drawing.Color.Red, sfCenter), left[5], height);
            }
            else
            {
                sec.AddPrintObject(ObjectTextNoClip(Units.FormatBeltSpeed(solution.dDRRimSpeed), 0, 0, width[4], stdRowHeight, fntContent, TextColor, sfCenter), left[4], height);
                sec.AddPrintObject(ObjectTextNoClip(Units.FormatBeltSpeed(solution.dDNRimSpeed), 0, 0, width[5], stdRowHeight, fntContent, TextColor, sfCenter), left[5], height);
            }
            height += stdRowHeight;
            // Top Width
            sec.AddPrintObject(ObjectTextNoClip(SharedResources.TopWidth, 0, 0, width[2], stdRowHeight, fntContent, TextColor, sfRight), left[2], height);
            sec.AddPrintObject(ObjectTextNoClip("--", 0, 0, width[3], stdRowHeight, fntContent, TextColor, sfCenter), left[3], height);
            // A maximum top width below 0.001 counts as absent and shows "--" before the NOS
            // check. So a zero width shows "--" even for a non-stock pulley, and NA appears only
            // when a width exists.
            if (solution.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dMaxTopWidth < 0.001)
                s = "--";
            else
                s = bIsDRPNOS  ? SharedResources.NA : Units.FormatTW(solution.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dMaxTopWidth);
            sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[4], stdRowHeight, fntContent, TextColor, sfCenter), left[4], height);
            if (solution.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dMaxTopWidth < 0.001)
                s = "--";
            else
                s = bIsDNPNOS ? SharedResources.NA : Units.FormatTW(solution.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dMaxTopWidth); 
            sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[5], stdRowHeight, fntContent, TextColor, sfCenter), left[5], height);

            height += stdRowHeight;
            // Bushing Part No
            string drPartNo = DRBushPartNumber(dpProblem, solution, false);
            string dnPartNo = DNBushPartNumber(dpProblem, solution, false);
            sec.AddPrintObject(ObjectTextNoClip(SharedResources.BushingPartNo, 0, 0, width[2], stdRowHeight, fntBoldContent, TextColor, sfRight), left[2], height);
            sec.AddPrintObject(ObjectTextNoClip("--", 0, 0, width[3], stdRowHeight, fntContent, TextColor, sfCenter), left[3], height);
            sec.AddPrintObject(ObjectTextNoClip(drPartNo, 0, 0, width[4], stdRowHeight, fntBoldContent, TextColor, sfCenter), left[4], height);
            sec.AddPrintObject(ObjectTextNoClip(dnPartNo, 0, 0, width[5], stdRowHeight, fntBoldContent, TextColor, sfCenter), left[5], height);
            height += stdRowHeight;
            // Product No
            if (!(Program.ProgramSettings.CheckUserLevel(UserFlags.INT_EUROPE2)))
            {
                // A bushing product number is blanked if the solution table has no bad-bush
                // column, if the flag is present and true, or if the number is none, special or
                // fake. IsbDRBadBushNull is checked first because reading a null typed column
                // would throw.
                drPartNo = solution.CatalogHeaderRowBySelectedDRBushing.sProductNumber;
                if (dsSolutions.DriveSolutions.Columns["bDRBadBush"] == null || (!solution.IsbDRBadBushNull() && solution.bDRBadBush) ||
                                (ReportBase.IsNoneOrSpecialOrder(drPartNo) || isFakeProdNum(drPartNo)))
                    drPartNo = "";
                dnPartNo = solution.CatalogHeaderRowBySelectedDNBushing.sProductNumber;
                if (dsSolutions.DriveSolutions.Columns["bDNBadBush"] == null || (!solution.IsbDNBadBushNull() && solution.bDNBadBush) ||
                                (ReportBase.IsNoneOrSpecialOrder(dnPartNo) || isFakeProdNum(dnPartNo)))
                    dnPartNo = "";
                // The bushing product row is drawn only when both sides have a number; if either
                // side is blank, the whole row and its height are skipped.
                if (drPartNo.Length > 0 && dnPartNo.Length > 0)
                {
                    sec.AddPrintObject(ObjectTextNoClip(SharedResources.BushingProductNo, 0, 0, width[2], stdRowHeight, fntContent, TextColor, sfRight), left[2], height);
                    sec.AddPrintObject(ObjectTextNoClip("--", 0, 0, width[3], stdRowHeight, fntContent, TextColor, sfCenter), left[3], height);
                    sec.AddPrintObject(ObjectTextNoClip(drPartNo, 0, 0, width[4], stdRowHeight, fntContent, TextColor, sfCenter), left[4], height);
                    sec.AddPrintObject(ObjectTextNoClip(dnPartNo, 0, 0, width[5], stdRowHeight, fntContent, TextColor, sfCenter), left[5], height);
                    height += stdRowHeight;
                }
            }
            // Bore or Shaft Diameter
            sec.AddPrintObject(ObjectTextNoClip(SharedResources.Bore, 0, 0, width[2], stdRowHeight, fntContent, TextColor, sfRight), left[2], height);
            sec.AddPrintObject(ObjectTextNoClip("--", 0, 0, width[3], stdRowHeight, fntContent, TextColor, sfCenter), left[3], height);

            // Font and colour for the DriveR bore cell; the red branch below changes them.
            System.Drawing.Font secondColumnFnt = fntContent;
            System.Drawing.Color secondColumnColor = TextColor;
            if (ReportBase.IsNoneOrSpecialOrder(solution.CatalogHeaderRowBySelectedDRBushing.sPartNumber))
            {
                s = "--";
            }
            else if (Midelor.Shared.Util.NearEquals(solution.CatalogHeaderRowBySelectedDRBushing.BushingsTableRow.dBore, dpProblem.DRShaftDia.ConvertTo(Midelor.Shared.Units.LengthUnitType.inch), 0.0001) )
            {
                // The bushing bore matches the shaft diameter, converted to inches, within 0.0001.
                // The bushing's own bore is shown, or NA when the pulley is non-stock.
                s = (bIsDRPNOS ? SharedResources.NA : Units.FormatBore(solution.CatalogHeaderRowBySelectedDRBushing.BushingsTableRow.dBore));
            }
            else if (dpProblem.DRShaftDia.Value > 0)
            {
                // A shaft diameter was given but the bushing bore does not match it. The pulley's
                // bore range is shown red and bold in the shaft's units.
                secondColumnColor = System.Drawing.Color.Red;
                secondColumnFnt = fntLargeBoldContent;
                s = (bIsDRPNOS) ? SharedResources.NA : Units.FormatBore(solution.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dMinBore, solution.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dMaxBore, dpProblem.DRShaftDia.Units);
                // Fallback for text too wide for column 4: the range is tried as full text, then
                // with the minimum in the shorter FormatBoreA form, then with both ends in that
                // form. Each try is measured in the current font, and the last one is kept even if
                // it still overflows.
                if ((int)(document.MeasureString(s, secondColumnFnt).Width) > width[4])
                    s = String.Format("{0} - {1}", FormatBoreA(solution.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dMinBore, dpProblem.DRShaftDia.Units),
                        Units.FormatBore(solution.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dMaxBore, Midelor.Shared.Units.LengthUnitType.inch, dpProblem.DRShaftDia.Units));
                if ((int)(document.MeasureString(s, secondColumnFnt).Width) > width[4])
                    s = String.Format("{0} - {1}", FormatBoreA(solution.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dMinBore, dpProblem.DRShaftDia.Units),
                        FormatBoreA(solution.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dMaxBore, dpProblem.DRShaftDia.Units));
            } 
            else
            {
                // No shaft diameter was given (value 0 or less). The same bore range and fallbacks
                // are used, but in normal colour.
                s = (bIsDRPNOS) ? SharedResources.NA : Units.FormatBore(solution.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dMinBore, solution.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dMaxBore, dpProblem.DRShaftDia.Units);
                if ((int)(document.MeasureString(s, secondColumnFnt).Width) > width[4])
                    s = String.Format("{0} - {1}", FormatBoreA(solution.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dMinBore, dpProblem.DRShaftDia.Units),
                        Units.FormatBore(solution.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dMaxBore, Midelor.Shared.Units.LengthUnitType.inch, dpProblem.DRShaftDia.Units));
                if ((int)(document.MeasureString(s, secondColumnFnt).Width) > width[4])
                    s = String.Format("{0} - {1}", FormatBoreA(solution.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dMinBore, dpProblem.DRShaftDia.Units),
                        FormatBoreA(solution.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dMaxBore, dpProblem.DRShaftDia.Units));
            }
            sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[4], stdRowHeight, secondColumnFnt, secondColumnColor, sfCenter), left[4], height);

            secondColumnColor = TextColor;
            secondColumnFnt = fntContent;
            // The DriveN bore cell repeats the DriveR logic with the DriveN bushing, pulley and
            // shaft diameter. Colour and font are reset first.
            if (ReportBase.IsNoneOrSpecialOrder(solution.CatalogHeaderRowBySelectedDNBushing.sPartNumber))
            {
                s = "--";
            }
            else if (Midelor.Shared.Util.NearEquals(solution.CatalogHeaderRowBySelectedDNBushing.BushingsTableRow.dBore, dpProblem.DNShaftDia.ConvertTo(Midelor.Shared.Units.LengthUnitType.inch), 0.0001))
            {
                s = (bIsDNPNOS ? SharedResources.NA : Units.FormatBore(solution.CatalogHeaderRowBySelectedDNBushing.BushingsTableRow.dBore));
            }
            else if (dpProblem.DNShaftDia.Value > 0)
            {
                secondColumnColor = System.Drawing.Color.Red;
                secondColumnFnt = fntLargeBoldContent;
                s = (bIsDNPNOS) ? SharedResources.NA : Units.FormatBore(solution.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dMinBore, solution.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dMaxBore, dpProblem.DNShaftDia.Units);
                if ((int)(document.MeasureString(s, secondColumnFnt).Width) > width[4])
                   s = String.Format("{0} - {1}", FormatBoreA(solution.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dMinBore, dpProblem.DNShaftDia.Units),
                       Units.FormatBore(solution.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dMaxBore, Midelor.Shared.Units.LengthUnitType.inch, dpProblem.DNShaftDia.Units));
                if ((int)(document.MeasureString(s, secondColumnFnt).Width) > width[4])
                   s = String.Format("{0} - {1}", FormatBoreA(solution.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dMinBore, dpProblem.DNShaftDia.Units),
                        FormatBoreA(solution.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dMaxBore, dpProblem.DNShaftDia.Units));
             }
            else{
                s = (bIsDNPNOS) ? SharedResources.NA : Units.FormatBore(solution.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dMinBore, solution.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dMaxBore, dpProblem.DNShaftDia.Units);
                if ((int)(document.MeasureString(s, secondColumnFnt).Width) > width[4])
                    s = String.Format("{0} - {1}", FormatBoreA(solution.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dMinBore, dpProblem.DNShaftDia.Units),
                        Units.FormatBore(solution.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dMaxBore, Midelor.Shared.Units.LengthUnitType.inch, dpProblem.DNShaftDia.Units));
                if ((int)(document.MeasureString(s, secondColumnFnt).Width) > width[4])
                    s = String.Format("{0} - {1}", FormatBoreA(solution.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dMinBore, dpProblem.DNShaftDia.Units),  
                        FormatBoreA(solution.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dMaxBore, dpProblem.DNShaftDia.Units));
            }
            sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[5], stdRowHeight, secondColumnFnt, secondColumnColor, sfCenter), left[5], height);
            height += stdRowHeight;
            // Bolt Torque
            if (dsSolutions.BushingsTable.Columns["dBoltTorque"] != null)
            {
                // Torque rows are built only when the bushings table has a dBoltTorque column.
                // Every text starts as "--" so sides without data print placeholders.
                secondColumnFnt = fntContent;
                secondColumnColor = TextColor;
                string boltTorqueDR = "--";
                string maxBshgTorqueDN = "--";
                string maxBshgTorqueDR = "--";
                string boltTorqueDN = "--";
                string drTorqueAtBushing = "--";
                string dnTorqueAtBushing = "--";
                double dDRBshgTorque = 0.0;
                double dDNBshgTorque = 0.0;
                bool bDrawBoltTorque = false;

                // A side gets torque texts only if its bushing is real and its pulley is not
                // non-stock. A rated or bolt torque of 0 or less stays "--". Either side
                // qualifying turns on the bolt-torque rows.
                if (!(ReportBase.IsNoneOrSpecialOrder(solution.CatalogHeaderRowBySelectedDRBushing.sPartNumber)
                    || bIsDRPNOS))
                {
                    maxBshgTorqueDR = (solution.CatalogHeaderRowBySelectedDRBushing.BushingsTableRow.dRatedTorque <= 0.0) ? "--" : Units.FormatBoltTorque(solution.CatalogHeaderRowBySelectedDRBushing.BushingsTableRow.dRatedTorque);
                    boltTorqueDR = (solution.CatalogHeaderRowBySelectedDRBushing.BushingsTableRow.dBoltTorque <= 0.0) ? "--" : Units.FormatBoltTorque(solution.CatalogHeaderRowBySelectedDRBushing.BushingsTableRow.dBoltTorque);
                    bDrawBoltTorque = true;
                }
                if (!(ReportBase.IsNoneOrSpecialOrder(solution.CatalogHeaderRowBySelectedDNBushing.sPartNumber) || bIsDNPNOS))
                {
                    maxBshgTorqueDN = (solution.CatalogHeaderRowBySelectedDNBushing.BushingsTableRow.dRatedTorque <= 0.0) ? "--" : Units.FormatBoltTorque(solution.CatalogHeaderRowBySelectedDNBushing.BushingsTableRow.dRatedTorque);
                    boltTorqueDN = (solution.CatalogHeaderRowBySelectedDNBushing.BushingsTableRow.dBoltTorque <= 0.0) ? "--" : Units.FormatBoltTorque(solution.CatalogHeaderRowBySelectedDNBushing.BushingsTableRow.dBoltTorque);
                    bDrawBoltTorque = true;
                }
                // Torque at each bushing is the load converted to lb-in at that side's speed:
                // DriverRPM for DriveR and dDNRPM for DriveN.
                dDRBshgTorque = dpProblem.HP.ConvertTo(Midelor.Shared.Units.LoadUnitType.LbIn, dpProblem.DriverRPM);
                dDNBshgTorque = dpProblem.HP.ConvertTo(Midelor.Shared.Units.LoadUnitType.LbIn, solution.dDNRPM);
                if (IsPeakProblem)
                {
                    // For peak problems only the DriveR torque is recomputed, from hp and the peak
                    // speed: 10 hp at 1750 rpm gives 10 * 63025 / 1750 ≈ 360.1. The DriveN value
                    // is unchanged.
                    dDRBshgTorque = dpProblem.HP.ConvertTo(Midelor.Shared.Units.LoadUnitType.hp) * 63025 / dpProblem.DriverRPMPeak;
                }
                drTorqueAtBushing = Units.FormatBoltTorque(dDRBshgTorque);
                dnTorqueAtBushing = Units.FormatBoltTorque(dDNBshgTorque);
                bool bAdvisoryFlag = false;
                if (bDrawBoltTorque)
                {
                    // The advisory is raised when a side's computed torque exceeds its bushing's
                    // rated torque. Sides with a non-stock pulley or a bushing named exactly
                    // "None" are skipped.
                    if (!bIsDRPNOS && solution.sSelectedDRBushing != "None" && dDRBshgTorque > solution.CatalogHeaderRowBySelectedDRBushing.BushingsTableRow.dRatedTorque)
                    {
                        bAdvisoryFlag = true;
                    }
                    if (!bIsDNPNOS && solution.sSelectedDNBushing != "None" && dDNBshgTorque > solution.CatalogHeaderRowBySelectedDNBushing.BushingsTableRow.dRatedTorque)
                    {
                        bAdvisoryFlag = true;
                    }
                    // With the advisory, two extra rows (torque at bushing and maximum bushing
                    // torque) go above the bolt-torque row. Without it only the bolt-torque row is
                    // drawn.
                    if (bAdvisoryFlag)
                    {
                        sec.AddPrintObject(ObjectTextNoClip(SharedResources.TorqueAtBushing, 0, 0, width[2], stdRowHeight, fntContent, TextColor, sfRight), left[2], height);
                        sec.AddPrintObject(ObjectTextNoClip("--", 0, 0, width[3], stdRowHeight, fntContent, TextColor, sfCenter), left[3], height);
                        sec.AddPrintObject(ObjectTextNoClip(drTorqueAtBushing, 0, 0, width[4], stdRowHeight, secondColumnFnt, secondColumnColor, sfCenter), left[4], height);
                        sec.AddPrintObject(ObjectTextNoClip(dnTorqueAtBushing, 0, 0, width[5], stdRowHeight, secondColumnFnt, secondColumnColor, sfCenter), left[5], height);
                        height += stdRowHeight;
                        sec.AddPrintObject(ObjectTextNoClip(SharedResources.MaxBushingTorque, 0, 0, width[2], stdRowHeight, fntContent, TextColor, sfRight), left[2], height);
                        sec.AddPrintObject(ObjectTextNoClip("--", 0, 0, width[3], stdRowHeight, fntContent, TextColor, sfCenter), left[3], height);
                        sec.AddPrintObject(ObjectTextNoClip(maxBshgTorqueDR, 0, 0, width[4], stdRowHeight, secondColumnFnt, secondColumnColor, sfCenter), left[4], height);
                        sec.AddPrintObject(ObjectTextNoClip(maxBshgTorqueDN, 0, 0, width[5], stdRowHeight, secondColumnFnt, secondColumnColor, sfCenter), left[5], height);
                        height += stdRowHeight;
                    }
                    // The bolt-torque row is drawn whenever either side qualified, whether or not
                    // the advisory was raised.
                    sec.AddPrintObject(ObjectTextNoClip(SharedResources.BoltTorque, 0, 0, width[2], stdRowHeight, fntContent, TextColor, sfRight), left[2], height);
                    sec.AddPrintObject(ObjectTextNoClip("--", 0, 0, width[3], stdRowHeight, fntContent, TextColor, sfCenter), left[3], height);
                    sec.AddPrintObject(ObjectTextNoClip(boltTorqueDR, 0, 0, width[4], stdRowHeight, secondColumnFnt, secondColumnColor, sfCenter), left[4], height);
                    sec.AddPrintObject(ObjectTextNoClip(boltTorqueDN, 0, 0, width[5], stdRowHeight, secondColumnFnt, secondColumnColor, sfCenter), left[5], height);
                    height += stdRowHeight;
                }
                else
                {
                    // With no qualifying bushing, only European-market solutions whose cross
                    // section contains "8VP" or "19M" still get the torque-at-bushing row. The
                    // rated and bolt torque rows are left out.
                    if (solution.sProductMarket == "European")
                    {
                        if (solution.sCrossSection.Contains("8VP") || solution.sCrossSection.Contains("19M"))
                        {
                            sec.AddPrintObject(ObjectTextNoClip(SharedResources.TorqueAtBushing, 0, 0, width[2], stdRowHeight, fntContent, TextColor, sfRight), left[2], height);
                            sec.AddPrintObject(ObjectTextNoClip("--", 0, 0, width[3], stdRowHeight, fntContent, TextColor, sfCenter), left[3], height);
                            sec.AddPrintObject(ObjectTextNoClip(drTorqueAtBushing, 0, 0, width[4], stdRowHeight, secondColumnFnt, secondColumnColor, sfCenter), left[4], height);
                            sec.AddPrintObject(ObjectTextNoClip(dnTorqueAtBushing, 0, 0, width[5], stdRowHeight, secondColumnFnt, secondColumnColor, sfCenter), left[5], height);
                            height += stdRowHeight;
                        }
                    }
                }
            }
            // Weight
            sec.AddPrintObject(ObjectTextNoClip(SharedResources.Weight, 0, 0, width[2], stdRowHeight, fntContent, TextColor, sfRight), left[2], height);
            // Belt weight is the unit weight times the belt count: 0.8 per belt times 3 gives
            // FormatWeight(2.4). A second belt's total is appended after " / ".
            s = bIsDR1NOS ? SharedResources.NA : Units.FormatWeight(solution.CatalogHeaderRowBySelectedBeltOne.dTotalWeight * solution.iNumberofBeltsOne);
            if (!bIsDR1NOS & bIsDR2)
                s = s + " / " + Units.FormatWeight(solution.CatalogHeaderRowBySelectedBelt2.dTotalWeight * solution.iNumberOfBeltsTwo);
            sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[3], stdRowHeight, fntContent, TextColor, sfCenter), left[3], height);

            // As with top width, a pulley weight below 0.001 prints "--" before the NOS check. NA
            // appears only for a non-stock pulley that has a weight.
            if (solution.CatalogHeaderRowBySelectedDRPulley.dTotalWeight < 0.001)
                s = "--";
            else
                s = bIsDRPNOS ? SharedResources.NA : Units.FormatWeight(solution.CatalogHeaderRowBySelectedDRPulley.dTotalWeight);
            sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[4], stdRowHeight, fntContent, TextColor, sfCenter), left[4], height);
            if (solution.CatalogHeaderRowBySelectedDNPulley.dTotalWeight < 0.001)
                s = "--";
            else
                s = bIsDNPNOS ? SharedResources.NA : Units.FormatWeight(solution.CatalogHeaderRowBySelectedDNPulley.dTotalWeight);
            sec.AddPrintObject(ObjectTextNoClip(s, 0, 0, width[5], stdRowHeight, fntContent, TextColor, sfCenter), left[5], height);
            height += stdRowHeight;

            // The section ends below whichever half is taller; the energy-savings line, if any,
            // starts here.
            bottom = Math.Max(bottom, height);

            // The savings line is shown only for synchronous belt drives that are not roller
            // chain, and only when basic energy savings are enabled.
            if (solution.bIsSynch && !dpProblem.RollerChain && showBasicES)
            {
                // Annual kWh saved is tripled and printed through ToString, not strFromDbl: 1200
                // gives " 3600 KWh". The tripled cost saving is appended only when SavingsYearTwo
                // is positive.
                s = " " + (dpProblem.myDEN.KWHSaved * 3).ToString() + " KWh";
                if (dpProblem.myDEN.SavingsYearTwo > 0)
                    s += " - " + convertCurrency(dpProblem.myDEN.ESCostsSaved * 3);
                // The label sits in column 0 and the text runs from column 1 to the right edge of
                // the usable page, across the grid columns.
                sec.AddPrintObject(ObjectTextNoClip(SharedResources.EnergySavings_this + ":", 0, 0, width[0], stdRowHeight, fntContent, TextColor, sfRight), left[0], bottom);
                sec.AddPrintObject(ObjectTextNoClip(SharedResources.EnergySavingsReport_CanSave + s, 0, 0,
                    this.usablePageSize.Width - left[1], stdRowHeight, fntContent, TextColor, sfLeft), left[1], bottom);
                bottom += stdRowHeight;
            }

            // Five units of padding go below the last row. The header height is the minimum, so
            // even an empty body keeps room for the title.
            this.selDriveHeight = Math.Max(secHeight, bottom + 5);

            // The caller places the returned section and reads its height from selDriveHeight,
            // which is set only by this step.
            return sec;
        }
    }
}
