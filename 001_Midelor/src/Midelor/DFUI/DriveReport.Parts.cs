/*
 * Builds the printed energy-savings section of a drive report and holds helper checks and
 * formatters for belt and pulley rows. sectionEnergySavingsResults lays out a six-column results
 * grid, then a payback table, by placing text into a PrintGroupWrapper whose CurrentY the code
 * moves down one row at a time. It reads the cost and energy figures from dpProblem.myDEN, and it
 * also writes dpProblem.myDEN.mtrpwr. It leaves the section height in the class field
 * energyHeight. The pulley checks read selected catalog rows and problem flags from a
 * DriveSolutionsRow, and ShortBeltPartNo and FormatTime turn belt counts and payback years into
 * display strings.
 */
using Midelor.Shared;
using Midelor.WWDFService;
using ALVIRIO.PrintPreview;
using Midelor.WinControls;

namespace Midelor.DFUI
{
    using D = DSProblemSolution;
    using DSE = DSDriveEnergy;
    internal partial class DriveReport : ReportBase
    {
        #region Energy Savings
        /// <summary>
        /// Returns the finished group object. Energy figures appear only for electric-motor drives
        /// that are not roller chain, and the same test hides the energy column in the payback
        /// table.
        /// </summary>
        ALVIRIO.Reporting.ReportSection sectionEnergySavingsResults()
        {
            int yPos = 0;
            PrintGroupWrapper xpg = new PrintGroupWrapper(this);
            // Six columns used as label/value pairs: even columns hold right-aligned labels and
            // odd columns hold left-aligned values.
            int[] widths = { 170, 60, 170, 60, 170, 60 };
            int[] gaps = { 5, 5, 5, 5, 0 };

            int[] bases = new int[widths.Length];
            bases[0] = (int)(paperScaleFactor * 30) + pageMargins.Left;

            xpg.Initialize(0, 25, widths, gaps);

            xpg.CurrentY = 0;

            // Draws a rule across the usable width at the top, then the title at y 2. CurrentY is
            // then set to 5 so the first grid row sits below the title.
            string secTitle = SharedResources.SectionTitle_Results;
            int h2 = 12;
            xpg.AddObject(new ObjectLine(0, yPos, (int)usablePageSize.Width, yPos, 1, TextColor), pageMargins.Left, yPos);
            xpg.AddObject(new ObjectText(secTitle, 10, 2, usablePageSize.Width, 20, fntHead2, TextColor, sfLeft), pageMargins.Left, 2);
            xpg.CurrentY = 5;


            // Stores motor power in kW in myDEN.mtrpwr, converted from HP at the peak driver RPM
            // when IsPeakProblem is set and at the normal driver RPM otherwise. This writes to the
            // shared problem object, not only to the report.
            if (IsPeakProblem)
                dpProblem.myDEN.mtrpwr = dpProblem.HP.ConvertTo(Midelor.Shared.Units.LoadUnitType.kw, dpProblem.DriverRPMPeak);
            else
                dpProblem.myDEN.mtrpwr = dpProblem.HP.ConvertTo(Midelor.Shared.Units.LoadUnitType.kw, dpProblem.DriverRPM);


            // Two energy rows: hours, kWh used and kWh saved per year, then cost per kWh, total
            // energy cost and cost saved per year.
            if (!dpProblem.RollerChain && dpProblem.isElectricMotor)
            {
                xpg.AddText(SharedResources.EnergySavingsReport_HoursPerYear + ":", 0, FontType.Small, AlignType.Right);
                xpg.AddText(strFromDbl(dpProblem.myDEN.HoursPerYear, 0), 1, FontType.Small, AlignType.Left);

                xpg.AddText(SharedResources.EnergySavingsReport_KWhPerYear + ":", 2, FontType.Small, AlignType.Right);
                xpg.AddText(strFromDbl((double)dpProblem.myDEN.KWHUsed, 0), 3, FontType.Small, AlignType.Left);

                xpg.AddText(SharedResources.EnergySavingsReport_SavingsPerYear + ":", 4, FontType.Small, AlignType.Right);
                xpg.AddText(strFromDbl((double)dpProblem.myDEN.KWHSaved, 0) + " KWh", 5, FontType.Small, AlignType.Left);
                xpg.CurrentY += stdRowHeight;

                xpg.AddText(SharedResources.EnergySavingsReport_EnergyCostPerKWh + ":", 0, FontType.Small, AlignType.Right);
                xpg.AddText(convertCurrency(dpProblem.myDEN.dPowerCost), 1, FontType.Small, AlignType.Left);

                xpg.AddText(SharedResources.EnergySavingsReport_TotalEnergyCost + ":", 2, FontType.Small, AlignType.Right);
                xpg.AddText(convertCurrency(dpProblem.myDEN.ESCosts), 3, FontType.Small, AlignType.Left);

                xpg.AddText(SharedResources.EnergySavingsReport_SavingsPerYear + ":", 4, FontType.Small, AlignType.Right);
                xpg.AddText(convertCurrency(dpProblem.myDEN.ESCostsSaved), 5, FontType.Small, AlignType.Left);
            }
            // Runs whether or not the energy rows were written, so without them the labor row
            // starts one row below the title area and leaves no blank gap.
            xpg.CurrentY += stdRowHeight;

            xpg.AddText(SharedResources.EnergySavingsWizard_groupBoxLaborRate + ":", 0, FontType.Small, AlignType.Right);
            xpg.AddText(convertCurrency(dpProblem.myDEN.MaintLaborRate) + " " + SharedResources.EnergySavingsWizard_PerHour, 1, FontType.Small, AlignType.Left);

            xpg.AddText(SharedResources.EnergySavingsWizard_groupBoxReplacement + ":", 2, FontType.Small, AlignType.Right);
            // A positive count gets its unit text appended. Zero or a negative value is printed as
            // a bare number. The same pattern repeats for the hours and frequency values below.
            if (dpProblem.myDEN.ReplacementFreq > 0)
                xpg.AddText(strFromDbl(dpProblem.myDEN.ReplacementFreq, 0) + " / " + SharedResources.EnergySavingsWizard_label14, 3, FontType.Small, AlignType.Left);
            else
                xpg.AddText(strFromDbl(dpProblem.myDEN.ReplacementFreq, 0), 3, FontType.Small, AlignType.Left);

            xpg.AddText(SharedResources.EnergySavingsWizard_label19 + ":", 4, FontType.Small, AlignType.Right);
            if (dpProblem.myDEN.HoursToReplace > 0)
                xpg.AddText(strFromDbl(dpProblem.myDEN.HoursToReplace, 1) + " " + SharedResources.EnergySavingsWizard_lblManHours, 5, FontType.Small, AlignType.Left);
            else
                xpg.AddText(strFromDbl(dpProblem.myDEN.HoursToReplace, 1), 5, FontType.Small, AlignType.Left);

            xpg.CurrentY += stdRowHeight;

            xpg.AddText(SharedResources.EnergySavingsWizard_lblInspectionRetension + ":", 0, FontType.Small, AlignType.Right);
            if (dpProblem.myDEN.MaintFreq > 0)
                xpg.AddText(strFromDbl(dpProblem.myDEN.MaintFreq, 0) + " " + SharedResources.EnergySavingsWizard_label14, 1, FontType.Small, AlignType.Left);
            else
                xpg.AddText(strFromDbl(dpProblem.myDEN.MaintFreq, 0), 1, FontType.Small, AlignType.Left);

            xpg.AddText(SharedResources.EnergySavingsWizard_lblRetensionTime + ":", 2, FontType.Small, AlignType.Right);
            if (dpProblem.myDEN.MaintRate > 0)
                xpg.AddText(strFromDbl(dpProblem.myDEN.MaintRate, 1) + " " + SharedResources.EnergySavingsWizard_lblManHours, 3, FontType.Small, AlignType.Left);
            else
                xpg.AddText(strFromDbl(dpProblem.myDEN.MaintRate, 1), 3, FontType.Small, AlignType.Left);

            xpg.AddText(SharedResources.EnergySavingsWizard_lblRelatedCosts + ":", 4, FontType.Small, AlignType.Right);
            xpg.AddText(convertCurrency(dpProblem.myDEN.RelatedCosts), 5, FontType.Small, AlignType.Left);

            xpg.CurrentY += stdRowHeight;

            xpg.AddText(SharedResources.EnergySavingsWizard_label16 + ":", 0, FontType.Small, AlignType.Right);
            if (dpProblem.myDEN.HoursofLostProd > 0)
                xpg.AddText(strFromDbl(dpProblem.myDEN.HoursofLostProd, 1) + " " + SharedResources.EnergySavingsReport_HoursPerYear, 1, FontType.Small, AlignType.Left);
            else
                xpg.AddText(strFromDbl(dpProblem.myDEN.HoursofLostProd, 1), 1, FontType.Small, AlignType.Left);

            // Columns 2 and 3 stay empty in this row, so lost-production hours and the
            // lost-production rate sit at the two outer pairs.
            xpg.AddText(SharedResources.EnergySavingsWizard_label11 + ":", 4, FontType.Small, AlignType.Right);
            xpg.AddText(convertCurrency(dpProblem.myDEN.LostProdRate), 5, FontType.Small, AlignType.Left);

            // Two rows of space, plus 5 more, before the boxed payback heading.
            xpg.CurrentY += stdRowHeight * 2;

            xpg.CurrentY += 5;
            // The box below starts at CurrentY and is stdRowHeight + 10 high, so this y is its
            // vertical middle. The side rules are drawn at that height and meet the box halfway
            // down.
            int yPayback = xpg.CurrentY + stdRowHeight / 2 + 5;
            xpg.AddObject(new ObjectLine(0, 0, 200 - pageMargins.Left, 0, 1, TextColor), pageMargins.Left, yPayback);
            xpg.AddObject(new ObjectLine(0, 0, usablePageSize.Width - 575, 0, 1, TextColor), usablePageSize.Width - 200, yPayback);
            xpg.AddObject(new ObjectRectangle(0, 0, usablePageSize.Width - 400, stdRowHeight + 10, 1, TextColor, false, TextColor), 200, xpg.CurrentY);
            xpg.AddObject(new ObjectText(SharedResources.EnergySavingsReport_PaybackAnalysis, 0, 0, usablePageSize.Width, stdRowHeight, fntLargeBoldContent, TextColor, sfCenter), 0, xpg.CurrentY + 5);
            xpg.CurrentY += stdRowHeight;
            xpg.CurrentY += stdRowHeight;

            // The payback table uses its own layout. Column 0 holds the row labels (year 1, year
            // 2, year 3, total, payback), and columns 1 to 5 hold part cost, energy, maintenance,
            // production and net savings.
            widths = new int[] { 150, 110, 110, 110, 110, 110 };
            gaps = new int[] { 5, 5, 5, 5, 5, 5 };

            xpg.Initialize(0, 25, widths, gaps);

            // Two header lines, for example "Part Cost" over "Saved", with the savings column
            // headed by the loss text.
            xpg.AddText(SharedResources.EnergySavingsReport_PartCost, 1, FontType.Bold, AlignType.Right);
            if (!dpProblem.RollerChain && dpProblem.isElectricMotor)
            {
                xpg.AddText(SharedResources.EnergySavingsReport_EnergySaved, 2, FontType.Bold, AlignType.Right);
            }

            xpg.AddText(SharedResources.EnergySavingsReport_MaintSaved, 3, FontType.Bold, AlignType.Right);
            xpg.AddText(SharedResources.EnergySavingsReport_ProdSaved, 4, FontType.Bold, AlignType.Right);
            xpg.AddText(SharedResources.EnergySavingsReport_Savings, 5, FontType.Bold, AlignType.Right);
            xpg.CurrentY += stdRowHeight;

            xpg.AddText(SharedResources.EnergySavingsReport_Saved, 1, FontType.Bold, AlignType.Right);
            if (!dpProblem.RollerChain && dpProblem.isElectricMotor)
            {
                xpg.AddText(SharedResources.EnergySavingsReport_Saved, 2, FontType.Bold, AlignType.Right);
            }
            xpg.AddText(SharedResources.EnergySavingsReport_Saved, 3, FontType.Bold, AlignType.Right);
            xpg.AddText(SharedResources.EnergySavingsReport_Saved, 4, FontType.Bold, AlignType.Right);
            xpg.AddText(SharedResources.EnergySavingsReport_Loss, 5, FontType.Bold, AlignType.Right);
            xpg.CurrentY += stdRowHeight;

            xpg.AddText(SharedResources.EnergySavingsReport_Year1 + ":", 0, FontType.Bold, AlignType.Right);
            // Year-1 part cost is the immediate replacement cost plus one year of belt
            // replacements minus the cost of the synchronous parts. For example, ReplaceNowCost
            // 100, VBeltCost 50, ReplacementFreq 2 and SyncCost 500 give 100 + 100 - 500 = -400.
            xpg.AddText(convertCurrency(dpProblem.myDEN.ReplaceNowCost + dpProblem.myDEN.VBeltCost * dpProblem.myDEN.ReplacementFreq - dpProblem.myDEN.SyncCost), 1, FontType.Normal, AlignType.Right);
            if (!dpProblem.RollerChain && dpProblem.isElectricMotor)
            {
                xpg.AddText(convertCurrency(dpProblem.myDEN.ESCostsSaved), 2, FontType.Normal, AlignType.Right);
            }
            xpg.AddText(convertCurrency(dpProblem.myDEN.MaintCosts), 3, FontType.Normal, AlignType.Right);
            xpg.AddText(convertCurrency(dpProblem.myDEN.ProdCosts), 4, FontType.Normal, AlignType.Right);
            // Net savings are bold only when positive. A zero or negative year is printed in
            // normal weight.
            if (dpProblem.myDEN.SavingsYearOne > 0)
                xpg.AddText(convertCurrency(dpProblem.myDEN.SavingsYearOne), 5, FontType.Bold, AlignType.Right);
            else
                xpg.AddText(convertCurrency(dpProblem.myDEN.SavingsYearOne), 5, FontType.Normal, AlignType.Right);
            xpg.CurrentY += stdRowHeight;

            if (dpProblem.myDEN.SavingsYearTwo > 0)
                xpg.AddText(SharedResources.EnergySavingsReport_Year2 + ":", 0, FontType.Bold, AlignType.Right);
            else
                xpg.AddText(SharedResources.EnergySavingsReport_Year2 + ":", 0, FontType.Normal, AlignType.Right);

            // Years 2 and 3 carry only the yearly belt cost, VBeltCost × ReplacementFreq, with no
            // one-time costs.
            xpg.AddText(convertCurrency(dpProblem.myDEN.VBeltCost * dpProblem.myDEN.ReplacementFreq), 1, FontType.Normal, AlignType.Right);
            if (!dpProblem.RollerChain && dpProblem.isElectricMotor)
            {
                xpg.AddText(convertCurrency(dpProblem.myDEN.ESCostsSaved), 2, FontType.Normal, AlignType.Right);
            }
            xpg.AddText(convertCurrency(dpProblem.myDEN.MaintCosts), 3, FontType.Normal, AlignType.Right);
            xpg.AddText(convertCurrency(dpProblem.myDEN.ProdCosts), 4, FontType.Normal, AlignType.Right);
            if (dpProblem.myDEN.SavingsYearTwo > 0)
                xpg.AddText(convertCurrency(dpProblem.myDEN.SavingsYearTwo), 5, FontType.Bold, AlignType.Right);
            else
                xpg.AddText(convertCurrency(dpProblem.myDEN.SavingsYearTwo), 5, FontType.Normal, AlignType.Right);
            xpg.CurrentY += stdRowHeight;

            // Year 3 repeats the year-2 figures and uses SavingsYearTwo both for the bold test and
            // for its value.
            if (dpProblem.myDEN.SavingsYearTwo > 0)
                xpg.AddText(SharedResources.EnergySavingsReport_Year3 + ":", 0, FontType.Bold, AlignType.Right);
            else
                xpg.AddText(SharedResources.EnergySavingsReport_Year3 + ":", 0, FontType.Normal, AlignType.Right);

            xpg.AddText(convertCurrency(dpProblem.myDEN.VBeltCost * dpProblem.myDEN.ReplacementFreq), 1, FontType.Normal, AlignType.Right);
            if (!dpProblem.RollerChain && dpProblem.isElectricMotor)
            {
                xpg.AddText(convertCurrency(dpProblem.myDEN.ESCostsSaved), 2, FontType.Normal, AlignType.Right);
            }
            xpg.AddText(convertCurrency(dpProblem.myDEN.MaintCosts), 3, FontType.Normal, AlignType.Right);
            xpg.AddText(convertCurrency(dpProblem.myDEN.ProdCosts), 4, FontType.Normal, AlignType.Right);
            if (dpProblem.myDEN.SavingsYearTwo > 0)
                xpg.AddText(convertCurrency(dpProblem.myDEN.SavingsYearTwo), 5, FontType.Bold, AlignType.Right);
            else
                xpg.AddText(convertCurrency(dpProblem.myDEN.SavingsYearTwo), 5, FontType.Normal, AlignType.Right);
            xpg.CurrentY += stdRowHeight;

            xpg.AddText(SharedResources.EnergySavingsReport_3YearTotal + ":", 0, FontType.Bold, AlignType.Right);
            // Equals the year-1 part cost plus two more years of belt cost. With the numbers
            // above: -400 + 100 + 100 = -200.
            xpg.AddText(convertCurrency(dpProblem.myDEN.ReplaceNowCost + (dpProblem.myDEN.VBeltCost * dpProblem.myDEN.ReplacementFreq) - dpProblem.myDEN.SyncCost + (dpProblem.myDEN.VBeltCost * dpProblem.myDEN.ReplacementFreq) + (dpProblem.myDEN.VBeltCost * dpProblem.myDEN.ReplacementFreq)), 1, FontType.Bold, AlignType.Right);
            if (!dpProblem.RollerChain && dpProblem.isElectricMotor)
            {
                xpg.AddText(convertCurrency(dpProblem.myDEN.ESCostsSaved * 3), 2, FontType.Bold, AlignType.Right);
            }
            xpg.AddText(convertCurrency(dpProblem.myDEN.MaintCosts * 3), 3, FontType.Bold, AlignType.Right);
            xpg.AddText(convertCurrency(dpProblem.myDEN.ProdCosts * 3), 4, FontType.Bold, AlignType.Right);
            // Three-year net savings is year one plus twice year two, which matches the year-3 row
            // repeating year 2.
            xpg.AddText(convertCurrency(dpProblem.myDEN.SavingsYearTwo * 2 + dpProblem.myDEN.SavingsYearOne), 5, FontType.Bold, AlignType.Right);
            xpg.CurrentY += stdRowHeight;

            xpg.CurrentY += stdRowHeight;

            xpg.AddText(SharedResources.EnergySavingsReport_Payback + ":", 0, FontType.Bold, AlignType.Right);

            // dPB1 is the extra first-year outlay for the synchronous parts over keeping belts,
            // clamped to 0 below. dPB2 is one year of total savings. For example, SyncCost 500
            // against 100 + 50×2 gives dPB1 300. ESCostsSaved 200, MaintCosts 50 and ProdCosts 50
            // give dPB2 300.
            double dPB1 = dpProblem.myDEN.SyncCost - (dpProblem.myDEN.ReplaceNowCost + (dpProblem.myDEN.VBeltCost * dpProblem.myDEN.ReplacementFreq));
            double dPB2 = dpProblem.myDEN.ESCostsSaved + dpProblem.myDEN.MaintCosts + dpProblem.myDEN.ProdCosts;
            if (dPB1 < 0) dPB1 = 0;
            // When the outlay is more than 12 times the yearly energy saving, one more year of
            // belt cost is added to dPB1 and one more year of savings to dPB2. Above 24, a third
            // year is added. At most two extra years are added. In the example, 300/200 = 1.5, so
            // nothing changes.
            if ((dPB1 / dpProblem.myDEN.ESCostsSaved) > 12)
            {
                dPB1 += (dpProblem.myDEN.VBeltCost * dpProblem.myDEN.ReplacementFreq);
                dPB2 += dpProblem.myDEN.ESCostsSaved + dpProblem.myDEN.MaintCosts + dpProblem.myDEN.ProdCosts;
                if ((dPB1 / dpProblem.myDEN.ESCostsSaved) > 24)
                {
                    dPB1 += (dpProblem.myDEN.VBeltCost * dpProblem.myDEN.ReplacementFreq);
                    dPB2 += dpProblem.myDEN.ESCostsSaved + dpProblem.myDEN.MaintCosts + dpProblem.myDEN.ProdCosts;
                }
            }

            // Energy-only payback is dPB1 / ESCostsSaved and total payback is dPB1 / dPB2, both in
            // years. In the example these are 1.5 and 1.0, which FormatTime shows as 18 and 12
            // months.
            if (!dpProblem.RollerChain && dpProblem.isElectricMotor)
            {
                xpg.AddText(FormatTime(dPB1 / dpProblem.myDEN.ESCostsSaved), 2, FontType.Bold, AlignType.Right);
            }
            xpg.AddText(FormatTime(dPB1 / dPB2), 5, FontType.Bold, AlignType.Right);
            xpg.CurrentY += stdRowHeight;
            xpg.CurrentY += stdRowHeight;

            // Records the section height in energyHeight, never less than 12, as the final
            // CurrentY plus a 5-unit margin.
            energyHeight = System.Math.Max(h2, xpg.CurrentY + 5);

            return xpg.GroupObject;
        }
        #endregion
        #region SUPPORT

        /// <summary>
        /// Checks the column's presence first, so the typed bIsBoldPart property is read only when
        /// the row's table actually has that column. A row from a table without it counts as not
        /// bold.
        /// </summary>
        private bool IsBoldPart(D.CatalogHeaderRow catRow)
        {
            return Util.IsNotNull(catRow.Table.Columns["bIsBoldPart"]) && catRow.bIsBoldPart;
        }

        /// <summary>
        /// Decides whether the driver pulley is shown as matching, meaning not red. For synchronous
        /// drives it returns false in two cases. The first is when the ERR_RPP_Too_Small critical
        /// flag is set and the driver has no more teeth than the driven pulley; equal tooth counts
        /// also fail. The second is when a narrow-pulley flag is set and the driver is narrower
        /// than the driven pulley. Otherwise it requires the driver width to match the belt top
        /// width through NearEquals at 0.01. Non-synchronous drives only need the groove count to
        /// equal the solution's strand count.
        /// </summary>
        private bool IsDRPulleyNotRed(D.DriveSolutionsRow solution)
        {
            D.BeltsTableRow sbItem = solution.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow;
            D.PulleysTableRow sdItem = solution.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow;
            D.PulleysTableRow nItem = solution.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow;

            // if groove width is too small to handle belt cord tension, its Red
            if (solution.bIsSynch)
            {  // RPP flag? and DR is smallest?
                if (TestFlag(solution.uiCriticalFlags, (uint)Midelor.WWDFService.DriveProblemFlag.ERR_RPP_Too_Small) &&
                    sdItem.iNumberofTeeth <= nItem.iNumberofTeeth) return false;
                // too narrow?
                if (TestFlag(solution.uiCriticalFlags, (uint)DriveProblemFlag.ERR_Small_Pulley_Forces_Belt_Choice) ||
                    TestFlag(solution.uiDriveProblemFlags, (uint)DriveProblemFlag.ERR_Too_Narrow_While_Selecting_Smallest_Width))
                    if (sdItem.dWidth < nItem.dWidth) return false;

                return Shared.Util.NearEquals(sdItem.dWidth, sbItem.dTopWidth, 0.01);
            }
            else
                return sdItem.iNumberOfGrooves == solution.iNumberOfStrands;
        }

        /// <summary>
        /// Mirror of IsDRPulleyNotRed with the driven and driver pulleys swapped. With the RPP flag
        /// and equal tooth counts, both checks return false, so both pulleys show red.
        /// </summary>
        private bool IsDNPulleyNotRed(D.DriveSolutionsRow solution)
        {
            D.BeltsTableRow sbItem = solution.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow;
            D.PulleysTableRow sdItem = solution.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow;
            D.PulleysTableRow nItem = solution.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow;

            // if groove width is too small to handle belt cord tension, its Red
            if (solution.bIsSynch)
            {  // RPP flag? and DN is smallest?
                if (TestFlag(solution.uiCriticalFlags, (uint)Midelor.WWDFService.DriveProblemFlag.ERR_RPP_Too_Small) &&
                    nItem.iNumberofTeeth <= sdItem.iNumberofTeeth) return false;
                // too narrow?
                if (TestFlag(solution.uiCriticalFlags, (uint)DriveProblemFlag.ERR_Small_Pulley_Forces_Belt_Choice) ||
                    TestFlag(solution.uiDriveProblemFlags, (uint)DriveProblemFlag.ERR_Too_Narrow_While_Selecting_Smallest_Width))
                    if (nItem.dWidth < sdItem.dWidth) return false;

                return Shared.Util.NearEquals(nItem.dWidth, sbItem.dTopWidth, 0.01);
            }
            else
                return nItem.iNumberOfGrooves == solution.iNumberOfStrands;
        }

        /// <summary>
        /// Builds the short belt part text. For two belt types the result is "(total)-part".
        /// Otherwise it is "count-part", or just the part number when there is one belt. A second
        /// belt part number of "NONE", in any letter case, means there is only one belt type.
        /// </summary>
        public static string ShortBeltPartNo(D.DriveSolutionsRow item)
        {
            string sPartNo = "";
            if (item.CatalogHeaderRowBySelectedBelt2.sPartNumber.ToUpper() != "NONE")
            {
                // The total counts strands, not belts: strands per belt times belt count, summed
                // over both belt types. For example, 2 × 3 + 1 × 2 = 8.
                int iTotalBelts = item.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow.iNumberOfStrands * item.iNumberofBeltsOne
                + item.CatalogHeaderRowBySelectedBelt2.BeltsTableRow.iNumberOfStrands * item.iNumberOfBeltsTwo;

                int iBeltWidth = item.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow.iNumberOfStrands;
                string partNo = "";
                string suffix = "?";
                string[] beltNos = item.CatalogHeaderRowBySelectedBeltOne.sPartNumber.Split('/');
                // GetUpperBound(0) == 1 means the part number split on '/' into exactly two
                // pieces. If one piece equals the belt-one strand count, the other piece is used
                // and the "?" suffix is dropped. For example, "2/ABC" with 2 strands gives "ABC".
                // Otherwise the whole part number is kept and the suffix stays "?", as in
                // "(8?)-ABC".
                if (beltNos.GetUpperBound(0) == 1)
                {
                    if (iBeltWidth.ToString().Equals(beltNos[0]))
                    {
                        partNo = beltNos[1];
                        suffix = "";
                    }
                    else if (iBeltWidth.ToString().Equals(beltNos[1]))
                    {
                        partNo = beltNos[0];
                        suffix = "";
                    }
                    else partNo = item.CatalogHeaderRowBySelectedBeltOne.sPartNumber;
                }
                else
                    partNo = item.CatalogHeaderRowBySelectedBeltOne.sPartNumber;

                sPartNo = string.Format("({0}{1})-{2}", iTotalBelts, suffix, partNo);
            }
            else
            {
                // Single belt type: the count is prefixed only when it is above 1, so 3 belts give
                // "3-ABC" and 1 belt gives "ABC".
                int ibeltsPerBelt = item.iNumberofBeltsOne;
                if (ibeltsPerBelt > 1)
                    sPartNo = string.Format("{0}-{1}", ibeltsPerBelt, item.CatalogHeaderRowBySelectedBeltOne.sPartNumber);
                else
                    sPartNo = item.CatalogHeaderRowBySelectedBeltOne.sPartNumber;
            }
            return sPartNo;
        }

        /// <summary>
        /// Negative input shows as zero. Values above 4 years are shown in years with one decimal,
        /// so 6.44 becomes "6.4". Anything else is converted to months.
        /// </summary>
        private string FormatTime(double timeInYears)
        {
            if (timeInYears < 0) timeInYears = 0;
            if (timeInYears > 4)
                return string.Format(SharedResources.nYears, timeInYears.ToString("###0.0"));

            // iMaxP2 counts how many powers of ten below 1 the month value falls under. For
            // example, 6 months gives 0, and 0.048 months gives 2 (below 1 and below 0.1, but not
            // below 0.01). The dMonth > 0 test keeps a zero value from looping forever.
            double dMonth = timeInYears * 12;
            int iMaxP2 = 0;
            while (dMonth > 0 && dMonth < System.Math.Pow(10, -iMaxP2)) iMaxP2++;

            return string.Format(SharedResources.nMonths, ConverterTools.PositiveDblToString(dMonth, iMaxP2, false));
        }
        #endregion
    }
}
