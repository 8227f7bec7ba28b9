/*
 * Works out service factors and a belt power rating for a drive solution. CalculateServiceFactors
 * chooses the synchronous or V-belt service factor from the problem row. It then writes the
 * low-speed and speed-up add-ons and the adjusted drive horsepower into the solution row, and
 * always returns true. CalcSBHP picks a rating formula by the P_HPEq string constant of the
 * product line's belt engineering data. It combines the solution row with class fields such as
 * mydTR, mydBlfs, mydTimK2, mydBasicHP and the mydk and mypow values as they stand when called. It
 * stores the result in mydthprat, and in some branches mydwcf, before returning it.
 */
using System;
using System.Linq;
using Midelor.DataMgmt;
using Midelor.DataMgmt.Catalog;
namespace Midelor.WWDFService
{
	internal partial class Equations
	{
		private bool CalculateServiceFactors(DSProblemSolution.DriveProblemsRow drProblem, DFProductLine dfpl, DSProblemSolution.DriveSolutionsRow drSoln)
		{
			// Both add-ons are cleared first, so a zero service factor or an unset constant leaves
			// them at 0.
			drSoln.dSFAddedLowspeed = 0.0;
			drSoln.dSFAddedSpeedup = 0.0;
			// The synchronous factor is used only when Util.TestFlag reports flag 3 unset and the
			// product line is synchronous; every other case takes the V-belt factor.
			if (!Util.TestFlag(drProblem.uiProblemFlags, 3) && dfpl.IsSynch())
			{
				drSoln.dSFUsed = drProblem.dSBSF;
			}
			else
			{
				drSoln.dSFUsed = drProblem.dVBSF;
			}
			// With a factor of 0 or less, no add-ons are applied and the adjusted horsepower is
			// just the drive horsepower.
			if (drSoln.dSFUsed > 0.0)
			{
				if (dfpl.BeltEngFile.EngData.Constants[HPConst.P_SFAddOn] > 0.0)
				{
					drSoln.dSFAddedLowspeed = dfpl.BeltEngFile.EngData.Constants[HPConst.P_SFAddOn];
				}
				drSoln.dAdjustedDriveHP = drSoln.dSFUsed * drProblem.dDRHP;
				// Gearbox efficiency scales the adjusted horsepower only for ratios above 1.
				if (drProblem.dGearBoxRatio > 1.0)
				{
					drSoln.dAdjustedDriveHP *= drProblem.dGBEfficiency;
				}
				if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_SFEq] == "FC")
				{
					// Speed-up is the reciprocal of the mean speed ratio; e.g. min 0.3 and max 0.5
					// give a mean of 0.4 and a speed-up of 2.5, which is not above 2.5 and so adds
					// 0.2. Speed-ups of 1.25 or less add nothing.
					double speedupRatio = 1.0 / ((drProblem.dMinSpeedRatio + drProblem.dMaxSpeedRatio) / 2.0);
					if (speedupRatio > 3.5)
					{
						drSoln.dSFAddedSpeedup = 0.4;
					}
					else if (speedupRatio > 2.5)
					{
						drSoln.dSFAddedSpeedup = 0.3;
					}
					else if (speedupRatio > 1.75)
					{
						drSoln.dSFAddedSpeedup = 0.2;
					}
					else if (speedupRatio > 1.25)
					{
						drSoln.dSFAddedSpeedup = 0.1;
					}
				}
			}
			else
			{
				drSoln.dAdjustedDriveHP = drProblem.dDRHP;
			}
			return true;
		}

		private double CalcSBHP(DFProductLine dfpl, DSProblemSolution.DriveSolutionsRow drSoln, double width)
		{
			double centrifugalTension = 0.0;
			double allowableTension = 0.0;
			// These are reset so that a P_HPEq matching no branch returns 0 times HP_Multiplier,
			// and mydwcf stays 0 in branches that never set it.
			mydthprat = 0.0;
			mydwcf = 0.0;
			if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HG")
			{
				// Width is converted from inches to millimetres by 25.4. The rating is (allowable
				// minus centrifugal tension) times belt speed over 33000. HG differs from HE only
				// in the tension coefficient and the extra 1.15 factor.
				centrifugalTension = 0.44279999999999997 * Math.Pow(drSoln.dBeltSpeed, 2.0) * width * 25.4 / 2940711.04;
				allowableTension = (width * 25.4 - dfpl.BeltEngFile.EngData.Constants[GenConst.P_exf7]) / (dfpl.BeltEngFile.EngData.Constants[GenConst.P_exf9] - dfpl.BeltEngFile.EngData.Constants[GenConst.P_exf8]) * mydTR;
				mydthprat = (allowableTension - centrifugalTension) * drSoln.dBeltSpeed / 33000.0 * mydBlfs * mydTimK2 * 1.15;
			}
			else if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HE")
			{
				centrifugalTension = 0.10739999999999999 * Math.Pow(drSoln.dBeltSpeed, 2.0) * width * 25.4 / 2940711.04;
				allowableTension = (width * 25.4 - dfpl.BeltEngFile.EngData.Constants[GenConst.P_exf7]) / (dfpl.BeltEngFile.EngData.Constants[GenConst.P_exf9] - dfpl.BeltEngFile.EngData.Constants[GenConst.P_exf8]) * mydTR;
				mydthprat = (allowableTension - centrifugalTension) * drSoln.dBeltSpeed / 33000.0 * mydBlfs * mydTimK2;
			}
			else if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HD")
			{
				centrifugalTension = dfpl.BeltEngFile.EngData.Constants[HPConst.P_PCHP3] * Math.Pow(mydV5m, 2.0) * width * 25.4;
				allowableTension = (width * 25.4 - dfpl.BeltEngFile.EngData.Constants[GenConst.P_exf7]) / (dfpl.BeltEngFile.EngData.Constants[GenConst.P_exf9] - dfpl.BeltEngFile.EngData.Constants[GenConst.P_exf8]) * mydTR;
				mydthprat = dfpl.BeltEngFile.EngData.Constants[GenConst.P_exf10] * (allowableTension - centrifugalTension) * mydV5m * mydBlfs;
			}
			else if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HF" || dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq].Contains("HC"))
			{
				// HF and any P_HPEq containing "HC" share this width correction with the XX
				// branch, using width in millimetres.
				mydwcf = dfpl.BeltEngFile.EngData.Constants[HPConst.P_WCFa] + Math.Pow(dfpl.BeltEngFile.EngData.Constants[HPConst.P_WCFb] * width * 25.4, dfpl.BeltEngFile.EngData.Constants[HPConst.P_WCFc]);
				mydthprat = mydBasicHP * mydwcf * mydBlfs * mydTimK2;
			}
			else if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "XX")
			{
				mydwcf = dfpl.BeltEngFile.EngData.Constants[HPConst.P_WCFa] + Math.Pow(dfpl.BeltEngFile.EngData.Constants[HPConst.P_WCFb] * width * 25.4, dfpl.BeltEngFile.EngData.Constants[HPConst.P_WCFc]);
				mydthprat = mydBasicHP * mydwcf * mydBlfs * mydTimK2;
			}
			else if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HB")
			{
				// Unlike the other width corrections, HB applies WCFb to the width without the
				// millimetre conversion.
				mydwcf = dfpl.BeltEngFile.EngData.Constants[HPConst.P_WCFa] + Math.Pow(dfpl.BeltEngFile.EngData.Constants[HPConst.P_WCFb] * width, dfpl.BeltEngFile.EngData.Constants[HPConst.P_WCFc]);
				mydthprat = mydDrc * (dfpl.BeltEngFile.EngData.Constants[HPConst.P_C1HP] - dfpl.BeltEngFile.EngData.Constants[HPConst.P_C2HP] * Math.Pow(mydDrc, 2.0)) * mydwcf * mydTimK2;
			}
			else if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HDIQ13")
			{
				// This placeholder is overwritten by the full formula at the end of the branch.
				mydthprat = mydHPtoUse;
				double driverRpm = drSoln.dDNRPM * drSoln.dDNsize / drSoln.dDRsize;
				// The arc value is (0.5 − dDminusd / (6 × centre distance)) × pulley size. Above 6
				// the factor is 1. Otherwise it drops 0.2 for each whole unit below 6; e.g. 4.7
				// floors to 4 and gives 1 − 0.4 = 0.6.
				double driverArcFactor = (0.5 - drSoln.dDminusd / (6.0 * drSoln.dActualCenterDistance)) * drSoln.dDRsize;
				if (driverArcFactor > 6.0)
				{
					driverArcFactor = 1.0;
				}
				else
				{
					driverArcFactor = 1.0 - 0.2 * (6.0 - (double)(int)Math.Floor(driverArcFactor));
				}
				double drivenArcFactor = (0.5 - drSoln.dDminusd / (6.0 * drSoln.dActualCenterDistance)) * drSoln.dDNsize;
				if (drivenArcFactor > 6.0)
				{
					drivenArcFactor = 1.0;
				}
				else
				{
					drivenArcFactor = 1.0 - 0.2 * (6.0 - (double)(int)Math.Floor(drivenArcFactor));
				}
				// The smaller of the driver and driven arc factors limits the rating.
				double arcFactor = driverArcFactor;
				if (drivenArcFactor < driverArcFactor)
				{
					arcFactor = drivenArcFactor;
				}
				double widthFactor = mypow1 + Math.Pow(mypow2 * width * 25.4, mypow3);
				// 0.00508 converts feet per minute to metres per second, and 745.7 is watts per
				// horsepower.
				double powerFactor = drSoln.dBeltSpeed * 0.00508 * widthFactor / (745.7 * mydk1);
				// The life term scales the base length-to-life ratio by (belt length / base
				// length) raised to the P_LCF exponent.
				double lifeFactor = 100.0 * (mybaselength * 25.4 / mybaselife) * Math.Pow(drSoln.dBeltLength / mybaselength, dfpl.BeltEngFile.EngData.Constants[TensConst.P_LCF]);
				double driverTerm = Math.Pow(10.0, mydk2 / (drSoln.dDRpdia * 25.4) + mydk6 * Math.Pow(driverRpm / 1000.0, mydk7));
				double drivenTerm = Math.Pow(10.0, mydk2 / (drSoln.dDNpdia * 25.4) + mydk6 * Math.Pow(drSoln.dDNRPM / 1000.0, mydk7));
				// The base-10 log of life over the sum of driver and driven pulley terms feeds the
				// rating, which then subtracts a speed-squared term, mydk4 and the log of speed.
				double logLife = Math.Log10(lifeFactor / (driverTerm + drivenTerm));
				mydthprat = powerFactor * (logLife - mydk3 * (drSoln.dBeltSpeed * 0.00508) * (drSoln.dBeltSpeed * 0.00508) - mydk4 - Math.Log10(drSoln.dBeltSpeed * 0.00508));
				mydthprat *= arcFactor;
			}
			else if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HDIQ15")
			{
				// This starting value is replaced by numerator / denominator below.
				mydthprat = mydHPtoUse;
				double driverArcFactor = (0.5 - drSoln.dDminusd / (6.0 * drSoln.dActualCenterDistance)) * drSoln.dDRsize;
				if (driverArcFactor > 6.0)
				{
					driverArcFactor = 1.0;
				}
				else
				{
					driverArcFactor = 1.0 - 0.2 * (6.0 - (double)(int)Math.Floor(driverArcFactor));
				}
				double drivenArcFactor = (0.5 - drSoln.dDminusd / (6.0 * drSoln.dActualCenterDistance)) * drSoln.dDNsize;
				if (drivenArcFactor > 6.0)
				{
					drivenArcFactor = 1.0;
				}
				else
				{
					drivenArcFactor = 1.0 - 0.2 * (6.0 - (double)(int)Math.Floor(drivenArcFactor));
				}
				double arcFactor = driverArcFactor;
				if (drivenArcFactor < driverArcFactor)
				{
					arcFactor = drivenArcFactor;
				}
				double lifeFactor = 100.0 * (mybaselength * 25.4 / mybaselife) * Math.Pow(drSoln.dBeltLength / mybaselength, dfpl.BeltEngFile.EngData.Constants[TensConst.P_LCF]);
				double pulleyTerm = Math.Pow(10.0, mydk3 / (drSoln.dDRpdia * 25.4)) + Math.Pow(10.0, mydk3 / (drSoln.dDNpdia * 25.4));
				double numerator = Math.Log10(lifeFactor / pulleyTerm) - mydk4 * (drSoln.dBeltSpeed * 0.00508) * (drSoln.dBeltSpeed * 0.00508) - mydk6;
				// Both terms divide by speed in metres per second times width in millimetres;
				// mydk7 must not equal 1, since that would divide by zero.
				double denominator = 745.7 * (mydk1 / (drSoln.dBeltSpeed * 0.00508 * width * 25.4) + mydk7 * mydk2 / (drSoln.dBeltSpeed * 0.00508 * width * 25.4 * (mydk7 - 1.0)));
				mydthprat = numerator / denominator;
				mydthprat *= arcFactor;
			}
			// The product-line multiplier is applied after every branch, including the zero result
			// when no formula matched.
			mydthprat *= dfpl.HP_Multiplier;
			return mydthprat;
		}
	}
}
