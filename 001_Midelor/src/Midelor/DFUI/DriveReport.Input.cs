/*
 * Builds the Input section of a drive report, which restates the problem's inputs as two
 * side-by-side column groups on one shared vertical offset, nRow. The left group has a label and a
 * value column. It shows the belt, speed ratio, inertia, power, service factor, design power,
 * center distance and motor standards. The right group has a label column plus driver and driven
 * columns. It shows known sizes, speeds, pulley sets, inertias, rim speed, diameters, widths, and
 * the bushings and belts checked. The right group restarts nRow at marks recorded while the left
 * group was laid out, so matching rows line up. As a side effect the method sets inputHeight to
 * the section's final height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Midelor.DF;
using Midelor.Shared;
using Midelor.Shared.Units;
using Midelor.DFUI;
using Midelor.WWDFService;
using SourceLibrary;
using SourceLibrary.ComponentModel.Converter;
using SourceGrid2;
using ALVIRIO.PrintPreview;
using ALVIRIO.Reporting;


namespace Midelor.DFUI
{
	internal partial class DriveReport : ReportBase 
	{
        #region Section Creation Methods
        #region Section Input
        /// <summary>
        /// Returns an empty section when there is no solution data, or when one solution is being
        /// printed and it can't be found. Otherwise it returns a section holding every line and
        /// text object, with positions relative to the section's top. The method reads dpProblem,
        /// Problem, syncSoln and the layout fields, and sets inputHeight before it returns.
        /// </summary>
        private ALVIRIO.Reporting.ReportSection sectionInput()
        {
            // These flags record whether any standard (non-synchronous) or synchronous solution
            // row exists. Later, bFoundStd decides whether the pulley-set row and the belt-types
            // line are drawn.
            bool bFoundStd = false;
            bool bFoundSync = false;
            // The single-print branches below read this row for the service factor, design power,
            // pulley inertias and belt types. That is why it must be found when PrintSingle is
            // set.
            DSProblemSolution.DriveSolutionsRow soln = FindSolutionBySolutionNumber(SolutionNumber);
            // Without solution data there is nothing to report, so an empty section stands in and
            // callers still receive a non-null section.
            if (Util.IsNull(dsSolutions) || (PrintSingle && Util.IsNull(soln))) return new ReportSection();
            if (Util.IsNull(dsSolutions.DriveSolutions)) return new ReportSection();

            //Check to see if we have Standard and Synchronous Solutions
            foreach (DSProblemSolution.DriveSolutionsRow drSoln in dsSolutions.DriveSolutions)
            {
                // Every row counts as either synchronous or standard. The loop ends as soon as
                // both kinds have been seen, because nothing else about the rows is needed.
                if (drSoln.bIsSynch)
                    bFoundSync = true;
                else
                    bFoundStd = true;
                if (bFoundStd && bFoundSync) break;
            }

            ReportSection rptSection = new ReportSection();

            // nRow is the running y offset inside the section. nFirstInputRow marks the belt row
            // and nFirstOutputRow marks the speed-ratio row, so the right-hand group can start at
            // the same heights. nLastInputRow is the bottom of the left group.
            int nRow = 0
                , nFirstInputRow
                , nFirstOutputRow
                , nLastInputRow
                , nSectionTitleHeight = 12;          //Text Height for title in table
            string strBeltInfo = "";
            string strText;
            // The two right-hand data columns and their label column all share this half-title
            // width, scaled to the paper.
            int nHalfTitleSize = (int)(paperScaleFactor * 125);
            // coefs holds column widths in left-to-right order: left label, left value, right
            // label, driver, driven.
            int[] coefs = new int[] { (int)(paperScaleFactor * 130), (int)(paperScaleFactor * 245), nHalfTitleSize, nHalfTitleSize, nHalfTitleSize };  //To the left of...
            int[] paddings = new int[] { 5, 5, 5, 0 };  //From the Left of...
            int[] nLefts = new int[coefs.Length];
            // Each column's x position is the previous column's left edge plus its width and
            // padding. With paperScaleFactor 1 and a left margin of 50, nLefts becomes 80, 215,
            // 465, 595 and 720. Because the last padding is 0, the driven column sits flush
            // against the driver column.
            nLefts[0] = (int)(paperScaleFactor * 30) + base.pageMargins.Left;	//Input 
            for (int i = 1; i < coefs.Length; i++)
                nLefts[i] = nLefts[i - 1] + coefs[i - 1] + paddings[i - 1];
            nSectionTitleHeight = 12;
            string strSectionTitle = SharedResources.SectionTitle_Input;
            // Mechatronics and HVAC each add a suffix to the title and raise the title height to
            // 16. With both set, both suffixes appear and the height stays 16.
            if (dpProblem.UseMechatronics)
            {
                strSectionTitle += " :: " + SharedResources.Mechatronics;
                nSectionTitleHeight = 16;
            }
            if (dpProblem.HVACApplication)
            {
                strSectionTitle += " :: " + SharedResources.DriveInput_HVACButton;
                nSectionTitleHeight = 16;
            }

            //Add Line and Section Title 
            rptSection.AddPrintObject(new ObjectLine(0, (float)nRow, (float)usablePageSize.Width, (float)nRow, 1, TextColor), base.pageMargins.Left, nRow);
            // The title is drawn at y 0, on the same row as the rule, with a small inset inside a
            // 20-high box. Rows below start at 5 + nSectionTitleHeight.
            rptSection.AddPrintObject(new ObjectText(strSectionTitle, 10, 2, usablePageSize.Width, 20, fntHead2, TextColor, sfLeft), pageMargins.Left, 0);

            //Add Quadrant Headers
            nRow = 5 + nSectionTitleHeight;
            // Any known size, known belt or roller chain puts the known product line in the
            // header. Otherwise one centered heading spans both left columns.
            if (dpProblem.KnownDnSize || dpProblem.KnownDrSize || dpProblem.KnownBelt || dpProblem.RollerChain)
            {
                rptSection.AddPrintObject(
                    ObjectTextNoClip(SharedResources.KnownBelt + ":", 0, 0, coefs[0], stdRowHeight, fntLargeBoldContent, TextColor, sfRight),
                    nLefts[0], nRow);
                rptSection.AddPrintObject(
                    ObjectTextNoClip(dpProblem.KnownXSect.ProdLine.Name, 0, 0, coefs[1], stdRowHeight, fntLargeBoldContent, TextColor, sfLeft),
                    nLefts[1], nRow);
            }
            else
            {
                rptSection.AddPrintObject(
                    ObjectTextNoClip(SharedResources.DriveInformation, 0, 0, coefs[0] + coefs[1], stdRowHeight, fntLargeBoldContent, TextColor, sfCenter),
                    nLefts[0], nRow);
            }
            // The header row and the first data row are separate rows, so nFirstInputRow is set
            // after this advance.
            nRow += stdRowHeight;

            //Add Inital Data
            nFirstInputRow = nRow;
            // For a known belt, the value is the cross-section name. The length description is
            // added only when the length is positive, and the width description only when the
            // length is also positive. The result reads like name : length - width.
            if (dpProblem.KnownBelt && !dpProblem.RollerChain)
            {
                strBeltInfo = dpProblem.KnownXSect.Name;
                if (dpProblem.KnownBeltLength.Len.Value > 0)
                {
                    strBeltInfo += " : " + dpProblem.KnownBeltLength.Description;
                    if (dpProblem.KnownBeltWidth.Width.Value > 0)
                        strBeltInfo += " - " + dpProblem.KnownBeltWidth.Description;
                }
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strBeltInfo, 0, 0, coefs[1], stdRowHeight, fntContent, TextColor, sfLeft),
                    nLefts[1], nRow);
            }
            // For a roller chain, a positive width value is put in front of the name, as in width
            // - name.
            if (dpProblem.RollerChain)
            {
                strBeltInfo = dpProblem.KnownXSect.Name;
                if (dpProblem.KnownBeltWidth.Width.Value > 0)
                    strBeltInfo = dpProblem.KnownBeltWidth.Width.Value.ToString() + " - " + strBeltInfo;
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strBeltInfo, 0, 0, coefs[1], stdRowHeight, fntContent, TextColor, sfLeft),
                    nLefts[1], nRow);
            }

            // The row advances even when no belt or chain text was printed, so this row always
            // takes up space. nFirstOutputRow then marks the speed-ratio row that the right
            // group's speeds align with.
            nRow += stdRowHeight;
            nFirstOutputRow = nRow;
            // The ratio row appears only for a positive ratio. A ratio of exactly 1.0 carries no
            // Up or Down word.
            if (dpProblem.SpeedRatio > 0)
            {
                strBeltInfo = strFromDbl(dpProblem.SpeedRatio);
                if (dpProblem.SpeedRatio != 1.0)
                {
                    strBeltInfo += " " + (dpProblem.SpeedDown ? SharedResources.Down : SharedResources.Up);
                }


                // The motor and gearbox text is built here, but it is added to the ratio line only
                // inside the GBRatio > 1 branch.
                if (dpProblem.UseMechatronics || dpProblem.GBRatio > 1)
                {
                    string str = "  ";
                    str += SharedResources.Motor;
                    str += ": ";
                    if (dpProblem.UseMechatronics)
                    {
                        // With mechatronics the motor speed shows as rated / peak, each to one
                        // decimal.
                        str += strFromDbl(dpProblem.MotorRPM, 1, false, true) + " / " + strFromDbl(dpProblem.MotorRPMPeak, 1, false, true);
                    }
                    else
                    {
                        str += strFromDbl(dpProblem.MotorRPM, 1, false, true);
                    }
                    if (dpProblem.GBRatio > 1)
                    {
                        str += "  ";
                        str += SharedResources.DriveInput_chkGearBox;
                        str += ": ";
                        str += strFromDbl(dpProblem.GBRatio);
                        strBeltInfo += str;
                    }
                }
                rptSection.AddPrintObject(
                    ObjectTextNoClip(SharedResources.SpeedRatio2 + ":", 0, 0, coefs[0], stdRowHeight, fntContent, TextColor, sfRight),
                    nLefts[0], nRow);
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strBeltInfo, 0, 0, coefs[1], stdRowHeight, fntContent, TextColor, sfLeft),
                    nLefts[1], nRow);
                nRow += stdRowHeight;
            }
            if (dpProblem.UseMechatronics)
            {
                //Inertia
                //Motor
                rptSection.AddPrintObject(
                    ObjectTextNoClip(SharedResources.DriveInput_MotorInertia + ":", 0, 0, coefs[0], stdRowHeight, fntContent, TextColor, sfRight),
                    nLefts[0], nRow);
                // Inertias are shown to 6 places in the user's inertia units. The gearbox inertia
                // follows on the same line only when a gearbox ratio above 1 is set.
                strBeltInfo = (dpProblem.MotorInertia).ToString(Units.InertiaUnits, 6);
                //GB
                if (dpProblem.GBRatio > 1)
                    strBeltInfo += "   " + SharedResources.DriveInput_GBInertia + ": " + (dpProblem.GBInertia).ToString(Units.InertiaUnits, 6);
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strBeltInfo, 0, 0, coefs[1], stdRowHeight, fntContent, TextColor, sfLeft),
                    nLefts[1], nRow);

                nRow += stdRowHeight;
            }

            // The power row is drawn only for positive power. A roller chain shows NA in place of
            // the value.
            if (dpProblem.HP.Value > 0)
            {
                //Motor HP
                rptSection.AddPrintObject(
                    ObjectTextNoClip(SharedResources.MotorPower, 0, 0, coefs[0], stdRowHeight, fntContent, TextColor, sfRight),
                    nLefts[0], nRow);
                if (dpProblem.RollerChain)
                {
                    rptSection.AddPrintObject(
                    ObjectTextNoClip(SharedResources.NA, 0, 0, coefs[1], stdRowHeight, fntContent, TextColor, sfLeft),
                    nLefts[1], nRow);
                }
                else
                {
                    if (dpProblem.UseMechatronics)
                    {
                        // In mechatronics mode the second ToString argument decides whether units
                        // are printed. The peak value carries units only when there is no gearbox,
                        // because the gearbox row that follows prints its own units.
                        if (dpProblem.GBRatio > 1)
                            strBeltInfo = dpProblem.HP.ToString(2, false) + " / " + dpProblem.HPPeak.ToString(2, false);
                        else
                            strBeltInfo = dpProblem.HP.ToString(2, false) + " / " + dpProblem.HPPeak.ToString(2, true);

                    }
                    else
                    {
                        strBeltInfo = dpProblem.HP.ToString(2, true); //Include units
                        // Motor efficiency is formatted with PercentTypeConverter and follows the
                        // power on the same line.
                        TypeConverter pcon = new PercentTypeConverter(typeof(double));
                        strBeltInfo += ", " + SharedResources.Efficiency + ": " + pcon.ConvertToString(dpProblem.MotorEff);
                    }
                    rptSection.AddPrintObject(
                        ObjectTextNoClip(strBeltInfo, 0, 0, coefs[1], stdRowHeight, fntContent, TextColor, sfLeft),
                        nLefts[1], nRow);
                    //Gearbox Power
                    if (dpProblem.GBRatio > 1)
                    {
                        // The gearbox power takes its own extra row. The advance at the end of the
                        // power block then moves past it.
                        nRow += stdRowHeight;
                        strBeltInfo = SharedResources.DriveInput_chkGearBox + ":";
                        rptSection.AddPrintObject(
                            ObjectTextNoClip(strBeltInfo, 0, 0, coefs[0], stdRowHeight, fntContent, TextColor, sfRight),
                            nLefts[0], nRow);

                        // The motor power is converted to hp at motor speed and then scaled by
                        // gearbox efficiency. For example, 10 hp at 0.95 gives 9.5 hp, which is
                        // shown in design power units at the driver speed.
                        Load GBLoad = new Load(dpProblem.HP.ConvertTo(LoadUnitType.hp, dpProblem.MotorRPM), LoadUnitType.hp);
                        GBLoad.Value = GBLoad.Value * dpProblem.GBEfficiency;

                        strBeltInfo = GBLoad.ToString(Units.DesignPowerUnits, dpProblem.DriverRPM, 2, !dpProblem.UseMechatronics, false);
                        TypeConverter pcon = new PercentTypeConverter(typeof(double));
                        strBeltInfo += ", " + SharedResources.Efficiency + ": " + pcon.ConvertToString(dpProblem.GBEfficiency);
                        // In mechatronics mode the peak figure is appended. It is HPPeak converted
                        // at MotorRPMPeak and formatted at DriverRPMPeak.
                        if (dpProblem.UseMechatronics)
                        {
                            strBeltInfo += " / ";
                            GBLoad = new Load(dpProblem.HPPeak.ConvertTo(LoadUnitType.hp, dpProblem.MotorRPMPeak), LoadUnitType.hp);
                            strBeltInfo += GBLoad.ToString(Units.DesignPowerUnits, dpProblem.DriverRPMPeak, 2, true, false);
                        }

                        rptSection.AddPrintObject(
                            ObjectTextNoClip(strBeltInfo, 0, 0, coefs[1], stdRowHeight, fntContent, TextColor, sfLeft),
                            nLefts[1], nRow);
                    }
                }
                nRow += stdRowHeight;
            }

            //Get the Service Factors
            List<double> applicableFactors = GetApplicableServiceFactors();

            //Service Factor(s)
            if (isEnergySavings)
            {
                // Energy-savings reports take the factor from syncSoln. When low-speed or speed-up
                // additions are positive, the adjusted total follows. For example, 1.4 used with
                // 0.2 and 0.1 added prints 1.4 / 1.7 plus the Adj word.
                strText = strFromDbl(syncSoln.dSFUsed, 1);
                if (syncSoln.dSFAddedLowspeed > 0 || syncSoln.dSFAddedSpeedup > 0)
                    strText += " / " + strFromDbl(syncSoln.dSFUsed + syncSoln.dSFAddedLowspeed + syncSoln.dSFAddedSpeedup, 1) + ' ' + SharedResources.Adj;

                rptSection.AddPrintObject(
                    ObjectTextNoClip(SharedResources.ServiceFactor, 0, 0, coefs[0], stdRowHeight, fntContent, TextColor, sfRight),
                    nLefts[0], nRow);
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strText, 0, 0, coefs[1], stdRowHeight, fntContent, TextColor, sfLeft),
                    nLefts[1], nRow);
            }
            else if (dpProblem.UseMechatronics)
            {
                // In mechatronics mode the label carries mApplicableSFString. The value is the
                // rated and low-speed factors, each to two decimals, passed through
                // Util.AddStringToList with a " / " separator.
                strText = SharedResources.ServiceFactorShort + mApplicableSFString + ":";
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strText, 0, 0, coefs[0], stdRowHeight, fntContent, TextColor, sfRight),
                    nLefts[0], nRow);
                strText = "";
                Util.AddStringToList(ref strText, strFromDbl(dpProblem.SB_SF.SF, 2), " / ");
                Util.AddStringToList(ref strText, strFromDbl(dpProblem.LowSpd_SF.SF, 2), " / ");
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strText, 0, 0, coefs[1], stdRowHeight, fntContent, TextColor, sfLeft),
                    nLefts[1], nRow);
            }
            else if (PrintSingle)
            {
                // A single solution reports its own used factor and any adjusted total, the same
                // way as the energy-savings branch.
                strText = strFromDbl(soln.dSFUsed, 1);
                if (soln.dSFAddedLowspeed > 0 || soln.dSFAddedSpeedup > 0)
                    strText += " / " + strFromDbl(soln.dSFUsed + soln.dSFAddedLowspeed + soln.dSFAddedSpeedup, 1) + ' ' + SharedResources.Adj;

                rptSection.AddPrintObject(
                    ObjectTextNoClip(SharedResources.ServiceFactor, 0, 0, coefs[0], stdRowHeight, fntContent, TextColor, sfRight),
                    nLefts[0], nRow);
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strText, 0, 0, coefs[1], stdRowHeight, fntContent, TextColor, sfLeft),
                    nLefts[1], nRow);
            }
            else
            {
                // Otherwise every factor from GetApplicableServiceFactors is listed to two
                // decimals, in list order. The design power row below prints one value per factor
                // in the same order.
                strText = SharedResources.ServiceFactorShort + mApplicableSFString + ":";
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strText, 0, 0, coefs[0], stdRowHeight, fntContent, TextColor, sfRight),
                    nLefts[0], nRow);
                strText = "";
                foreach (double SF in applicableFactors)
                {
                    Util.AddStringToList(ref strText, strFromDbl(SF, 2), " / ");
                }
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strText, 0, 0, coefs[1], stdRowHeight, fntContent, TextColor, sfLeft),
                    nLefts[1], nRow);
            }

            nRow += stdRowHeight;
            //Design Power
            string strLife = "";
            // When an alternate life applies, the target life in hours is appended to whichever
            // design power value is printed.
            if (Problem.ShowAlternateLife()) strLife = " (" + Problem.TargetLifeString() + " h)";
            if (isEnergySavings)
            {
                rptSection.AddPrintObject(
                    ObjectTextNoClip(SharedResources.DesignPower + ":", 0, 0, coefs[0], stdRowHeight, fntContent, TextColor, sfRight),
                                                       nLefts[0], nRow);
                // Energy-savings design power is syncSoln's adjusted drive power, formatted at the
                // problem's driver speed.
                rptSection.AddPrintObject(
                    ObjectTextNoClip(Units.FormatDesignPower(syncSoln.dAdjustedDriveHP, Problem.DriverRPM) + strLife,
                                                        nLefts[1], nRow, coefs[1], stdRowHeight, fntContent, TextColor, sfLeft),
                    nLefts[1], nRow);
            }
            else if (dpProblem.UseMechatronics)
            {
                strText = SharedResources.DesignPower + mApplicableSFString + ":";
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strText, 0, 0, coefs[0], stdRowHeight, fntContent, TextColor, sfRight),
                                                       nLefts[0], nRow);
                strText = "";
                // For the power units hp, ft_lbs_sec, kw and Nm, the gearbox ratio is not applied.
                // For other units the design power is multiplied by GBRatio. For example, 5 hp
                // with SB_SF 1.5 in hp units gives 7.5 hp.
                double realGbRatio = Problem.GBRatio;
                if ((Problem.HP.Units == LoadUnitType.hp) || (Problem.HP.Units == LoadUnitType.ft_lbs_sec) ||
                    (Problem.HP.Units == LoadUnitType.kw) || (Problem.HP.Units == LoadUnitType.Nm))
                    realGbRatio = 1;

                strText = Units.FormatDesignPower(Problem.HP.ConvertTo(LoadUnitType.hp, Problem.DriverRPM) * Problem.SB_SF.SF * realGbRatio,
                                                                    Problem.HP.Units, Problem.DriverRPM);
                strText += " / ";
                // The peak half uses HPPeak converted at DriverRPM and the low-speed factor, then
                // is formatted at DriverRPMPeak.
                strText += Units.FormatDesignPower(Problem.HPPeak.ConvertTo(LoadUnitType.hp, Problem.DriverRPM) * Problem.LowSpd_SF.SF * realGbRatio,
                                                                    Problem.HPPeak.Units, Problem.DriverRPMPeak);
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strText + strLife, 0, 0, coefs[1], stdRowHeight, fntContent, TextColor, sfLeft),
                    nLefts[1], nRow);
            }
            else if (PrintSingle)
            {
                strText = SharedResources.DesignPower + mApplicableSFString + ":";
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strText, 0, 0, coefs[0], stdRowHeight, fntContent, TextColor, sfRight),
                                                       nLefts[0], nRow);
                string strDesignPower = "";

                // When rated power units are hp_rpm, W_rad_sec, kW_RPM or hp_100rpm and the
                // solution's speed ratio is below 1, a second figure formatted at the solution's
                // dN speed is added and tagged @ dN.
                if (Units.RatedPowerUnits == LoadUnitType.hp_rpm || Units.RatedPowerUnits == LoadUnitType.W_rad_sec ||
                    Units.RatedPowerUnits == LoadUnitType.kW_RPM || Units.RatedPowerUnits == LoadUnitType.hp_100rpm)
                {  //Show dN hp, if found in either order
                    if (soln.dDriveSpeedRatio < 1)
                    {
                        strDesignPower = Units.FormatDesignPower(soln.dAdjustedDriveHP, LoadUnitType.hp, Problem.DriverRPM) +
                            " ( " + Units.FormatDesignPower(soln.dAdjustedDriveHP, LoadUnitType.hp, soln.dDNRPM) + " @ dN )";
                    }
                    else
                        strDesignPower = Units.FormatDesignPower(soln.dAdjustedDriveHP, LoadUnitType.hp, Problem.DriverRPM);
                }
                else
                    strDesignPower = Units.FormatDesignPower(soln.dAdjustedDriveHP, LoadUnitType.hp, Problem.DriverRPM);
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strDesignPower + strLife, 0, 0, coefs[1], stdRowHeight, fntContent, TextColor, sfLeft),
                    nLefts[1], nRow);
            }
            else
            {
                strText = SharedResources.DesignPower + mApplicableSFString + ":";
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strText, 0, 0, coefs[0], stdRowHeight, fntContent, TextColor, sfRight),
                                                       nLefts[0], nRow);
                strText = "";

                // Walking the factors backward and putting each value in front of the last yields
                // the original order. With factors [1.2, 1.5] the text is P×1.2 / P×1.5, where P
                // is the power in hp at driver speed.
                for (int i = applicableFactors.Count - 1; i >= 0; i--)
                {
                    if (strText.Length == 0)
                    {
                        strText = Units.FormatDesignPower(Problem.HP.ConvertTo(LoadUnitType.hp, Problem.DriverRPM) * applicableFactors[i], Problem.HP.Units, Problem.DriverRPM);
                    }
                    else
                    {
                        strText = Units.FormatDesignPower(applicableFactors[i] * Problem.HP.ConvertTo(LoadUnitType.hp, Problem.DriverRPM), Problem.HP.Units, Problem.DriverRPM) + " / " + strText;
                    }
                }
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strText + strLife, 0, 0, coefs[1], stdRowHeight, fntContent, TextColor, sfLeft),
                     nLefts[1], nRow);
            }

            // Center distance text depends on the input method. MinMax shows a range with units
            // only on the maximum. Specific shows the value with units. Any other method shows the
            // distance plus a tolerance to whole percent, written +/-5% when both sides match and
            // +5%/-3% when they differ.
            nRow += stdRowHeight;
            //Center Distance
            switch (dpProblem.CDInputFlags)
            {
                case CDInputMethod.MinMax:
                    strBeltInfo = String.Format(SharedResources.RangeOfValues,
                                                dpProblem.CDMin.ToString(2, false),
                                                dpProblem.CDMax.ToString(2, true));
                    break;
                case CDInputMethod.Specific:
                    strBeltInfo = dpProblem.CD.ToString(2, true);
                    break;
                default:
                    strBeltInfo = dpProblem.CD.ToString(2);
                    if (dpProblem.CDTolPos == dpProblem.CDTolNeg)
                        strBeltInfo += " +/-" + strFromDbl(dpProblem.CDTolPos, 0, false) + "%";
                    else
                        strBeltInfo += " +" + strFromDbl(dpProblem.CDTolPos, 0, false) + "%/-" + strFromDbl(dpProblem.CDTolNeg, 0, false) + "%";
                    break;
            }
            rptSection.AddPrintObject(
                ObjectTextNoClip(SharedResources.CenterDistance, 0, 0, coefs[0], stdRowHeight, fntContent, TextColor, sfRight),
                nLefts[0], nRow);
            rptSection.AddPrintObject(
                ObjectTextNoClip(strBeltInfo, 0, 0, coefs[1], stdRowHeight, fntContent, TextColor, sfLeft),
                nLefts[1], nRow);
            nRow += stdRowHeight;

            //Standards and Motor Type
            strBeltInfo = dpProblem.MotorStandardsString();
            // The electric-motor word is added only if the standards text doesn't already contain
            // it. Then 3-phase and VFD are appended, each preceded by a comma when earlier text
            // exists.
            if (!(strBeltInfo.Contains(SharedResources.DriveInput_ElectricMotor)) && dpProblem.isElectricMotor)
            {
                if (strBeltInfo.Length > 0)
                    strBeltInfo += ", ";
                strBeltInfo += SharedResources.DriveInput_ElectricMotor;
            }
            if (dpProblem.is3Phase)
            {
                if (strBeltInfo.Length > 0)
                    strBeltInfo += ", ";
                strBeltInfo += SharedResources.DriveInput_Button3Phase;
            }
            if (dpProblem.isVFD)
            {
                if (strBeltInfo.Length > 0)
                    strBeltInfo += ", ";
                strBeltInfo += SharedResources.DriveInput_VFDButton;
            }
            // The height is measured at the value column's width so the list can wrap. The row
            // then advances by this measured height instead of stdRowHeight.
            int nArea = (int)document.MeasureString(strBeltInfo, fntContent, coefs[1]).Height;
            if (strBeltInfo.Length > 0)
            {
                // An empty string skips the whole row. A string of only spaces is printed as
                // NotUsed.
                if (strBeltInfo.Trim().Length < 1)
                    strBeltInfo = SharedResources.NotUsed;
                rptSection.AddPrintObject(
                                        ObjectTextNoClip(SharedResources.MotorStandards, 0, 0, coefs[0], stdRowHeight, fntContent, TextColor, sfRight),
                                        nLefts[0],
                                        nRow);
                rptSection.AddPrintObject(
                                        new ObjectText(strBeltInfo, 0, 0, coefs[1], nArea, fntContent, TextColor, sfLeft),
                                        nLefts[1],
                                        nRow);
                nRow += nArea;
            }
            //End of Inputs
            nLastInputRow = nRow;

            //Driver / Driven Information
            nRow = 5 + nSectionTitleHeight;
            //Required R/N
            rptSection.AddPrintObject(
                ObjectTextNoClip(SharedResources.DriveR, 0, 0, coefs[3], stdRowHeight, fntLargeBoldContent, TextColor, sfCenter),
                nLefts[3], nRow);
            // The driver and driven headings sit on the same row as the left group's header,
            // because nRow was reset to the header height just above.
            rptSection.AddPrintObject(
                ObjectTextNoClip(SharedResources.DriveN, 0, 0, coefs[4], stdRowHeight, fntLargeBoldContent, TextColor, sfCenter),
                nLefts[4], nRow);
            //required kw, hp, in, mm
            nRow = nFirstInputRow;
            // The known-size row starts at nFirstInputRow, so it lines up with the belt row on the
            // left.
            if (dpProblem.KnownDnSize || dpProblem.KnownDrSize)
            {
                rptSection.AddPrintObject(
                    ObjectTextNoClip(SharedResources.KnownSize, 0, 0, coefs[2], stdRowHeight, fntContent, TextColor, sfRight),
                    nLefts[2], nRow);
                if (dpProblem.KnownDrSize)
                {
                    rptSection.AddPrintObject(
                        ObjectTextNoClip(dpProblem.DRSize.ToString(), 0, 0, coefs[3], stdRowHeight, fntContent, TextColor, sfCenter),
                        nLefts[3], nRow);
                }
                if (dpProblem.KnownDnSize)
                {
                    rptSection.AddPrintObject(
                        ObjectTextNoClip(dpProblem.DNSize.ToString(), 0, 0, coefs[4], stdRowHeight, fntContent, TextColor, sfCenter),
                        nLefts[4], nRow);
                }
                nRow += stdRowHeight;
            }

            // Speeds start at nFirstOutputRow, so they line up with the speed-ratio row whether or
            // not a known-size row was drawn.
            nRow = nFirstOutputRow;
            //Speed(s)
            int ri = 0;
            // Decimal places shrink as the speed grows: below 1 gives 4, below 10 gives 3, below
            // 100 gives 2, below 1000 gives 1, and 0 otherwise. For example, 1750 prints with no
            // decimals and 57.3 with two. riP and ni use the same scale for the peak and driven
            // speeds.
            if (dpProblem.DriverRPM < 1)
                ri = 4;
            else if (dpProblem.DriverRPM < 10)
                ri = 3;
            else if (dpProblem.DriverRPM < 100)
                ri = 2;
            else if (dpProblem.DriverRPM < 1000)
                ri = 1;
            int riP = 0;
            if (dpProblem.DriverRPMPeak < 1)
                riP = 4;
            else if (dpProblem.DriverRPMPeak < 10)
                riP = 3;
            else if (dpProblem.DriverRPMPeak < 100)
                riP = 2;
            else if (dpProblem.DriverRPMPeak < 1000)
                riP = 1;
            int ni = 0;
            if (dpProblem.DrivenRPM < 1)
                ni = 4;
            else if (dpProblem.DrivenRPM < 10)
                ni = 3;
            else if (dpProblem.DrivenRPM < 100)
                ni = 2;
            else if (dpProblem.DrivenRPM < 1000)
                ni = 1;
            // The speed row is drawn when either speed is positive. The driver column always shows
            // DriverRPM.
            if (dpProblem.DriverRPM > 0 || dpProblem.DrivenRPM > 0)
            {
                rptSection.AddPrintObject(
                    ObjectTextNoClip(SharedResources.RPMPlusColon, 0, 0, coefs[2], stdRowHeight, fntContent, TextColor, sfRight),
                    nLefts[2], nRow);
                strText = strFromDbl(dpProblem.DriverRPM, ri, false, true);
                if (dpProblem.UseMechatronics)
                {
                    strText += " / " + strFromDbl(dpProblem.DriverRPMPeak, riP, false, true);
                    rptSection.AddPrintObject(
                        ObjectTextNoClip(strText, 0, 0, coefs[3], stdRowHeight, fntContent, TextColor, sfCenter),
                        nLefts[3], nRow);
                    // Mechatronics driven speeds are derived as driver speed divided by
                    // SpeedRatio. For example, 1750 / 2.5 = 700. The peak driven value uses the
                    // peak's decimal count riP.
                    strText = strFromDbl(dpProblem.DriverRPM / dpProblem.SpeedRatio, ni, false, true) + " / " + strFromDbl(dpProblem.DriverRPMPeak / dpProblem.SpeedRatio, riP, false, true);
                }
                else
                {
                    rptSection.AddPrintObject(
                        ObjectTextNoClip(strText, 0, 0, coefs[3], stdRowHeight, fntContent, TextColor, sfCenter),
                        nLefts[3], nRow);
                    // Driven speed follows the same three-way layout as center distance: a range,
                    // a plain value, or a value with a percent tolerance.
                    switch (dpProblem.DnSpeedInputMethod)
                    {
                        case SpeedInputMethod.MinMax:
                            strText = String.Format(SharedResources.RangeOfValues,
                                                        strFromDbl(dpProblem.DrivenRpmMin, ni, false, true),
                                                        strFromDbl(dpProblem.DrivenRpmMax, ni, false, true));
                            break;
                        case SpeedInputMethod.Specific:
                            strText = strFromDbl(dpProblem.DrivenRPM, ni, false, true);
                            break;
                        default:
                            if (dpProblem.SpeedRatioTolPos == dpProblem.SpeedRatioTolNeg)
                                strText = strFromDbl(dpProblem.DrivenRPM, ni, false, true) + " +/-" + strFromDbl(dpProblem.SpeedRatioTolPos, 0, false) + "%";
                            else
                                strText = strFromDbl(dpProblem.DrivenRPM, ni, false, true) + " +" + strFromDbl(dpProblem.SpeedRatioTolPos, 0, false) + "%/-" + strFromDbl(dpProblem.SpeedRatioTolNeg, 0, false) + "%";
                            break;
                    }
                }
                rptSection.AddPrintObject(
                    ObjectTextNoClip(strText, 0, 0, coefs[4], stdRowHeight, fntContent, TextColor, sfCenter),
                    nLefts[4], nRow);
                nRow += stdRowHeight;
            }
            // The pulley-set row is drawn only when a standard solution exists, a catalog number
            // is set, and the pulley-set array has more than one entry.
            if (bFoundStd)
            {
                if (dpProblem.iDrPulleyCatNumber > 0 || dpProblem.iDnPulleyCatNumber > 0)
                {
                    System.Array pulleySets = Program.BeltData.GetPulleySets(dpProblem.KnownXSect.ProdLine.Name,
                                                dpProblem.KnownXSect.Name,
                                                dpProblem.KnownXSect.ProdLine.ProductMarket);
                    if (Util.IsNotNull(pulleySets) && (pulleySets.Length > 1))
                    {
                        if (dpProblem.iDrPulleyCatNumber > 0)
                        {
                            // The catalog number indexes directly into the pulley-set array. A
                            // leading VP and the character after it are removed, then three
                            // leading space-separated words are dropped. A string with no space is
                            // kept unchanged, because IndexOf returns -1 and Substring(0) returns
                            // the whole string.
                            strText = pulleySets.GetValue(dpProblem.iDrPulleyCatNumber).ToString();
                            if (strText.Substring(0, 2) == "VP") strText = strText.Substring(3);
                            strText = strText.Substring(strText.IndexOf(" ") + 1);
                            strText = strText.Substring(strText.IndexOf(" ") + 1);
                            strText = strText.Substring(strText.IndexOf(" ") + 1);
                            rptSection.AddPrintObject(
                                ObjectTextNoClip(strText, 0, 0, coefs[3], stdRowHeight, fntContent, TextColor, sfCenter),
                                nLefts[3], nRow);
                        }
                        if (dpProblem.iDnPulleyCatNumber > 0)
                        {
                            strText = pulleySets.GetValue(dpProblem.iDnPulleyCatNumber).ToString();
                            if (strText.Substring(0, 2) == "VP") strText = strText.Substring(3);
                            strText = strText.Substring(strText.IndexOf(" ") + 1);
                            strText = strText.Substring(strText.IndexOf(" ") + 1);
                            strText = strText.Substring(strText.IndexOf(" ") + 1);
                            // coefs[3] and coefs[4] are both nHalfTitleSize, so passing coefs[3]
                            // still gives the driven cell the driven column's width.
                            rptSection.AddPrintObject(
                                ObjectTextNoClip(strText, 0, 0, coefs[3], stdRowHeight, fntContent, TextColor, sfCenter),
                                nLefts[4], nRow);
                        }
                        nRow += stdRowHeight;
                    }
                }
            }
            if (dpProblem.UseMechatronics)
            {
                //Load Inertia
                rptSection.AddPrintObject(
                    ObjectTextNoClip(SharedResources.DriveInput_LoadInertia + ":", 0, 0, coefs[2], stdRowHeight, fntContent, TextColor, sfRight),
                    nLefts[2], nRow);
                // Load inertia belongs to the driven side only, so the driver column stays blank
                // on this row.
                rptSection.AddPrintObject(
                    ObjectTextNoClip(dpProblem.LoadInertia.ToString(Units.InertiaUnits, 6), 0, 0, coefs[4], stdRowHeight, fntContent, TextColor, sfCenter),
                    nLefts[4], nRow);

                nRow += stdRowHeight;
                //Pulley Inertias (of the one solution a single-drive report shows)
                if (PrintSingle)
                {
                    // Pulley inertia is the selected pulley's dWR2 times 12 divided by 32.2, in
                    // lbinss. For example, 3.22 gives 1.2. It is drawn only when one solution is
                    // printed, because it reads that solution's selected pulleys.
                    Inertia inertR = new Inertia(soln.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dWR2 * 12 / 32.2, InertiaUnitType.lbinss);
                    Inertia inertN = new Inertia(soln.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dWR2 * 12 / 32.2, InertiaUnitType.lbinss);
                    rptSection.AddPrintObject(
                        ObjectTextNoClip(SharedResources.DriveReport_PulleyInertia + ":", 0, 0, coefs[2], stdRowHeight, fntContent, TextColor, sfRight),
                        nLefts[2], nRow);

                    rptSection.AddPrintObject(
                        ObjectTextNoClip(inertR.ToString(Units.InertiaUnits, 6), 0, 0, coefs[3], stdRowHeight, fntContent, TextColor, sfCenter),
                        nLefts[3], nRow);
                    rptSection.AddPrintObject(
                        ObjectTextNoClip(inertN.ToString(Units.InertiaUnits, 6), 0, 0, coefs[4], stdRowHeight, fntContent, TextColor, sfCenter),
                        nLefts[4], nRow);
                    nRow += stdRowHeight;
                }
            }

            // The rim-speed row appears for the DYNAMIC market or users with the extended-drive
            // report flag. The same maximum rim speed is shown in both columns.
            if (Program.ProgramSettings.ProductMarket == ProductMarkets.DYNAMIC ||
                Program.ProgramSettings.CheckUserLevel(UserFlags.ReportExtendedDrive))
            {
                strText = SharedResources.MaxRimSpeed + ":";
                rptSection.AddPrintObject(
                            ObjectTextNoClip(strText, 0, 0, coefs[2], stdRowHeight, fntContent, TextColor, sfRight),
                            nLefts[2], nRow);
                rptSection.AddPrintObject(
                            ObjectTextNoClip(dpProblem.MaxRimSpeed.ToString(Units.BeltSpeedUnits), 0, 0, coefs[3], stdRowHeight, fntContent, TextColor, sfCenter),
                            nLefts[3], nRow);
                rptSection.AddPrintObject(
                            ObjectTextNoClip(dpProblem.MaxRimSpeed.ToString(Units.BeltSpeedUnits), 0, 0, coefs[4], stdRowHeight, fntContent, TextColor, sfCenter),
                            nLefts[4], nRow);
            }

            // This advance runs even when the rim-speed row was skipped, so a blank row is left in
            // that case.
            nRow += stdRowHeight;
            //Max Diameter
            if ((dpProblem.DRMaxDia.Value > 0) || (dpProblem.DNMaxDia.Value > 0))
            {
                // The row is shown when either side has a positive maximum diameter. The other
                // side's value is printed as it stands, including zero.
                rptSection.AddPrintObject(
                    ObjectTextNoClip(SharedResources.MaxDiameter, 0, 0, coefs[2], stdRowHeight, fntContent, TextColor, sfRight),
                    nLefts[2], nRow);
                rptSection.AddPrintObject(
                    ObjectTextNoClip(dpProblem.DRMaxDia.ToString(2), 0, 0, coefs[3], stdRowHeight, fntContent, TextColor, sfCenter),
                    nLefts[3], nRow);
                rptSection.AddPrintObject(
                    ObjectTextNoClip(dpProblem.DNMaxDia.ToString(2), 0, 0, coefs[4], stdRowHeight, fntContent, TextColor, sfCenter),
                    nLefts[4], nRow);
                nRow += stdRowHeight;
            }
            //Shaft Size
            if ((dpProblem.DRShaftDia.Value > 0) || (dpProblem.DNShaftDia.Value > 0))
            {
                // Shaft sizes go through Units.FormatBore, not the plain two-decimal ToString used
                // for the diameter and width rows.
                rptSection.AddPrintObject(
                    ObjectTextNoClip(SharedResources.ShaftDiameter, 0, 0, coefs[2], stdRowHeight, fntContent, TextColor, sfRight),
                    nLefts[2], nRow);
                rptSection.AddPrintObject(
                    ObjectTextNoClip(Units.FormatBore(dpProblem.DRShaftDia), 0, 0, coefs[3], stdRowHeight, fntContent, TextColor, sfCenter),
                    nLefts[3], nRow);
                rptSection.AddPrintObject(
                    ObjectTextNoClip(Units.FormatBore(dpProblem.DNShaftDia), 0, 0, coefs[4], stdRowHeight, fntContent, TextColor, sfCenter),
                    nLefts[4], nRow);
                nRow += stdRowHeight;
            }
            //Top Width
            if ((dpProblem.DRWidth.Value > 0) || (dpProblem.DNWidth.Value > 0))
            {
                rptSection.AddPrintObject(
                    ObjectTextNoClip(SharedResources.MaxTopWidth, 0, 0, coefs[2], stdRowHeight, fntContent, TextColor, sfRight),
                    nLefts[2], nRow);
                rptSection.AddPrintObject(
                    ObjectTextNoClip(dpProblem.DRWidth.ToString(2), 0, 0, coefs[3], stdRowHeight, fntContent, TextColor, sfCenter),
                    nLefts[3], nRow);
                rptSection.AddPrintObject(
                    ObjectTextNoClip(dpProblem.DNWidth.ToString(2), 0, 0, coefs[4], stdRowHeight, fntContent, TextColor, sfCenter),
                    nLefts[4], nRow);
                nRow += stdRowHeight;
            }

            // The bushings and belts text spans both the driver and driven columns. Its height is
            // measured at that combined width and never set below one standard row.
            strBeltInfo = dpProblem.BushingsToConsiderString();
            int nBushHeight = (int)document.MeasureString(strBeltInfo, fntContent, coefs[3] + coefs[4]).Height;
            if (nBushHeight < stdRowHeight) nBushHeight = stdRowHeight;
            strText = String.Join(", ", dpProblem.ProductLinesConsideredString().ToArray());
            int nBeltHeight = (int)document.MeasureString(strText, fntContent, coefs[3] + coefs[4]).Height;
            if (nBeltHeight < stdRowHeight) nBeltHeight = stdRowHeight;
            // If the right group is shorter, this block is pushed down so it ends level with
            // nLastInputRow. It is never moved up. For example, with nLastInputRow 200, heights 15
            // and 30 and nRow 120, nRow becomes 155.
            if (nRow < (nLastInputRow - nBushHeight - nBeltHeight))
                nRow = nLastInputRow - nBushHeight - nBeltHeight;

            rptSection.AddPrintObject(
                ObjectTextNoClip(SharedResources.BushingsChecked, 0, 0, coefs[2], stdRowHeight, fntContent, TextColor, sfRight),
                nLefts[2], nRow);
            rptSection.AddPrintObject(
                ObjectTextNoClip(strBeltInfo, 0, 0, coefs[3] + coefs[4], stdRowHeight, fntContent, TextColor, sfLeft),
                nLefts[3], nRow);
            // The advance uses the measured bushing height, so a wrapped list does not overlap the
            // belts row.
            nRow += nBushHeight;
            rptSection.AddPrintObject(
                ObjectTextNoClip(SharedResources.BeltsChecked, 0, 0, coefs[2], stdRowHeight, fntContent, TextColor, sfRight),
                nLefts[2], nRow);

            rptSection.AddPrintObject(
                new ObjectText(strText, 0, 0, coefs[3] + coefs[4], nBeltHeight, fntContent, TextColor, sfLeft),
                nLefts[3], nRow);
            nRow += nBeltHeight;
            strText = "";
            // The belt-types line is shown for a single non-synchronous solution, or, when listing
            // all solutions, if any standard solution exists. It lists single belts and power band
            // as chosen.
            if ((PrintSingle && !soln.bIsSynch) || (!PrintSingle && bFoundStd))
            {
                if (dpProblem.ConsiderSingles)
                    strText += SharedResources.SingleBelts;

                if (dpProblem.ConsiderPwrBand)
                {
                    if (strText.Length > 0)
                        strText += ", ";
                    strText += SharedResources.PowerBand;
                }
            }
            if (strText.Length > 0)
            {
                // This line spans nearly the full page width, right-aligned, starting at x 10 and
                // not at a column.
                rptSection.AddPrintObject(
                new ObjectText(strText, 0, 0, usablePageSize.Width - 16, stdRowHeight, fntContent, TextColor, sfRight),
                    10, nRow);
                nRow += stdRowHeight;
            }

            // After the alignment step, nRow is at least nLastInputRow, so this height covers both
            // groups. It is never less than the title height.
            inputHeight = Math.Max(nSectionTitleHeight, (nRow + 5));
            return rptSection;
        }
        #endregion
        #endregion  //Section Creation Methods
    }
}
