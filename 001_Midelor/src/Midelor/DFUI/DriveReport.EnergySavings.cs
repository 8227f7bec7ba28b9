/*
 * Formats inch and pound-force values into display units, decides whether a solution gets
 * energy-savings and roller-chain comparison content, builds the one-line results summary, and
 * lays out the drive comparison section of the energy savings report. Each length and force helper
 * passes its arguments to a more specific overload, ending in a unit object that does the
 * formatting. The summary and drive section read shared report state (dpProblem, the solution
 * counts, sort settings, syncSoln, vSoln and vDrive). sectionDrives writes selDriveHeight as its
 * last step. In the drive section, column 0 holds labels, columns 1 and 2 the synchronous part and
 * price, and columns 4 and 5 the comparison drive's part and price.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Midelor.WWDFService;

namespace Midelor.DFUI
{
    internal partial class DriveReport : Midelor.DFUI.ReportBase
    {
        #region "Private/Hidden Functions"
        /// <summary>
        /// Same as the fuller overload, with showZeroAsUnspecified fixed to false.
        /// </summary>
        private string convertLength(Midelor.Shared.Units.Length copyUnitsFrom, double dblIn, bool appendUnits, bool showTrailingZeroes)
        {
            return convertLength(copyUnitsFrom, dblIn, appendUnits, false, showTrailingZeroes);
        }

        /// <summary>
        /// Only the units of copyUnitsFrom are used, never its value; a zero or negative value
        /// counts as unset and sends the call to Units.CDUnits instead.
        /// </summary>
        private string convertLength(Midelor.Shared.Units.Length copyUnitsFrom, double dblIn, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            if (copyUnitsFrom.Value > 0)
            {
                return convertLength(copyUnitsFrom.Units, dblIn, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
            }

            // Default to the center distance units
            return convertLength(Units.CDUnits, dblIn, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }

        private string convertLength(Midelor.Shared.Units.LengthUnitType OutputUnits, double dblIn, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            // dblIn is always read as inches, whatever OutputUnits is, so callers must pass inch
            // values.
            Midelor.Shared.Units.Length myLength = new Midelor.Shared.Units.Length(dblIn, Midelor.Shared.Units.LengthUnitType.inch);
            return myLength.ToString(OutputUnits, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }

        /// <summary>
        /// Shorthand that appends units and keeps trailing zeroes, in the deflection force units
        /// chosen below.
        /// </summary>
        private string convertForce(double dblIn)
        {
            return convertForce(dblIn, true, true);
        }

        private string convertForce(double dblIn, bool appendUnits, bool showTrailingZeroes)
        {
            // Output units come from Units.DeflectionForceUnits, and zero is never shown as
            // unspecified on this path.
            return convertForce(Units.DeflectionForceUnits, dblIn, appendUnits, false, showTrailingZeroes);
        }

        /// <summary>
        /// Mirrors the length overload: the sample's units are used only when its value is above
        /// zero, otherwise pounds-force.
        /// </summary>
        private string convertForce(Midelor.Shared.Units.Force copyUnitsFrom, double dblIn, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            if (copyUnitsFrom.Value > 0)
            {
                return convertForce(copyUnitsFrom.Units, dblIn, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
            }

            // Default to units of 'Pounds'
            return convertForce(Midelor.Shared.Units.ForceUnitType.lbf, dblIn, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }

        /// <summary>
        /// The parameter named Units hides the Units member used elsewhere in this class, so inside
        /// this method it means the requested output unit type.
        /// </summary>
        private string convertForce(Midelor.Shared.Units.ForceUnitType Units, double dblIn, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            // dblIn is always read as pounds-force before it is converted to the requested units.
            Midelor.Shared.Units.Force myForce = new Midelor.Shared.Units.Force(dblIn, Midelor.Shared.Units.ForceUnitType.lbf);
            return myForce.ToString(Units, -1, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }
        /// <summary>
        /// Every check below must pass for the section to show; the first failing one returns
        /// false.
        /// </summary>
        private bool ShowEnergySavings(DSProblemSolution.DriveSolutionsRow solution)
        {
            // VBelt users don't get to see energy savings info
            if (solution.bIsSynch == false)
            {
                return false;
            }

            // Don't show Energy Savings in Basic/Industrial mode unless it is a motor problem
            if (dpProblem.isElectricMotor == false && dpProblem.MotorStandards != Midelor.DF.ElectricMotorStandardType.Ems2007)
            {
                return false;
            }

            // Don't show Energy Savings if Days/Week, Weeks/Year or Hours/Day are not filled in
            if (dpProblem.myDEN.DaysPerWk <= 0 || dpProblem.myDEN.WksPerYr <= 0 || dpProblem.myDEN.HrsPerDay <= 0)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Requires a synchronous solution whose product line contains "Poly Chain" (case-sensitive
        /// match) and the roller-chain option on the problem, plus positive maintenance inputs.
        /// </summary>
        private bool ShowRollerChainSavings(DSProblemSolution.DriveSolutionsRow solution)
        {
            // Show Roller Chain Side By Side if this is a Synchronous RC, and the user has selected the RC to be shown
            if (solution.bIsSynch == false || (solution.sProductLine.Contains("Poly Chain") == false) || dpProblem.RollerChain == false)
            {
                return false;
            }

            // Don't show Roller Chain Side By Side if Maintenance Labor Rate, Maintenance Period, or Belt Maintenance is not filled in
            if (dpProblem.myDEN.MaintLaborRate <= 0 || dpProblem.myDEN.MaintFreq <= 0 || dpProblem.myDEN.MaintRate <= 0)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns an empty string when there are no V or synchronous solutions; otherwise it joins
        /// the count sentence, an optional sort phrase and the printed-count phrase, each followed
        /// by two spaces.
        /// </summary>
        private string getSummaryText()
        {
            string txtSummary = "";
            if ((VSolnCount + SyncSolnCount) > 0)
            {
                // The II format is chosen only when both the Synchronous and BandVBelt bits are
                // set in DesignType; a problem with just one of them uses the plain format.
                if ((dpProblem.DesignType & Midelor.DF.DesignTypeFlags.Synchronous) != 0 &&
                    (dpProblem.DesignType & Midelor.DF.DesignTypeFlags.BandVBelt) != 0)
                {
                    txtSummary = string.Format(Midelor.Shared.SharedResources.FormatSummaryTextII, VSolnCount, SyncSolnCount) + "  ";
                }
                else
                {
                    txtSummary = string.Format(Midelor.Shared.SharedResources.FormatSummaryText, VSolnCount, SyncSolnCount) + "  ";
                }

                // Columns at or below Notes add no "sorted by" text; a sort column past
                // Notes that has no case here still prints the phrase with an empty column
                // name.
                if (sortColumn > (int)Midelor.DF.SolutionGridColumn.Notes)
                {
                    string strSortCol = "";
                    // Maps the sort column to its localized header label; Freq and Noise change
                    // label when mechatronics is on.
                    switch ((Midelor.DF.SolutionGridColumn)sortColumn)
                    {
                        case Midelor.DF.SolutionGridColumn.Belt:
                            strSortCol = Midelor.Shared.SharedResources.Belt;
                            break;
                        case Midelor.DF.SolutionGridColumn.BeltPull:
                            strSortCol = Midelor.Shared.SharedResources.BeltPull2;
                            break;
                        case Midelor.DF.SolutionGridColumn.CD:
                            strSortCol = Midelor.Shared.SharedResources.CD;
                            break;
                        case Midelor.DF.SolutionGridColumn.deltaCD:
                            strSortCol = Midelor.Shared.SharedResources.deltaCD;
                            break;
                        case Midelor.DF.SolutionGridColumn.deltaRPM:
                            strSortCol = Midelor.Shared.SharedResources.deltaRPM;
                            break;
                        case Midelor.DF.SolutionGridColumn.dNRPM:
                            strSortCol = Midelor.Shared.SharedResources.dNRPM;
                            break;
                        case Midelor.DF.SolutionGridColumn.DriveN:
                            strSortCol = Midelor.Shared.SharedResources.DriveN;
                            break;
                        case Midelor.DF.SolutionGridColumn.DriveR:
                            strSortCol = Midelor.Shared.SharedResources.DriveR;
                            break;
                        case Midelor.DF.SolutionGridColumn.Freq:
                            if (dpProblem.UseMechatronics)
                            {
                                strSortCol = Midelor.Shared.SharedResources.ResFreq;
                            }
                            else
                            {
                                strSortCol = Midelor.Shared.SharedResources.Freq;
                            }
                            break;
                        case Midelor.DF.SolutionGridColumn.Noise:
                            if (dpProblem.UseMechatronics)
                            {
                                strSortCol = Midelor.Shared.SharedResources.TorsStiff;
                            }
                            else
                            {
                                strSortCol = Midelor.Shared.SharedResources.Noise;
                            }
                            break;
                        case Midelor.DF.SolutionGridColumn.ODR:
                            strSortCol = Midelor.Shared.SharedResources.ODR;
                            break;
                        case Midelor.DF.SolutionGridColumn.ProdLine:
                            strSortCol = Midelor.Shared.SharedResources.ProdLine;
                            break;
                        case Midelor.DF.SolutionGridColumn.RelCost:
                            strSortCol = Midelor.Shared.SharedResources.RelCost2;
                            break;
                        case Midelor.DF.SolutionGridColumn.Width:
                            strSortCol = Midelor.Shared.SharedResources.Width;
                            break;
                        case Midelor.DF.SolutionGridColumn.BWRatio:
                            strSortCol = Midelor.Shared.SharedResources.BWRatio;
                            break;
                    }
                    // A descending marker is added only when sortAscending is false; ascending
                    // sorts add nothing after the column name.
                    txtSummary = txtSummary + string.Format(Midelor.Shared.SharedResources.FormatSortedBy, strSortCol, sortAscending.Equals(false) ? " (" + Midelor.Shared.SharedResources.GetString("SortType_Descending") + ")" : "") + "  ";
                }
                // When every solution is being printed the summary says All; otherwise it gives
                // the count, e.g. 12 solutions with 5 selected prints 5.
                bool flag = (VSolnCount + SyncSolnCount) == SolutionNumbers.Length;
                txtSummary += string.Format(Midelor.Shared.SharedResources.SolutionsPrinted, flag ? Midelor.Shared.SharedResources.All : SolutionNumbers.Length.ToString());
                // Line breaks in the localized strings are turned into spaces so the summary stays
                // on one line; a "\r\n" pair becomes two spaces.
                txtSummary = txtSummary.Replace('\n', ' ');
                txtSummary = txtSummary.Replace('\r', ' ');
            }
            return txtSummary;
        }

        /// <summary>
        /// When min is below max the result is the range format with Hz only after the max, e.g. 10
        /// and 20 give the range of "10" and "20 Hz". When min equals or exceeds max, only max with
        /// Hz is returned.
        /// </summary>
        public string FormatFrequencyRange(int min, int max)
        {
            string minClean = min.ToString();

            string maxClean = max.ToString();

            if ((min < max) && !(minClean.Equals(maxClean)))
            {
                maxClean = maxClean + " " + Midelor.Shared.SharedResources.Frequency_Hz;
                return string.Format(Midelor.Shared.SharedResources.RangeOfValues, minClean, maxClean);
            }

            return maxClean + " " + Midelor.Shared.SharedResources.Frequency_Hz;
        }

        /// <summary>
        /// True for any product number starting with EU in any letter case, e.g. "eu123".
        /// </summary>
        private bool isFakeProdNum(string prodNumber)
        {
            return prodNumber.ToUpper().StartsWith("EU");
        }
        /// <summary>
        /// Builds the side-by-side drive table and records its height in selDriveHeight. Column 3
        /// is never written and separates the synchronous and comparison drives.
        /// </summary>
        private ALVIRIO.Reporting.ReportSection sectionDrives()
        {

            int currRecordHeight = 0;
            ReportBase.PrintGroupWrapper DrivesSection = new ReportBase.PrintGroupWrapper(this);
            // Six entries here match columns 0 to 5 used by AddText below; the rules array has
            // five.
            int[] marksTitleLine = new int[] { 135, 120, 125, 40, 120, 120 };
            int[] rulesTitleLine = new int[5] { 5, 5, 0, 0, 0 };
            DrivesSection.Initialize(0, 25, marksTitleLine, rulesTitleLine);
            DrivesSection.CurrentY = 0;

            string sectionTitle = Midelor.Shared.SharedResources.EnergySavingsReport_DrivesSectionTitle;
            // currRecordHeight is 0, so lastY is 12, the least height the section will report.
            int lastY = currRecordHeight + 12;
            // A line of height zero from x 0 to the usable page width draws a rule across the top
            // of the section.
            DrivesSection.AddObject(new ALVIRIO.PrintPreview.ObjectLine(0, 0, usablePageSize.Width, currRecordHeight, 1f, TextColor), pageMargins.Left, currRecordHeight);
            DrivesSection.AddObject(new ALVIRIO.PrintPreview.ObjectText(sectionTitle, 10, 2, usablePageSize.Width, 20, fntHead2, TextColor, sfLeft), pageMargins.Left, 2);

            // Row placement restarts at 5 after the title, which was placed at an explicit offset
            // of 2.
            DrivesSection.CurrentY = 5;

            DrivesSection.AddText(Midelor.Shared.SharedResources.EnergySavingsWizard_lblSyncDriveInfo, 1, ReportBase.FontType.Bold, ReportBase.AlignType.Left);
            // The comparison column header names roller chain or V-belt, following the same
            // RollerChain switch that picks the data source below.
            if (!dpProblem.RollerChain)
                DrivesSection.AddText(Midelor.Shared.SharedResources.Selected + " " + Midelor.Shared.SharedResources.DriveInput_lblSF_VB, 4, ReportBase.FontType.Bold, ReportBase.AlignType.Left);
            else
                DrivesSection.AddText(Midelor.Shared.SharedResources.Selected + " " + Midelor.Shared.SharedResources.BeltLine_RollerChain, 4, ReportBase.FontType.Bold, ReportBase.AlignType.Left);

            DrivesSection.CurrentY += stdRowHeight;

            // Advancing twice leaves a blank row between the column headers and the first data
            // row.
            DrivesSection.CurrentY += stdRowHeight;
            DrivesSection.AddText(Midelor.Shared.SharedResources.BeltType, 0, ReportBase.FontType.Normal, ReportBase.AlignType.Right);
            DrivesSection.AddText(syncSoln.CatalogHeaderRowBySelectedBeltOne.sProductLine + " - " + syncSoln.CatalogHeaderRowBySelectedBeltOne.sCrossSection, 1, ReportBase.FontType.Bold, ReportBase.AlignType.Left);

            // The comparison side reads vDrive for roller chain and vSoln otherwise; with no vSoln
            // the part column stays blank.
            if (dpProblem.RollerChain == true)
                DrivesSection.AddText(vDrive.KnownXSect.ProdLine.Name, 4, ReportBase.FontType.Bold, ReportBase.AlignType.Left);
            else if (Shared.Util.IsNotNull(vSoln))
                DrivesSection.AddText(vSoln.CatalogHeaderRowBySelectedBeltOne.sProductLine + " - " + vSoln.CatalogHeaderRowBySelectedBeltOne.sCrossSection, 4, ReportBase.FontType.Bold, ReportBase.AlignType.Left);

            DrivesSection.CurrentY += stdRowHeight;
            DrivesSection.AddText(Midelor.Shared.SharedResources.Belt + ":", 0, ReportBase.FontType.Normal, ReportBase.AlignType.Right);
            DrivesSection.AddText(ReportBase.GetBeltPartNo(syncSoln), 1, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            DrivesSection.AddText(convertCurrency(dpProblem.myDEN.dsprcbelt), 2, ReportBase.FontType.Normal, ReportBase.AlignType.Right);

            if (dpProblem.RollerChain == false)
            {
                if (Shared.Util.IsNotNull(vSoln))
                {
                    DrivesSection.AddText(ReportBase.GetBeltPartNo(vSoln), 4, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
                    // V-belt price is each belt type's unit price times its belt count, e.g.
                    // prices 10 and 0 with counts 3 and 0 give 30.
                    DrivesSection.AddText(convertCurrency(dpProblem.myDEN.dvprcbelt2 * vSoln.iNumberOfBeltsTwo + dpProblem.myDEN.dvprcbelt1 * vSoln.iNumberofBeltsOne), 5, ReportBase.FontType.Normal, ReportBase.AlignType.Right);
                }
            }
            else
            {
                DrivesSection.AddText(vDrive.KnownXSect.Name + " - " + vDrive.KnownBeltWidth.Description, 4, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
                // For roller chain the price is dvprcbelt1 multiplied by the known belt width
                // value rather than by a belt count.
                DrivesSection.AddText(convertCurrency(dpProblem.myDEN.dvprcbelt1 * vDrive.KnownBeltWidth.Width.Value), 5, ReportBase.FontType.Normal, ReportBase.AlignType.Right);
            }

            DrivesSection.CurrentY += stdRowHeight;
            DrivesSection.AddText(Midelor.Shared.SharedResources.DriveR + ":", 0, ReportBase.FontType.Normal, ReportBase.AlignType.Right);
            DrivesSection.AddText(ReportBase.GetDrPulleyPartNo(syncSoln), 1, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            DrivesSection.AddText(convertCurrency(dpProblem.myDEN.dsprcdR), 2, ReportBase.FontType.Normal, ReportBase.AlignType.Right);

            if (dpProblem.RollerChain)
                DrivesSection.AddText(vDrive.DRSize.ToString(), 4, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            else if (Shared.Util.IsNotNull(vSoln))
                DrivesSection.AddText(ReportBase.GetDrPulleyPartNo(vSoln), 4, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            // Price columns 2 and 5 are written whether or not a comparison part was shown, so a
            // price can sit beside a blank part cell.
            DrivesSection.AddText(convertCurrency(dpProblem.myDEN.dvprcdR), 5, ReportBase.FontType.Normal, ReportBase.AlignType.Right);

            DrivesSection.CurrentY += stdRowHeight;
            DrivesSection.AddText(Midelor.Shared.SharedResources.Bushing + ":", 0, ReportBase.FontType.Normal, ReportBase.AlignType.Right);
            DrivesSection.AddText(ReportBase.DRBushPartNumber(dpProblem, syncSoln, false), 1, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            DrivesSection.AddText(convertCurrency(dpProblem.myDEN.dsprcdRB), 2, ReportBase.FontType.Normal, ReportBase.AlignType.Right);

            if (dpProblem.RollerChain == false)
            {
                if (Shared.Util.IsNotNull(vSoln))
                {
                    DrivesSection.AddText(ReportBase.DRBushPartNumber(dpProblem, vSoln, false), 4, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
                }
            }
            else
            {
                // Roller chain has no bushing part number, so a blank text keeps column 4 filled
                // on this row.
                DrivesSection.AddText("  ", 4, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            }
            DrivesSection.AddText(convertCurrency(dpProblem.myDEN.dvprcdRB), 5, ReportBase.FontType.Normal, ReportBase.AlignType.Right);

            DrivesSection.CurrentY += stdRowHeight;
            DrivesSection.AddText(Midelor.Shared.SharedResources.DriveN + ":", 0, ReportBase.FontType.Normal, ReportBase.AlignType.Right);
            DrivesSection.AddText(ReportBase.GetDnPulleyPartNo(syncSoln), 1, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            DrivesSection.AddText(convertCurrency(dpProblem.myDEN.dsprcdN), 2, ReportBase.FontType.Normal, ReportBase.AlignType.Right);
            if (dpProblem.RollerChain)
                DrivesSection.AddText(vDrive.DNSize.ToString(), 4, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            else if (Shared.Util.IsNotNull(vSoln))
                DrivesSection.AddText(ReportBase.GetDnPulleyPartNo(vSoln), 4, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            DrivesSection.AddText(convertCurrency(dpProblem.myDEN.dvprcdN), 5, ReportBase.FontType.Normal, ReportBase.AlignType.Right);

            DrivesSection.CurrentY += stdRowHeight;
            DrivesSection.AddText(Midelor.Shared.SharedResources.Bushing + ":", 0, ReportBase.FontType.Normal, ReportBase.AlignType.Right);
            DrivesSection.AddText(ReportBase.DNBushPartNumber(dpProblem, syncSoln, false), 1, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            DrivesSection.AddText(convertCurrency(dpProblem.myDEN.dsprcdNB), 2, ReportBase.FontType.Normal, ReportBase.AlignType.Right);

            if (dpProblem.RollerChain == false)
            {
                if (Shared.Util.IsNotNull(vSoln))
                {
                    DrivesSection.AddText(ReportBase.DNBushPartNumber(dpProblem, vSoln, false), 4, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
                }
            }
            else
            {
                DrivesSection.AddText("  ", 4, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            }
            DrivesSection.AddText(convertCurrency(dpProblem.myDEN.dvprcdNB), 5, ReportBase.FontType.Normal, ReportBase.AlignType.Right);

            DrivesSection.CurrentY += stdRowHeight;

            DrivesSection.AddText(Midelor.Shared.SharedResources.DesignPower + ":", 0, ReportBase.FontType.Normal, ReportBase.AlignType.Right);

            // fDriverHigh is the larger of the problem's driver RPM and the synchronous driven
            // RPM, e.g. 1750 and 1800 give 1800.
            double fDriverHigh = dpProblem.DriverRPM;
            if (dpProblem.DriverRPM < syncSoln.dDNRPM)
                fDriverHigh = syncSoln.dDNRPM;

            // Peak problems format the synchronous power at the peak driver RPM; the V-belt
            // comparison below uses fDriverHigh even for peak problems.
            if (IsPeakProblem)
            {
                DrivesSection.AddText(Units.FormatRatedPower(syncSoln.dActualHP, dpProblem.DriverRPMPeak), 1, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            }
            else
            {
                DrivesSection.AddText(Units.FormatRatedPower(syncSoln.dActualHP, fDriverHigh), 1, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            }

            if (dpProblem.RollerChain == true)
            {
                // The roller chain power is converted to hp at the chain drive's own driver RPM
                // and formatted at that same RPM.
                DrivesSection.AddText(Units.FormatRatedPower(vDrive.HP.ConvertTo(Shared.Units.LoadUnitType.hp, vDrive.DriverRPM), vDrive.DriverRPM), 4, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            }
            else if (Shared.Util.IsNotNull(vSoln))
            {
                DrivesSection.AddText(Units.FormatRatedPower(vSoln.dActualHP, fDriverHigh), 4, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            }

            DrivesSection.CurrentY += stdRowHeight;

            DrivesSection.AddText(Midelor.Shared.SharedResources.CenterDist + ":", 0, ReportBase.FontType.Normal, ReportBase.AlignType.Right);
            DrivesSection.AddText(Units.FormatCD(syncSoln.dActualCenterDistance), 1, ReportBase.FontType.Normal, ReportBase.AlignType.Left);

            // For roller chain, column 4 shows the chain drive's center distance.
            if (dpProblem.RollerChain == true)
                DrivesSection.AddText(Units.FormatCD(vDrive.CD.ConvertTo(Midelor.Shared.Units.LengthUnitType.inch)), 4, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            else if (Shared.Util.IsNotNull(vSoln))
                DrivesSection.AddText(Units.FormatCD(vSoln.dActualCenterDistance), 4, ReportBase.FontType.Normal, ReportBase.AlignType.Left);

            // Driven RPM is shown with one decimal place on both sides.
            DrivesSection.CurrentY += stdRowHeight;
            DrivesSection.AddText(Midelor.Shared.SharedResources.DriveN_RPM + ":", 0, ReportBase.FontType.Normal, ReportBase.AlignType.Right);
            DrivesSection.AddText(strFromDbl(syncSoln.dDNRPM, 1), 1, ReportBase.FontType.Normal, ReportBase.AlignType.Left);

            // For roller chain the problem's requested driven RPM is shown, not a value taken from
            // a solution.
            if (dpProblem.RollerChain == true)
                DrivesSection.AddText(strFromDbl(dpProblem.DrivenRPM, 1), 4, ReportBase.FontType.Normal, ReportBase.AlignType.Left);
            else if (Shared.Util.IsNotNull(vSoln))
                DrivesSection.AddText(strFromDbl(vSoln.dDNRPM, 1), 4, ReportBase.FontType.Normal, ReportBase.AlignType.Left);

            DrivesSection.CurrentY += stdRowHeight;
            // Totals come straight from SyncCost and VDriveCost; they are not summed from the rows
            // printed above.
            DrivesSection.AddText("Total Drive Price:", 0, ReportBase.FontType.Normal, ReportBase.AlignType.Right);
            DrivesSection.AddText(convertCurrency(dpProblem.myDEN.SyncCost), 2, ReportBase.FontType.Normal, ReportBase.AlignType.Right);
            DrivesSection.AddText(convertCurrency(dpProblem.myDEN.VDriveCost), 5, ReportBase.FontType.Normal, ReportBase.AlignType.Right);
            DrivesSection.CurrentY += stdRowHeight;


            // The reported height is the final row position plus 5, but never less than lastY.
            selDriveHeight = Math.Max(lastY, DrivesSection.CurrentY + 5);
            return DrivesSection.GroupObject;
        }
        #endregion
    }
}
