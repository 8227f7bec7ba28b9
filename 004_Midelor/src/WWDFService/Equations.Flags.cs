/*
 * Checks a computed belt or chain drive solution against engineering limits and records the
 * results as bit-flag words on the solution row. SetFlags builds critical flags, drive problem
 * flags and drive notes in local ulongs, then calls SetPulleyFlags for the driver and then the
 * driven pulley, and finally overwrites seven flag fields on drSoln and sets its total prices. It
 * reads instance state set elsewhere (mybIsRollerChain, myiDrCatNumber, myiDnCatNumber,
 * mybPeakValuesUsed) and resets mybPredOK before the pulley calls so their outcome can be tested
 * afterwards. SetRollerChainProblem derives an input HP for a known roller chain from its
 * cross-section, sprocket sizes and RPM. ProcessProblemSetWS sets the web-service field and then
 * runs ProcessProblemSet.
 */
using System;
using System.Xml.Serialization;
using Midelor.DataMgmt;
using Midelor.DataMgmt.Catalog;

namespace Midelor.WWDFService
{
	partial class Equations
	{
		#region Private Members

		/// <summary>
		/// Evaluates one solution against its problem row and product line. Every path that
		/// finishes returns true. The flag fields of drSoln are replaced, not merged, with the
		/// words built here.
		/// </summary>
		private bool SetFlags(DSProblemSolution.DriveProblemsRow drProblem, DFProductLine dfpl, DSProblemSolution.DriveSolutionsRow drSoln, DSProblemSolution ps)
		{
			int i;
            // Per-groove RPM limits, filled only for the HF equation on lines containing "HTD" and
            // for the HG equation. Left at zero, they switch off the groove RPM check further
            // down.
            double[] dMaxWidth = new double[10];
			ulong uiCriticalFlags, uiDriveProblemFlags, uiDriveNotes;

			uiCriticalFlags = uiDriveProblemFlags = uiDriveNotes = 0;
			ulong uiDRProblem, uiDRNote, uiDNProblem, uiDNNote;
			uiDRProblem = uiDRNote = uiDNProblem = uiDNNote = 0;
			for (i = 0; i < 10; i++)
				dMaxWidth[i] = 0.0;
            double dDia;
            double dWidth;
            double dRPM;

			// Uses the faster shaft's pitch diameter, size and RPM. For example, driver 1750 RPM
			// and driven 3500 RPM select the driven pulley's values; equal speeds select the
			// driver. dDia is used again in the center-distance ratio check, and dWidth and dRPM
			// drive the synchronous RPM limits.
			if (drProblem.dDRRPM >= drSoln.dDNRPM)
			{
				dDia = drSoln.dDRpdia;
				dWidth = drSoln.dDRsize;
				dRPM = drProblem.dDRRPM;
			}
			else
			{
				dDia = drSoln.dDNpdia;
				dWidth = drSoln.dDNsize;
				dRPM = drSoln.dDNRPM;
			}

			// The post-corrected HP checks run only when the HP equation is not "XX" and the line
			// is not marked not-for-new-design. Three tiers follow. The first applies when
			// P_MaxODR3_5 is set and is measured against input HP. The second applies when
			// P_MaxODR3_0 is set and is measured against adjusted drive HP. The third is the
			// fallback. prpSkip blocks only the critical and problem flags, so a skipped, very
			// high result falls through to the note test.
			if ((dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] != "XX") && !(dfpl.BeltEngFile.EngData.Constants[GenConst.P_NotForNewDesign] > 0.0))
			{
				// Note #3 (Warn when Post-Corrected-HP is NOT x times greater than HP)
				if (dfpl.BeltEngFile.EngData.Constants[GenConst.P_MaxODR3_5] != 0 && drSoln.dActualHP > drProblem.dDRHP)
				{
					// Critical Flag # 6 (RED) (Post Corrected Drive HP is now > 3.5 times Input HP.)  Opposite of Note #8
					if (drSoln.dActualHP > drProblem.dDRHP * 3.5 && !Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpSkip))
						Midelor.DataMgmt.Util.SetFlag(ref uiCriticalFlags, (int)Defines.drbCCDrPostCorHPOver);
					else if (drSoln.dActualHP > drSoln.dAdjustedDriveHP * 1.95)
					{
						// Note #7 (Post Corrected Drive HP is now > 1.95 times rated Drive Capacity AND under 3.5 times.)
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCAccurateMeasureHiHPwithBool);
					}
				}
				else if (dfpl.BeltEngFile.EngData.Constants[GenConst.P_MaxODR3_0] != 0 && drSoln.dActualHP > drProblem.dDRHP)
				{
					// Example: adjusted HP 10. Actual 31 gives the critical flag, actual 25 (over
					// 22.5) gives the problem flag, and actual 18 (over 17.5) gives only the note.
					if (drSoln.dActualHP > drSoln.dAdjustedDriveHP * 3.0 && !Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpSkip))
						Midelor.DataMgmt.Util.SetFlag(ref uiCriticalFlags, (int)Defines.drbCCDrPostCorHPOver);
					else if (drSoln.dActualHP > drSoln.dAdjustedDriveHP * 2.25 && !Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpSkip))
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbDrPostCorHPOver225Times);
					else if (drSoln.dActualHP > drSoln.dAdjustedDriveHP * 1.75)
					{
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCAccurateMeasureHiHPwithBool);
					}
				}
				else
				{
					// Also reached when a ratio constant is set but actual HP does not exceed
					// input HP. Example: adjusted 10, actual 60 gives the problem flag, not the
					// critical one.
					if (drSoln.dActualHP > drSoln.dAdjustedDriveHP * 10.0 && !Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpSkip))
						Midelor.DataMgmt.Util.SetFlag(ref uiCriticalFlags, (int)Defines.drbCCDrPostCorHPOver);
					else if (drSoln.dActualHP > drSoln.dAdjustedDriveHP * 5.0 && !Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpSkip))
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbDrPostCorHPOver225Times);
					else if (drSoln.dActualHP > (drSoln.dAdjustedDriveHP * 1.95))
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCAccurateMeasureHiHPwithBool);
				}

				// Check for postcorrected HP = 0.
				// Critical Flag # 7 (BLUE) (Unable to Determine Post-Corrected HP.)
				if (drSoln.dActualHP == 0.0)
					Midelor.DataMgmt.Util.SetFlag(ref uiCriticalFlags, (int)Defines.drbCCUnableToDeterminePCHP);
				//   PCC Under-Design Over Safety Factor has something to do with this...
				else if ((dfpl.BeltEngFile.EngData.Constants[GenConst.P_PCCUnderDesignOverSF] != 0.0) && (drProblem.dSBSF > 1.2))
				{
					// Under-design applies only when actual HP is below adjusted HP by more than
					// the 0.005 NearEquals tolerance. Example: adjusted 10, actual 9.5 sets the
					// note and actual 8.5 sets the problem flag. A zero actual HP never gets here
					// because the branch above catches it.
					if ((drSoln.dActualHP < drSoln.dAdjustedDriveHP) && (!Midelor.DataMgmt.Util.NearEquals(drSoln.dActualHP, drSoln.dAdjustedDriveHP, 0.005)))
					{
						if (drSoln.dActualHP > drSoln.dAdjustedDriveHP * 0.9)
							Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCAnUnderDesignResult);
						else
							Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbDrActual_LessThanEqualHalfAdjusted);
					}
				}
				// Normal SF!
				else if ((drSoln.dActualHP < drSoln.dAdjustedDriveHP) && (!Midelor.DataMgmt.Util.NearEquals(drSoln.dActualHP, drSoln.dAdjustedDriveHP, 0.005)))
				{
					// Same test with a tighter 95% band. Example: adjusted 10, actual 9.6 sets the
					// note and 9.4 sets the problem flag.
					if (drSoln.dActualHP > drSoln.dAdjustedDriveHP * 0.95)
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCAnUnderDesignResult);
					else
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbDrActual_LessThanEqualHalfAdjusted);
				}
			}

			// Center distances ...
			if (drSoln.dActualCenterDistance < (drSoln.dDRodia + drSoln.dDNodia) / 2.0)
				Midelor.DataMgmt.Util.SetFlag(ref uiCriticalFlags, (int)Defines.drbCCActCCInterferePulleys);

			// The line's maximum belt speed constant is scaled by a fixed factor before it is
			// compared with dBeltSpeed.
			if (drSoln.dBeltSpeed > (dfpl.BeltEngFile.EngData.Constants[GenConst.P_MaxBeltSpeed] * 196.850394))
				Midelor.DataMgmt.Util.SetFlag(ref uiCriticalFlags, (int)Defines.drbCCBeltSpeedExceeded);

			// Special Order
			if (drSoln.CatalogHeaderRowBySelectedBeltOne.sProductNumber.Contains("Special Order"))
				Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCSpecialOrderBelt);
			else if (drSoln.CatalogHeaderRowBySelectedBelt2.sPartNumber.ToUpper() != "NONE")
			{
				// The second belt is examined only if the first is not special order and the
				// second's part number is not "NONE" in any letter case.
				if (drSoln.CatalogHeaderRowBySelectedBelt2.sProductNumber.Contains("Special Order"))
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCSpecialOrderBelt);
			}

			// Only synchronous lines get the width-based RPM limits, the groove table, the flange
			// and face-width checks, and the width-scaled minimum tension. Other lines get the
			// strand, matched-belt and multi-piece checks instead.
			if (dfpl.IsSynch())
			{
				// Despite its name, this holds the RPM limits computed from dWidth below. The
				// 1000000 default is never compared against anything for equations not listed.
				double dSyncHPMax = 1000000.0;
				if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HD")
				{

					// Example: width 20 gives 10600·ln 20 − 28981.4 ≈ 2773 RPM. A zero width makes
					// the log negative infinity, so any RPM sets the note.
					dSyncHPMax = 10600 * Math.Log(dWidth) - 28981.4;
					if (dRPM > dSyncHPMax)
					{
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCSmallWayBearingSpeed);
					}

				}
				else if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HE")
				{
					// Two limits follow. This one sets a problem flag; the second, capped at 4500,
					// sets a note and uses >= rather than >. Example: width 20 gives
					// 10^(1.9229+1.1456·1.301) ≈ 2591 RPM here and about 459 RPM for the note
					// limit.
					dSyncHPMax = Math.Pow(10.0, 1.9229 + 1.1456 * Math.Log10(dWidth));
					if (dRPM > dSyncHPMax)
					{
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbDrRPMExceedsUpperLimit);
					}
					dSyncHPMax = Math.Pow(10.0, 3.4945 * Math.Log10(dWidth) - 1.8851);
					if (dSyncHPMax > 4500.0){
						dSyncHPMax = 4500.0;
					}
					
					if (dRPM >= dSyncHPMax){
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCSmallWayBearingSpeed);
					}
				}
				else if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HF")
				{
					// Only product lines whose name contains "HTD" get a groove RPM table. Others
					// in this equation keep zeros and skip the groove check.
					if (drSoln.sProductLine.Contains("HTD"))
					{
						dMaxWidth[0] = 3200.0;
						dMaxWidth[1] = 2800.0;
						dMaxWidth[2] = 2000.0;
						dMaxWidth[3] = 1400.0;
						dMaxWidth[4] = 1200.0;
						dMaxWidth[5] = 0.0;
					}
					// Example: width 20 gives 10^(3.2135·1.301 − 1.173) ≈ 1018 RPM for the problem
					// flag; the next limit gives about 430 RPM for the note.
					dSyncHPMax = Math.Pow(10.0, 3.2135 * Math.Log10(dWidth) - 1.173);
					if (dRPM > dSyncHPMax)
					{
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbDrRPMExceedsUpperLimit);
					}
					dSyncHPMax = Math.Pow(10.0, (3.38 * Math.Log10(dWidth) - 1.7642));
					if (dRPM > dSyncHPMax)
					{
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCSmallWayBearingSpeed);
					}
				}
				else if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HG")
				{
					// Example: width 50 gives 2985.9·ln 50 − 9560 ≈ 2121 RPM. Below a width of
					// about 24.6 the limit is negative, so any positive RPM sets the note.
					dSyncHPMax = 2985.9 * Math.Log(dWidth) - 9560;
					if (dRPM > dSyncHPMax)
					{
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCSmallWayBearingSpeed);
					}
					// Five limits indexed like the driver line's groove widths. The zero at index
					// 5 and the array's initial zeros beyond it make every positive RPM exceed the
					// limit for later grooves.
					dMaxWidth[0] = 1200.0;
					dMaxWidth[1] = 1200.0;
					dMaxWidth[2] = 970.0;
					dMaxWidth[3] = 970.0;
					dMaxWidth[4] = 600.0;
					dMaxWidth[5] = 0.0;
				}

				// RPM problem flags here...
				if (dMaxWidth[0] > 0.0)
				{
					// Walks the driver pulley line's groove widths up to the first zero entry and
					// takes the first groove at least as wide as the belt. Its index selects the
					// RPM limit. Example (HG): grooves 15, 25, 50 and belt 20 stop at index 1,
					// limit 1200. The index stops at 9, so dMaxWidth is never read past its ten
					// entries.
					i = 0;
					while (dfpl.PulleyLines[myiDrCatNumber].Width_Grooves[i] > 0.0)
					{
						if (dfpl.PulleyLines[myiDrCatNumber].Width_Grooves[i] >= drSoln.dBeltWidth)
						{
							if (dRPM > dMaxWidth[i])
							{
								Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCBeltEstLifeMinimum);
							}
							break;
						}
						if (++i >= 9)
							break;
					}
				}

				// Belt strand(s)
				if ((drProblem.dKnownBeltWidthOrRibs > 0.0) && (mybIsRollerChain == false))
				{
					// A known width within 0.1 of the chosen width counts as a match. The width
					// note is then set only when both the same-drive and known-belt problem flags
					// are set. Any larger difference sets the mismatch note instead.
					if (Math.Abs(drProblem.dKnownBeltWidthOrRibs - drSoln.dBeltWidth) < 0.1)
					{
						if (Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpSelDriveSame) && Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpKnownBeltExists))
						{
							Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCSyncBeltWidthNotSameAsInputBeltWidth);
						}
					}
					else
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCSyncKBelt_NotEqualTo_SolutionBelt);
					// Independent of the match result: when no known belt is flagged on the
					// problem, the might-need-another-belt note is always added.
					if (!Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpKnownBeltExists))
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCDriveProblemMightNeedAnotherBelt);
				}

				// Flange OD checking...
				double dMaxOD = dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_FlangeMaxOD];
				// The flange OD allowance is doubled when both pulleys are at or below their own
				// lines' largest flanged size. The driver uses myiDrCatNumber and the driven uses
				// myiDnCatNumber.
				if ((drSoln.dDRsize <= dfpl.PulleyLines[myiDrCatNumber].LargestFlanged) && (drSoln.dDNsize <= dfpl.PulleyLines[myiDnCatNumber].LargestFlanged))
					dMaxOD = 2.0 * dMaxOD;

				// Example: outside diameters 4 and 8 give 6. With an allowance of 0.25 doubled to
				// 0.5, a center distance under 6.5 is critical.
				if (drSoln.dActualCenterDistance < (drSoln.dDRodia + drSoln.dDNodia) / 2.0 + dMaxOD)
					Midelor.DataMgmt.Util.SetFlag(ref uiCriticalFlags, (int)Defines.drbCCCritActCCInterferePulleyFlanges);

				// The "None" tests are exact and case-sensitive, unlike the "NONE" part-number
				// tests, which upper-case first. With no pulleys selected the problem flag is set
				// directly.
				if ((drSoln.sSelectedDNPulley == "None") && (drSoln.sSelectedDRPulley == "None"))
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbPulleyFaceWidthAndFlanges);
				else if (drSoln.sSelectedDNPulley == "None")
				{
					// Only one pulley is selected here: it is flagged when its width matches the
					// belt width and it has no flange.
					if (Util.NearEquals(drSoln.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dWidth, drSoln.dBeltWidth))
					{
						if (drSoln.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.bFlanged == false)
							Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbPulleyFaceWidthAndFlanges);
					}
				}
				else if (drSoln.sSelectedDRPulley == "None")
				{
					// Mirror of the case above, for a selected driven pulley and no driver pulley.
					if (Util.NearEquals(drSoln.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dWidth, drSoln.dBeltWidth))
					{
						if (drSoln.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.bFlanged == false)
							Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbPulleyFaceWidthAndFlanges);
					}
				}
				else
				{
					// With both pulleys selected, the narrower unflanged one is critical. At equal
					// widths only the driver is tested, because the driven test uses a strict <.
					if ((drSoln.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dWidth <= drSoln.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dWidth) && !drSoln.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.bFlanged)
						Midelor.DataMgmt.Util.SetFlag(ref uiCriticalFlags, (int)Defines.drbCCDrPNotWideEnough);
					if ((drSoln.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dWidth < drSoln.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dWidth) && !drSoln.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.bFlanged)
						Midelor.DataMgmt.Util.SetFlag(ref uiCriticalFlags, (int)Defines.drbCCDrPNotWideEnough);
				}

				// Pulleyface width vs width wide enough and flanged bitchez...
				if (drSoln.dDRsize <= drSoln.dDNsize)
				{
					// The smaller pulley is checked; the driver counts as smaller on equal sizes.
					// With nothing selected, only the problem flag is set.
					if (drSoln.sSelectedDRPulley == "None")
					{
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbFacevToloNarrowProblem);
					}
					else
					{
						// A face width that differs from the belt width is critical for
						// non-European lines and only a problem flag for European ones.
						if (!Util.NearEquals(drSoln.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dWidth, drSoln.dBeltWidth))
						{
							if (dfpl.IsEuropean() == false)
								Midelor.DataMgmt.Util.SetFlag(ref uiCriticalFlags, (int)Defines.drbCCPulleyFaceWidthEqualBeltYesNo);
							else
								Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbFacevToloNarrowProblem);
						}
						// A missing flange on the smaller pulley is critical only for non-European
						// lines.
						if ((dfpl.IsEuropean() == false) && (drSoln.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.bFlanged == false))
							Midelor.DataMgmt.Util.SetFlag(ref uiCriticalFlags, (int)Defines.drbCCPulleyFlangeProblemYesNo);
					}
				}
				else
				{
					// Mirror of the driver branch, for a driven pulley smaller than the driver.
					if (drSoln.sSelectedDNPulley == "None")
					{
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbFacevToloNarrowProblem);
					}
					else
					{
						// Same face-width rule as for the driver: critical for non-European lines,
						// problem flag for European ones.
						if (!Util.NearEquals(drSoln.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dWidth, drSoln.dBeltWidth))
						{
							if (dfpl.IsEuropean() == false)
								Midelor.DataMgmt.Util.SetFlag(ref uiCriticalFlags, (int)Defines.drbCCPulleyFaceWidthEqualBeltYesNo);
							else
								Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbFacevToloNarrowProblem);
						}
						// Same flange rule as for the driver.
						if ((dfpl.IsEuropean() == false) && (drSoln.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.bFlanged == false))
							Midelor.DataMgmt.Util.SetFlag(ref uiCriticalFlags, (int)Defines.drbCCPulleyFlangeProblemYesNo);
					}
				}

				// Uses the faster shaft's pitch diameter from the start of the method. Example:
				// center distance 40 and diameter 4 give a ratio of 10, so the note is set.
				if (((drSoln.dActualCenterDistance / dDia) >= 8.0))
				{
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCCenterDistanceDiaRatioTooCloseForFlanged);
					// When both pulleys are stock, the flange note needs at least one of them to
					// be unflanged. If either is not stock, the note is set regardless of flanges.
					if (PulleyIsStock(drSoln.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.sProductNumber)
						&& PulleyIsStock(drSoln.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.sProductNumber))
					{
						if (!drSoln.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.bFlanged
							|| !drSoln.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.bFlanged)
						{
							Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCFlangenessShouldBeInstalledOnPulley);
						}
					}
					else
					{
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCFlangenessShouldBeInstalledOnPulley);
					}
				}
				// Set only for a torque-based design that is not marked not-torque-sensing.
				if (!Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpNotTorqueSensing) && Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpTorqueBasedDesign))
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCTorquePowerConverted);
				// Requires an exact product-line match, the not-torque-sensing flag, and a first
				// belt whose application is not "ACHE".
				if (drSoln.sProductLine == "PowerGrip" && Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpNotTorqueSensing) && drSoln.CatalogHeaderRowBySelectedBeltOne.sApplication != "ACHE")
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCAlternateBeltChoices);
				// On synchronous lines the minimum tension constant is per unit width. Example: 10
				// per unit and width 3 give 30. A zero or negative product skips the exact-match
				// note.
				double dMITMin = dfpl.BeltEngFile.EngData.Constants[TensConst.P_MinTen] * drSoln.dBeltWidth;
				if (dMITMin > 0.0)
				{
					if (Util.NearEquals(drSoln.dStaticTension, dMITMin, 0.015))
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCMITminExactMatch);
				}
				// An exact product-line string match adds a fixed note.
				if (drSoln.sProductLine == "PowerGrip GT4")
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCExpCollectDim);
			}
			else
			{
				// HI equation...
				if ((dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HI") && ((drSoln.iNumberofBeltsOne + drSoln.iNumberOfBeltsTwo) > 1))
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCMatchedBeltsRequired);
				// Belt strands
				if ((drProblem.dKnownBeltWidthOrRibs > 0.0) && (mybIsRollerChain == false))
				{
					// Here the known value is compared with the strand count. A match sets the
					// width note with no further conditions, unlike the synchronous branch.
					if (Math.Abs(drProblem.dKnownBeltWidthOrRibs - drSoln.iNumberOfStrands) < 0.1)
					{
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCSyncBeltWidthNotSameAsInputBeltWidth);
					}
					else
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCSyncKBelt_NotEqualTo_SolutionBelt);
					// Independent of the strand match: when no known belt is flagged on the
					// problem, the might-need-another-belt note is added.
					if (!Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpKnownBeltExists))
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCDriveProblemMightNeedAnotherBelt);
				}
				// Mitmin check from Synch Above or anywhere else if it applies...
				if (Midelor.DataMgmt.Util.NearEquals(drSoln.dStaticTension, dfpl.BeltEngFile.EngData.Constants[TensConst.P_MinTen], 0.015))
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCMITminExactMatch);
				// Torque-based delivery without measured power flags multi-strand belts. The
				// second belt is consulted only when the first is single-strand and a second
				// exists. The minimum tension test just above uses the constant unscaled and
				// without a zero guard.
				if (Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpTorqueBasedDelivery) && !Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpTorqueMeasPower))
				{
					if (drSoln.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow.iNumberOfStrands > 1)
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCMultiStrandLowerDesignThanStandard);
					else if (drSoln.CatalogHeaderRowBySelectedBelt2.sPartNumber.ToUpper() != "NONE")
					{
						if (drSoln.CatalogHeaderRowBySelectedBelt2.BeltsTableRow.iNumberOfStrands > 1)
							Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCMultiStrandLowerDesignThanStandard);
					}
				}
				// The reverse condition flags a single-strand belt, again checking the second belt
				// only when the first is not single-strand.
				if (!Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpTorqueBasedDelivery) && Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpTorqueMeasPower))
				{
					if (drSoln.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow.iNumberOfStrands == 1)
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCSingleStrandHigherDesignThanStandard);
					else if (drSoln.CatalogHeaderRowBySelectedBelt2.sPartNumber.ToUpper() != "NONE")
					{
						if (drSoln.CatalogHeaderRowBySelectedBelt2.BeltsTableRow.iNumberOfStrands == 1)
							Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCSingleStrandHigherDesignThanStandard);
					}
				}
				// Matched belts are required when the line's constant is positive and the two belt
				// counts together exceed one.
				if ((dfpl.BeltEngFile.EngData.Constants[GenConst.P_MatchedBelts] > 0) && ((drSoln.iNumberofBeltsOne + drSoln.iNumberOfBeltsTwo) > 1))
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCMatchedBeltsRequired);
				if ((dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HI") && ((drSoln.iNumberofBeltsOne + drSoln.iNumberOfBeltsTwo) > 1))
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCMatchedBeltsRequired);
				// The multi-piece note is set when the micro-V constant is non-zero and the first
				// belt has more than one strand. Otherwise an existing second belt with more than
				// one strand sets it.
				if (dfpl.BeltEngFile.EngData.Constants[GenConst.P_Micro_V] != 0 && drSoln.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow.iNumberOfStrands > 1)
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCMicroVMultiPiece);
				else if (dfpl.BeltEngFile.EngData.Constants[GenConst.P_Micro_V] != 0 && drSoln.CatalogHeaderRowBySelectedBelt2.sPartNumber.ToUpper() != "NONE")
				{
					if (drSoln.CatalogHeaderRowBySelectedBelt2.BeltsTableRow.iNumberOfStrands > 1)
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCMicroVMultiPiece);
				}

			}
			//multiply belt special order by number of belts...
		double dTLTotal, dTWTotal;
			// Belt totals are count times unit list price and unit weight. Example: 3 belts of
			// weight 1.2 give 3.6.
			dTLTotal = (drSoln.iNumberofBeltsOne * drSoln.CatalogHeaderRowBySelectedBeltOne.dListPrice);
			dTWTotal = (drSoln.iNumberofBeltsOne * drSoln.CatalogHeaderRowBySelectedBeltOne.dTotalWeight);
			// The second belt's price and weight are added only when its part number is not
			// "NONE".
			if (drSoln.CatalogHeaderRowBySelectedBelt2.sPartNumber.ToUpper() != "NONE")
			{
				dTWTotal += (drSoln.iNumberOfBeltsTwo * drSoln.CatalogHeaderRowBySelectedBelt2.dTotalWeight);
				dTLTotal += (drSoln.iNumberOfBeltsTwo * drSoln.CatalogHeaderRowBySelectedBelt2.dListPrice);
			}
			
			// European lines use 44.092453 as the weight limit and others use 50. Example: a total
			// of 45 sets the note only on a European line.
			if (dfpl.IsEuropean())
			{
				if (dTWTotal > 44.092453)
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCBeltWeightExceedsLimit);
			}
			else
				if (dTWTotal > 50.0)
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCBeltWeightExceedsLimit);

			// Total price is the belt total plus the list prices of both pulleys and both
			// bushings. The OEM price starts equal to it.
			drSoln.dTotalPrice = dTLTotal + drSoln.CatalogHeaderRowBySelectedDRPulley.dListPrice
										+ drSoln.CatalogHeaderRowBySelectedDNPulley.dListPrice
										+ drSoln.CatalogHeaderRowBySelectedDRBushing.dListPrice
										+ drSoln.CatalogHeaderRowBySelectedDNBushing.dListPrice;

			drSoln.dTotalOEMPrice = drSoln.dTotalPrice;
			//Nema Limit?
			if (dfpl.BeltEngFile.EngData.Constants[GenConst.P_NemaApplicable] != 0)
			{
				//Nema not way too small yo?
				if (drSoln.dNEMADiameter < 0.1 && drProblem.dDRHP > 29.0)
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCPulleyProblemDriveHP_29AndNotMeetMinimumNEMA);
				// A NEMA diameter below 0.1 is treated as not found. With bUseNEMA set, a driver
				// pitch diameter below the minimum is a problem flag. Without it, the same
				// shortfall is only a note. Example: minimum 5.0 and driver 4.5.
				if (drProblem.bUseNEMA)
				{
					if (drSoln.dNEMADiameter < 0.1)
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCNEMAMinimumNotFound);
					else if (drSoln.dDRpdia < drSoln.dNEMADiameter)
						Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbDrivePulleyLessThanNEMAMinimum);
				}
				else if (drSoln.dDRpdia < drSoln.dNEMADiameter)
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCDrivePulleyBelowNEMAMinimum);
			}
			//CC  Install vs Actual flags?
			if (drSoln.dActualCenterDistance < (drSoln.dDRodia + drSoln.dDNodia) / 2.0)
				Midelor.DataMgmt.Util.SetFlag(ref uiCriticalFlags, (int)Defines.drbCCActCCInterferePulleys);
			// Interference at the install center distance is a problem flag, while the same test
			// on actual distance above is critical.
			if (drSoln.dInstallCenterDistance < (drSoln.dDRodia + drSoln.dDNodia) / 2.0)
				Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbInstCCInterferePulleys);
			//Min CC vs Install CC...
			if (drProblem.dMinCenterDistance > drSoln.dInstallCenterDistance)
				Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCInstCCDoesNotMeetMinCCMaintenance);
			//Max CC vs Takeup CC...
			if (drProblem.dMaxCenterDistance < drSoln.dTakeUpCenterDistance)
				Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbTakeupCCNotAchievable);
			//CC vs Problem using max specified...
			if (Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpMaxCCUsed) && Util.TestFlag(drProblem.uiProblemFlags, (int)Defines.prpKnownBeltExists))
				Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCMaxCCDoesNotMeetMinOrActCCReq);
			//Missing Special Min or Med-Weight Problems
			if (drSoln.CatalogHeaderRowBySelectedBeltOne.sICCodes.ToUpper() == "MTO-MIN NOT REQD")
				Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCMadeToOrderNoMinimum);
			// IC codes are upper-cased and compared against exact strings. The second belt gets
			// the same two tests only when it exists.
			if (drSoln.CatalogHeaderRowBySelectedBeltOne.sICCodes.ToUpper() == "MTO-MIN REQD")
				Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCPossibleMinimumOrderRequired);
			if (drSoln.CatalogHeaderRowBySelectedBelt2.sPartNumber.ToUpper() != "NONE")
			{
				if (drSoln.CatalogHeaderRowBySelectedBelt2.sICCodes.ToUpper() == "MTO-MIN NOT REQD")
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCMadeToOrderNoMinimum);
				if (drSoln.CatalogHeaderRowBySelectedBelt2.sICCodes.ToUpper() == "MTO-MIN REQD")
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCPossibleMinimumOrderRequired);
			}
			// SF Post Corrected < 1.0
			if (drSoln.dSFUsed < 1.0)
				Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.dbNCSafetyFactorResult);
			// Both SetPulleyFlags calls share uiCriticalFlags by reference, but each writes its
			// own note and problem words: driver first with true, then driven with false. The
			// predator check must stay after both calls.
			mybPredOK = true;  //SetPulleyFlags will change this.
			//One Storable Object from DRS...
			SetPulleyFlags(drSoln.CatalogHeaderRowBySelectedDRPulley, drSoln.CatalogHeaderRowBySelectedDRBushing, dfpl, drProblem, drSoln,
				ref uiCriticalFlags, ref uiDRNote, ref uiDRProblem, ps, true);
			//...then DNS...
			SetPulleyFlags(drSoln.CatalogHeaderRowBySelectedDNPulley, drSoln.CatalogHeaderRowBySelectedDNBushing, dfpl, drProblem, drSoln,
				ref uiCriticalFlags, ref uiDNNote, ref uiDNProblem, ps, false);
			//Then check preds.
			if (dfpl.BeltEngFile.EngData.Constants[GenConst.P_Predator] != 0.0 && mybPredOK)
			{
				// Adds the predator note only when the line enables it and neither pulley call
				// cleared mybPredOK. European lines get the other note.
				if (!dfpl.IsEuropean())
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCForSecondaryDriveUsePredatorThenBushing);
				else
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCAvailable3deltaMetricPulleyIfNeeded);
			}
			// Warn if using two different divisions of bushings.
			if (drSoln.sSelectedDRBushing != "None" && drSoln.sSelectedDNBushing != "None")
			{
				// Compared only when both bushings are selected, using exact "None" tests.
				if (drSoln.CatalogHeaderRowBySelectedDRBushing.sProductLine != drSoln.CatalogHeaderRowBySelectedDNBushing.sProductLine)
					Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCBothDrivenBushingsNotSameDivision);
			}
			// Use this flag to determine if prices can be used...
			if (dfpl.BeltEngFile.EngData.Constants[GenConst.P_AllowShowPrice] == 0.0)
				Midelor.DataMgmt.Util.SetFlag(ref uiDriveProblemFlags, (int)Defines.dbbFACTORY_USED_POST_DATE);
			// mybPeakValuesUsed is set outside this method and only read here.
			if (mybPeakValuesUsed)
				Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCPeakValuesUsedForSheaveSelection);
			// Flag if non equal drive ratio (for TorkAmp)
			if (drProblem.dGearBoxRatio != 1.0)
				Midelor.DataMgmt.Util.SetFlag(ref uiDriveNotes, (int)Defines.drbNCDriveRatioNot1);
			// The locals replace all seven flag fields on the row at once, so the flags written
			// here do not depend on values the row held before this call.
			drSoln.uiCriticalFlags = uiCriticalFlags;
			drSoln.uiDriveProblemFlags = uiDriveProblemFlags;
			drSoln.uiDriveNotes = uiDriveNotes;
			drSoln.uiDRProblemFlags = uiDRProblem;
			drSoln.uiDRNotes = uiDRNote;
			drSoln.uiDNProblemFlags = uiDNProblem;
			drSoln.uiDNNotes = uiDNNote;

			// No path in this method returns false.
			return true;
		}

		/// <summary>
		/// Estimates the input HP of a known roller chain and stores it in dp.dDRHP. Returns true
		/// only when the result is positive. An unrecognised cross-section leaves the factor at
		/// zero and returns false with zero HP.
		/// </summary>
		private bool SetRollerChainProblem(DSProblemSolution.DriveProblemsRow dp)
		{
			double dFactor = 0.0, dHP1, dHP2;
			// K and Q are the defaults. Some cross-sections override Q, and one ANSI section also
			// overrides K.
			double K = 0.004;
			double Q = 17.0;
			double dDia, dRPM;

			dp.dDRHP = 0.0;

			// The smaller sprocket (by teeth) sets the diameter and RPM; a tie takes the driven
			// one. Example: driver 30 teeth at 600 RPM and driven 15 teeth give 15 teeth at
			// 600·30/15 = 1200 RPM.
			if (dp.dKnownDRDiaOrTeeth < dp.dKnownDNDiaOrTeeth)
			{
				dDia = dp.dKnownDRDiaOrTeeth;
				dRPM = dp.dDRRPM;
			}
			else
			{
				dDia = dp.dKnownDNDiaOrTeeth;
				dRPM = (dp.dDRRPM * dp.dKnownDRDiaOrTeeth) / dDia;
			}

			// Cross-sections match by substring, so the first listed match wins. A non-ANSI name
			// containing both "04" and "40" takes the "04" factor.
			if (dp.sKnownBeltProductLine.Contains("ANSI"))
			{
				if (dp.sKnownBeltCrossSection.Contains("T25"))
				{
					dFactor = 0.25;
					Q = 29.0;
				}
				else if (dp.sKnownBeltCrossSection.Contains("T35"))
				{
					dFactor = 0.375;
					Q = 29.0;
				}
				else if (dp.sKnownBeltCrossSection.Contains("T40"))
					dFactor = 0.5;
				else if (dp.sKnownBeltCrossSection.Contains("T41"))
				{
					dFactor = 0.5;
					K = 0.0022;
					Q = 3.4;
				}
				else if (dp.sKnownBeltCrossSection.Contains("T50"))
					dFactor = 0.625;
				else if (dp.sKnownBeltCrossSection.Contains("T60"))
					dFactor = 0.75;
				else if (dp.sKnownBeltCrossSection.Contains("T80"))
					dFactor = 1.0;
				else if (dp.sKnownBeltCrossSection.Contains("T100"))
					dFactor = 1.25;
				else if (dp.sKnownBeltCrossSection.Contains("T120"))
					dFactor = 1.5;
				else if (dp.sKnownBeltCrossSection.Contains("T140"))
					dFactor = 1.75;
				else if (dp.sKnownBeltCrossSection.Contains("T160"))
					dFactor = 2.0;
				else if (dp.sKnownBeltCrossSection.Contains("T180"))
					dFactor = 2.25;
				else if (dp.sKnownBeltCrossSection.Contains("T200"))
					dFactor = 2.5;
				else if (dp.sKnownBeltCrossSection.Contains("T240"))
					dFactor = 3.0;
			}
			else
			{
				// Non-ANSI sections use the same substring rule; the first match in this order
				// decides the factor and any Q override.
				if (dp.sKnownBeltCrossSection.Contains("04"))
				{
					dFactor = 0.23622;
					Q = 29.0;
				}
				else if (dp.sKnownBeltCrossSection.Contains("05"))
				{
					dFactor = 0.3149601;
					Q = 29.0;
				}
				else if (dp.sKnownBeltCrossSection.Contains("06"))
				{
					dFactor = 0.375;
					Q = 29.0;
				}
				else if (dp.sKnownBeltCrossSection.Contains("08"))
					dFactor = 0.5;
				else if (dp.sKnownBeltCrossSection.Contains("10"))
					dFactor = 0.625;
				else if (dp.sKnownBeltCrossSection.Contains("12"))
					dFactor = 0.75;
				else if (dp.sKnownBeltCrossSection.Contains("16"))
					dFactor = 1.0;
				else if (dp.sKnownBeltCrossSection.Contains("20"))
					dFactor = 1.25;
				else if (dp.sKnownBeltCrossSection.Contains("24"))
					dFactor = 1.5;
				else if (dp.sKnownBeltCrossSection.Contains("28"))
					dFactor = 1.75;
				else if (dp.sKnownBeltCrossSection.Contains("32"))
					dFactor = 2.0;
				else if (dp.sKnownBeltCrossSection.Contains("40"))
					dFactor = 2.5;
				else if (dp.sKnownBeltCrossSection.Contains("48"))
					dFactor = 3.0;
				else if (dp.sKnownBeltCrossSection.Contains("56"))
					dFactor = 3.5;
				else if (dp.sKnownBeltCrossSection.Contains("64"))
					dFactor = 4.0;
				else if (dp.sKnownBeltCrossSection.Contains("72"))
					dFactor = 4.5;
			}

			if (dFactor > 0.0)
			{
				// Two ratings are computed and the smaller is kept, then scaled for strands by 1 +
				// 0.75·(n − 1). Example: 15 teeth, 1200 RPM, factor 0.5 and defaults give dHP1 ≈
				// 7.4 and dHP2 ≈ 13.6, so 7.4 is kept. Three strands multiply it by 2.5.
				dHP1 = K * Math.Pow(dDia, 1.08) * Math.Pow(dRPM * 1.1, 0.9) * Math.Pow(dFactor, 3 - 0.07 * dFactor);
				dHP1 = dHP1 * 1.2;
				dHP2 = Q * 1000 * Math.Pow(dDia, 1.5) * Math.Pow(dFactor, 0.8) / (Math.Pow(dRPM, 1.5));
				if (dHP1 > dHP2)
					dp.dDRHP = dHP2;
				else
					dp.dDRHP = dHP1;
				dp.dDRHP = dp.dDRHP * (1.0 + 0.75 * (dp.dKnownBeltWidthOrRibs - 1.0));
			}
			// A zero, negative or NaN result fails this test, is reset to zero, and returns false.
			if (dp.dDRHP > 0)
				return true;
			dp.dDRHP = 0;
			return false;
		}

        /// <summary>
        /// Sets myIsWebService on the instance before delegating. It is not reset here, so the
        /// field stays true after the call returns.
        /// </summary>
        public string ProcessProblemSetWS(DSProblemSolution ps, DFMainDB dfdb)
        {
            myIsWebService = true;
            return ProcessProblemSet(ps, dfdb);
        }
		#endregion
	}
}
