/*
 * Computes a belt drive's horsepower rating for one candidate solution and writes the chosen belt
 * width or strand count, the actual HP and the over-design ratio back into the solution row.
 * CalculateHP first picks the smaller, faster pulley and a set of K constants from the product
 * line's engineering data. It then either runs the synchronous path, where the P_HPEq string
 * selects a rating equation and CalcSBHP rates candidate widths, or the non-synchronous path,
 * which rates one strand and derives a strand count. Intermediate results live in the class's
 * my-prefixed fields, which are reset on entry and left holding this call's values. A false return
 * rejects the candidate, and most rejection paths also zero its HP and width.
 */
using System;
using Midelor.DataMgmt;
using Midelor.DataMgmt.Catalog;

namespace Midelor.WWDFService
{
    partial class Equations
    {
        //////////////////////////////////////////////////////////////////////////////////////////
        //  This routine Calculates the HP Rating
        //
        //  This function is calculated differently for different belt types
        //
        //
        private Boolean CalculateHP(DSProblemSolution.DriveProblemsRow drProblem, Midelor.DataMgmt.Catalog.DFProductLine dfpl, DSProblemSolution.DriveSolutionsRow drSoln)
        {
	        double d1, cfact;
	        double x1 = 0, y1 = 0, k1 = 0, maxTR = 0;
	        double velfact, rembhp, parating;
	        double ratingDia = 0, pitchDia = 0, pitchSpeed = 0, f;
	        Boolean mytest = false;
	        Boolean knownWidth = false;
	        // cfact starts at 1 so the small pulley correction is applied in full. The synchronous
	        // branch sets it to 0 when the driven pulley is the faster one, and the
	        // non-synchronous path later reuses it for the boost multiplier.
	        cfact = 1;
            int i = 0;

	    //  Initialize the variables
	    //  These may calculated later

            mydk1 = 0;
            mydk2 = 0;
            mydk3 = 0;
            mydk4 = 0;
            mydk6 = 0;
            mydk7 = 0;
            mydKsr = 0;
            mydlcf = 0;
            mydfactg = 0;
            mypow1 = 0;
            mypow2 = 0;
            mypow3 = 0;
            mybaselife = 0;
            mydbhprat = 0;
            mydthprat = 0;
            mydPQ0 = 0;

            // The gearbox efficiency is only applied when the gearbox ratio is above 1.0. A ratio
            // of exactly 1.0 or less uses the raw drive HP.
            if (drProblem.dGearBoxRatio > 1.0)
                mydHPtoUse = drProblem.dDRHP * drProblem.dGBEfficiency;
            else
                mydHPtoUse = drProblem.dDRHP;

		    mydBasicHP = 0;

            // A candidate without a positive center distance is rejected before any output field
            // is touched. The synchronous branch below also divides by this distance.
            if (drSoln.dActualCenterDistance <= 0) return (false);

            // A zero multiplier on the shared product line object is replaced with 1, so that the
            // non-synchronous rating is not forced to zero. The change stays on dfpl for later
            // calls.
            if (dfpl.HP_Multiplier == 0) dfpl.HP_Multiplier = 1;

            // Only the light duty check in the non-synchronous branch uses this value, where it is
            // compared against 540.
            double DRTorque = (drProblem.dDRHP * 63025.0 / drProblem.dDRRPM);

		    //  We need to do different HP calculations based on the type of drive

                if (dfpl.IsSynch())
                {
                    mydk1 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_EXF1];
                    mydk2 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_PCHP1];
                    mydk3 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_PCHP2];
                    mydk4 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_PCHP3];
                    mydk6 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_PCHPK6];
                    mydk7 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_PCHPK7];

                    mypow1 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_12K1];
                    mypow2 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_12K2];
                    mypow3 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_12K3];
                    mybaselife = dfpl.BeltEngFile.EngData.Constants[HPConst.P_12K4];
                    mybaselength = dfpl.BeltEngFile.EngData.Constants[HPConst.P_PBBoostMultiplier];

                    // Synchronous pulleys are compared by dDRsize and dDNsize, and the smaller one
                    // is the fast pulley. Its rating diameter is size × P_Pitch / π. For DR 20 and
                    // DN 40, the driver is fast, velfact = 2 and the fast RPM is the driver RPM.
                    if (drSoln.dDRsize <= drSoln.dDNsize)
                    {
                        mydFastPulley = drSoln.dDRsize;
                        ratingDia = drSoln.dDRsize * dfpl.BeltEngFile.EngData.Constants[HPConst.P_Pitch] / Math.PI;
                        mydFastRPM = drProblem.dDRRPM;
                        velfact = drSoln.dDNsize / drSoln.dDRsize;
                        pitchDia = drSoln.dDRpdia;
                    }
                    else
                    {
                        // When the driven pulley is smaller it spins faster by the ratio. For DR
                        // 40 and DN 20, velfact = 2 and the fast RPM is twice the driver RPM.
                        // cfact = 0 then cancels the small pulley correction.
                        mydFastPulley = drSoln.dDNsize;
                        ratingDia = drSoln.dDNsize * dfpl.BeltEngFile.EngData.Constants[HPConst.P_Pitch] / Math.PI;

                        velfact = drSoln.dDRsize / drSoln.dDNsize;

                        mydFastRPM = drProblem.dDRRPM * velfact;
                        pitchDia = drSoln.dDNpdia;
                        cfact = 0;
                    }
                }
                else   // Handle different HP-Calcs for different belt types
                {
                    double clmrpm = 540;
                    // If either pulley's engineering data flags it as light duty, a DRTorque above
                    // 540 rejects the candidate outright with zero HP and width.
                    if (dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_VBIsLightDuty] > 0 || dfpl.PulleyEngFiles[myiDnCatNumber].EngData[PulConst.P_VBIsLightDuty] > 0)
                    {
                        if (clmrpm < DRTorque)
                        {
                            drSoln.dActualHP = 0;
                            drSoln.dBeltWidth = 0;
                            return (false);
                        }
                    }

                    // Use this set of constants if the Problem is Fixed Center (12 Degree) Drive
                    if (dfpl.BeltEngFile.EngData.Constants[HPConst.P_12K1] > 0 && Util.TestFlag(drProblem.uiProblemFlags, (int)DFProblemFlags.TwelveDegree) == true)
                    {
                        mydk1 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_12K1];
                        mydk2 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_12K2];
                        mydk3 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_12K3];
                        mydk4 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_12K4];
                    }
                        // For unsteady services and case if fixed ctr drive when use 12 constants are not available then use 6 degree constants
                    else if (dfpl.BeltEngFile.EngData.Constants[HPConst.P_6K1] > 0 && Util.TestFlag(drProblem.uiProblemFlags, (int)DFProblemFlags.Unsteady) == true)
                    {
                        mydk1 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_6K1];
                        mydk2 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_6K2];
                        mydk3 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_6K3];
                        mydk4 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_6K4];
                    }
                        // For HVAC apps for 6V belts use HVAC specific K-Values
                    else if (dfpl.BeltEngFile.EngData.Constants[HPConst.P_HVAC_K1] > 0 && Util.TestFlag(drProblem.uiProblemFlags, (int)DFProblemFlags.HVAC) == true && drProblem.dDRRPM > 1725.9 && drProblem.dVBSF > 1.2)
                    {
                        mydk1 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_HVAC_K1];
                        mydk2 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_HVAC_K2];
                        mydk3 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_HVAC_K3];
                        mydk4 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_HVAC_K4];
                    }
                    else
                    {
                        mydk1 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_FATCON1];
                        mydk2 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_FATCON2];
                        mydk3 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_FATCON3];
                        mydk4 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_FATCON4];
                    }

                    // V-belt pulleys are compared by pitch diameter. velfact is always the
                    // large-to-small ratio, so it is at least 1, and the fast RPM is scaled up
                    // when the driven pulley is smaller.
                    if (drSoln.dDRpdia <= drSoln.dDNpdia)
                    {
                        mydFastPulley = drSoln.dDRpdia;
                        ratingDia = drSoln.dDRddia;
                        mydFastRPM = drProblem.dDRRPM;
                        velfact = drSoln.dDNpdia / drSoln.dDRpdia;
                    }
                    else
                    {
                        mydFastPulley = drSoln.dDNpdia;
                        ratingDia = drSoln.dDNpdia;
                        velfact = drSoln.dDRpdia / drSoln.dDNpdia;
                        mydFastRPM = drProblem.dDRRPM * velfact;
                    }
                }
            // parating is the fast RPM in thousands: 1750 RPM gives 1.75. It and ratingDia key the
            // table lookup below and scale every rating equation.
            parating = mydFastRPM / 1000;

            if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HC_Table")
            {
                // For HC_Table lines the K values come from a table keyed by speed and rating
                // diameter. They replace the constants chosen above only when element 0 of the
                // returned array is positive. Elements 5 and beyond 7 are not read.
                double[] k1234 = dfpl.BeltEngFile.EngData.KConstants.GetConstants(KConstType.Marketing, KBeltType.Sync, parating, ratingDia);
                if (k1234[0] > 0)
                {
                    mydk1 = k1234[1];
                    mydk2 = k1234[2];
                    mydk3 = k1234[3];
                    mydk4 = k1234[4];
                    mydk6 = k1234[6];
                    mydk7 = k1234[7];
                }
            }

		    // The small pulley correction is k2·parating·Q0·log10((1 + 10^((1 − 1/velfact)/Q0)) /
		    // 2)·cfact. With equal pulleys velfact = 1, the inner power is 10^0 = 1, the log is of
		    // 1 and the correction is 0.
		    if (dfpl.BeltEngFile.EngData.Constants[HPConst.P_Qo] != 0)
		    {
			    mydPQ0 = dfpl.BeltEngFile.EngData.Constants[HPConst.P_Qo];

			    // Add in Small Pulley Correction Factor
			    mydKsr = mydk2 * parating * mydPQ0 * Math.Log10((1 + Math.Pow(10, 1.0 / mydPQ0 * (1 - 1.0 / velfact))) / 2) * cfact;
		    }

		    // mydSBLowSpeedAdjHP is the required HP that widths are tested against. It starts as
		    // the adjusted drive HP and is only rescaled on the HCA low-speed path.
		    mydSBLowSpeedAdjHP = drSoln.dAdjustedDriveHP;
		    mydSBLowSpeedRatedHP = 0;

		    // The original fast RPM is saved because the HCA low-speed path overwrites mydFastRPM
		    // with 100. The saved value is used to scale the rating back and to restore the field.
		    rembhp = mydFastRPM;           // backup rpm

        //   Calculate the Allowable Specific Power HP for the Belt Required

            if (dfpl.IsSynch())  //   Synchronous belts
            {
				// mydTimK2 steps down by 0.2 for each whole unit that f falls below 6. For
				// example, f = 4.3 gives floor 4 and 1 − 0.2 × 2 = 0.6, while any f above 6 gives
				// 1.
				f = (0.5 - (drSoln.dDminusd / (6 * drSoln.dActualCenterDistance))) * mydFastPulley;  
                if (f > 6)
                    mydTimK2 = 1;
                else
                    mydTimK2 = 1 - 0.2 * (6 - (int)Math.Floor(f)) ;
                mydDrc = mydFastPulley * dfpl.BeltEngFile.EngData.Constants[HPConst.P_Pitch] / Math.PI * parating;

			    // The HC family covers plain HC, XX lines whose alternate equation is HC, and
			    // HC_Table. The basic rating is pitchSpeed·(k1 − k2/pitchDia − k3·pitchSpeed² −
			    // k4·log10 pitchSpeed) plus the small pulley correction.
			    if ((dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HC") ||
				    ((dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "XX") && 
				    (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq_Alternate] == "HC")) || 
				    (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HC_Table"))
			    {
				    pitchSpeed = pitchDia * parating;
				    mydBlfs = 1 + dfpl.BeltEngFile.EngData.Constants[TensConst.P_LCF] * Math.Log10(drSoln.dBeltLength / dfpl.BeltEngFile.EngData.Constants[HPConst.P_C1HP]) / (Math.Log10(dfpl.BeltEngFile.EngData.Constants[HPConst.P_C1HP]) + dfpl.BeltEngFile.EngData.Constants[HPConst.P_C2HP]);  // NEW EQUATION
                    mydBasicHP = pitchSpeed * (mydk1 - mydk2 / pitchDia - mydk3 * Math.Pow(pitchSpeed, 2.0) - mydk4 * Math.Log10(pitchSpeed));
                    mydBasicHP = mydBasicHP + mydKsr;

				    // The k6 term is added only when k6 is positive. Below P_RPM1 it uses
				    // P_RPM1/1000 in place of parating, so speeds under that floor get the same k6
				    // term coefficient as P_RPM1 itself.
				    if (mydk6 > 0.0)
                        if (mydFastRPM < dfpl.BeltEngFile.EngData.Constants[TensConst.P_RPM1])
                            mydBasicHP = mydBasicHP + pitchSpeed * (mydk6 * Math.Pow(dfpl.BeltEngFile.EngData.Constants[TensConst.P_RPM1] / 1000, mydk7));
                        else
						    mydBasicHP = mydBasicHP + pitchSpeed * (mydk6 * Math.Pow(parating, mydk7));
			    }

                // Below 100 RPM, HCA lines are rated at 100 RPM instead. The required HP is
                // rescaled at constant torque, and mytest marks the result for scaling back later.
                // For example, 2 HP at 50 RPM gives 2 × 63025 / 50 = 2521, and 2521 × 100 / 63025
                // = 4 HP at 100 RPM.
                if ((dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HCA") && (mydFastRPM < 100))
                {
                    mytest = true;
                    double MyNominalRatings = (drSoln.dAdjustedDriveHP) * (63025.0 / mydFastRPM);
                    mydFastRPM = 100;
                    parating = mydFastRPM / 1000;
                    // The correction is recomputed because parating has just changed to 0.1.
                    if (dfpl.BeltEngFile.EngData.Constants[HPConst.P_Qo] != 0)
                        mydKsr = mydk2 * parating * mydPQ0 * Math.Log10((1 + Math.Pow(10, 1.0 / mydPQ0 * (1 - 1.0 / velfact))) / 2) * cfact;
                    mydSBLowSpeedAdjHP = MyNominalRatings * mydFastRPM / 63025.0;
                }

			    if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HCA")
			    {
				    pitchSpeed = pitchDia * parating;
				    mydBlfs = 1 + dfpl.BeltEngFile.EngData.Constants[TensConst.P_LCF] * Math.Log10(drSoln.dBeltLength / dfpl.BeltEngFile.EngData.Constants[HPConst.P_C1HP]) / (Math.Log10(dfpl.BeltEngFile.EngData.Constants[HPConst.P_C1HP]) + dfpl.BeltEngFile.EngData.Constants[HPConst.P_C2HP]);  // NEW EQUATION
                    mydBasicHP = pitchSpeed * (mydk1 - mydk2 / pitchDia - mydk3 * Math.Pow(pitchSpeed, 2.0) - mydk4 * Math.Log10(pitchSpeed));
                    mydBasicHP = mydBasicHP + mydKsr;

				    if (mydk6 > 0.0)
                        if (mydFastRPM < dfpl.BeltEngFile.EngData.Constants[TensConst.P_RPM1])
                            mydBasicHP = mydBasicHP + pitchSpeed * (mydk6 * Math.Pow(dfpl.BeltEngFile.EngData.Constants[TensConst.P_RPM1] / 1000, mydk7));
                        else
						    mydBasicHP = mydBasicHP + pitchSpeed * (mydk6 * Math.Pow(parating, mydk7));
			    }
                else if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HD")
			    {
                    // For HD the length factor is C1·log10(length) − C2, capped at P_CLCM. Only
                    // the upper bound is enforced here.
                    mydBlfs = dfpl.BeltEngFile.EngData.Constants[HPConst.P_C1HP] * Math.Log10(drSoln.dBeltLength) - dfpl.BeltEngFile.EngData.Constants[HPConst.P_C2HP];

                    if (mydBlfs > dfpl.BeltEngFile.EngData.Constants[HPConst.P_CLCM])
                        mydBlfs = dfpl.BeltEngFile.EngData.Constants[HPConst.P_CLCM];

				    mydV5m = mydFastPulley * dfpl.BeltEngFile.EngData.Constants[HPConst.P_Pitch] * 25.4 * mydFastRPM / 60000;
				    // x1 is the fast pulley size capped at P_Pulley1, and y1 is the fast RPM
				    // floored at P_RPM1. The rating then follows the power law (P_SRFact·x1 +
				    // k2)·(y1/k3)^−(k1·x1 + P_EXF2).
				    if (mydFastPulley > dfpl.BeltEngFile.EngData.Constants[GenConst.P_Pulley1])
				    {
					    x1 = dfpl.BeltEngFile.EngData.Constants[GenConst.P_Pulley1];
				    }
				    else
				    {
					    x1 = mydFastPulley;
				    }

				    if (mydFastRPM < dfpl.BeltEngFile.EngData.Constants[TensConst.P_RPM1])
				    {
					    y1 = dfpl.BeltEngFile.EngData.Constants[TensConst.P_RPM1];
				    }
				    else
				    {
					    y1 = mydFastRPM;
				    }
					
				    k1 = mydk1 * x1 + dfpl.BeltEngFile.EngData.Constants[HPConst.P_EXF2];
				    mydTR = (dfpl.BeltEngFile.EngData.Constants[HPConst.P_SRFact] * x1 + mydk2) * Math.Pow(y1 / mydk3, -1.0 * k1);
			    }
			    else if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HE")
			    {
                    mydBlfs = dfpl.BeltEngFile.EngData.Constants[HPConst.P_C1HP] * Math.Log10(drSoln.dBeltLength) - dfpl.BeltEngFile.EngData.Constants[HPConst.P_C2HP];

                    if (mydBlfs > dfpl.BeltEngFile.EngData.Constants[HPConst.P_CLCM])
					    mydBlfs = dfpl.BeltEngFile.EngData.Constants[HPConst.P_CLCM];

				    // HE curve fits only cover fast pulley sizes strictly between 21.9 and 39.9,
				    // or between 39.9 and 80.1. Sizes outside these ranges, including exactly
				    // 39.9, leave x1 and y1 at 0, and the candidate is then rejected.
				    if ((mydFastPulley > 21.9) && (mydFastPulley < 39.9))
				    {
					    x1 = 0.26018 * mydFastPulley * Math.Log(mydFastPulley) - 0.0000000000000000064074 * 
						    Math.Pow(Math.E, mydFastPulley) - 1.4925;
					    y1 = 18.281 * mydFastPulley - 0.000000000000000081243 * 
						    Math.Pow(Math.E, mydFastPulley) - 145.72;
					    if (mydFastPulley < 26.9)
					    {
						    k1 = 200.51 - 0.15652 * mydFastPulley + 0.0000000000033644 * 
							    Math.Pow(Math.E, mydFastPulley);
					    }
					    else
					    {
						    k1 = 163.69 + 0.39657 * mydFastPulley * Math.Log(mydFastPulley) - 0.0000000000000000094617 * 
							    Math.Pow(Math.E, mydFastPulley);
					    }
				    }
				    else if ((mydFastPulley > 39.9) && (mydFastPulley < 80.1))
				    {
					    x1 = 34.655 + 0.0078101 * mydFastPulley + 900.97 / Math.Pow(mydFastPulley, 2.0) - 
						    43593000000000000.0 * Math.Pow(Math.E, -1 * mydFastPulley);
					    y1 = 554.84 + 0.1191 * mydFastPulley + 13740 / Math.Pow(mydFastPulley, 2.0) - 
						    664790000000000000.0 * Math.Pow(Math.E, -1 * mydFastPulley);
					    k1 = 218.76 + 0.013017 * mydFastPulley + 1501.6 / Math.Pow(mydFastPulley, 2.0) - 
						    72655000000000000.0 * Math.Pow(Math.E, -1 * mydFastPulley);
				    }
					
				    if (mydFastPulley < 38.9)
				    {
					    maxTR = 100.28 + 0.1915 * Math.Pow(mydFastPulley, 2.0) - 
						    1.335e-16 * Math.Pow(Math.E, mydFastPulley);
				    }
				    else
				    {
					    maxTR = 373.72 + 4717 / Math.Pow(mydFastPulley, 2.0) - 
						    1.4246e+17 * Math.Pow(Math.E, -1 * mydFastPulley);
				    }

				    // mydTR = y1 − x1·ln(belt speed) is clamped to k1 first and maxTR second. If
				    // k1 exceeds maxTR, maxTR wins.
				    if ((x1 != 0) && (y1 != 0))
				    {
					    mydTR = y1 - x1 * Math.Log(drSoln.dBeltSpeed);
					    if (mydTR < k1)
					    {
						    mydTR = k1;
					    }
					    if (mydTR > maxTR)
					    {
						    mydTR = maxTR;
					    }
				    }
				    else
				    {
					    drSoln.dActualHP = 0;
					    drSoln.dBeltWidth = 0;
					    return (false);
				    }
			    }
			    else if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HF")
			    {
                    mydBlfs = dfpl.BeltEngFile.EngData.Constants[HPConst.P_C1HP] * Math.Log10(drSoln.dBeltLength) - dfpl.BeltEngFile.EngData.Constants[HPConst.P_C2HP];

                    if (mydBlfs > dfpl.BeltEngFile.EngData.Constants[HPConst.P_CLCM])
					    mydBlfs = dfpl.BeltEngFile.EngData.Constants[HPConst.P_CLCM];

				    // HF defines x1 only on four open pulley ranges between 27.9 and 80.1. A size
				    // on a boundary or outside these ranges keeps x1 at 0 and is rejected below.
				    // y1, k1 and maxTR are always assigned.
				    if ((mydFastPulley > 27.9) && (mydFastPulley < 40.9))
				    {
					    x1 = 40688 - 123653 / Math.Log(mydFastPulley) - 
						    674640000000000.0 * Math.Pow(Math.E, -1 * mydFastPulley);
				    }
				    else if ((mydFastPulley > 40.9) && (mydFastPulley < 48.9))
				    {
					    x1 = 4545 + 65.75 * mydFastPulley;
				    }
				    else if ((mydFastPulley > 48.9) && (mydFastPulley < 64.9))
				    {
					    x1 = 56043 - 380.43 * mydFastPulley - 97167000.0 * Math.Log(mydFastPulley) / 
						    Math.Pow(mydFastPulley, 2.0) + 306840000.0 / Math.Pow(mydFastPulley, 2.0);
				    }
				    else if ((mydFastPulley > 64.9) && (mydFastPulley < 80.1))
				    {
					    x1 = 5492.9 + 0.5973 * Math.Pow(mydFastPulley, 2.0) + 
						    3.3905e+28 * Math.Pow(Math.E, -1 * mydFastPulley);
				    }
					
				    if (mydFastPulley < 32.9)
				    {
					    y1 = 0.27146 - 0.0084374 * mydFastPulley + 1.297e-16 * 
						    Math.Pow(Math.E, mydFastPulley);
				    }
				    else if (mydFastPulley < 38.9)
				    {
					    y1 = 0.020009 + 3.4136e-20 * 
						    Math.Pow(Math.E, mydFastPulley) - 8.4986 / Math.Pow(mydFastPulley, 2.0);
				    }
				    else if (mydFastPulley < 48.9)
				    {
					    y1 = 0.045224 + 5.0802e-25 * 
						    Math.Pow(Math.E, mydFastPulley) - 1.1386 / mydFastPulley;
				    }
				    else if (mydFastPulley < 60.9)
				    {
					    y1 = 17.267 - 0.1468 * mydFastPulley + 0.00084367 * Math.Pow(mydFastPulley, 2.0) - 
						    47.005 / Math.Log(mydFastPulley);
				    }
				    else
				    {
					    y1 = 0.015384 - 2.0568e+21 * Math.Pow(Math.E, -1 * mydFastPulley);
				    }
					
				    if (mydFastPulley < 32.9)
				    {
					    k1 = 0.27343 * mydFastPulley / Math.Log(mydFastPulley) - 1.5587;
				    }
				    else if (mydFastPulley < 36.9)
				    {
					    k1 = 1.7997 - 0.026075 * mydFastPulley;
				    }
				    else if (mydFastPulley < 56.9)
				    {
					    k1 = 0.00032109 * Math.Pow(mydFastPulley, 2.0) * Math.Sqrt(mydFastPulley) + 
						    4110.6 / Math.Log(mydFastPulley) - 4367.2 * Math.Log(mydFastPulley) / 
						    mydFastPulley - 714.0;
				    }
				    else
				    {
					    k1 = 0.77172 + 4.6804e+22 * Math.Pow(Math.E, -1 * mydFastPulley);
				    }
					
				    if (mydFastPulley < 34.9)
				    {
					    maxTR = 625.92 + 4.9219e-14 * 
						    Math.Pow(Math.E, mydFastPulley);
				    }
				    else if (mydFastPulley < 40.9)
				    {
					    maxTR = 18606 + 48.706 * mydFastPulley * Math.Log(mydFastPulley) - 6746.4 * Math.Log(mydFastPulley);
				    }
				    else if (mydFastPulley < 80.9)
				    {
					    maxTR = 903 + 7.0392e-34 * 
						    Math.Pow(Math.E, mydFastPulley);
				    }
				    else
				    {
					    maxTR = 942.01 - 7.25e+32 * 
						    Math.Pow(Math.E, -1 * mydFastPulley);
				    }

				    if ((x1 != 0) && (y1 != 0))
				    {
					    // A negative intermediate value makes mydTR exactly 325. Otherwise the
					    // value is raised to 1/k1, 325 is added, and the result is capped at
					    // maxTR. Unlike the other synchronous equations, HF also sets mydBasicHP
					    // here from mydTR and the product parating × fast pulley.
					    mydTR = (Math.Log(x1) - Math.Log(drSoln.dBeltSpeed)) / y1;
					    if (mydTR < 0)
					    {
						    mydTR = 325;
					    }
					    else
					    {
						    mydTR = Math.Pow(mydTR, 1 / k1) + 325;
						    if (mydTR > maxTR)
						    {
							    mydTR = maxTR;
						    }
					    }

					    mydBasicHP = parating * mydFastPulley * (0.00139187 * mydTR - 0.00000834169 * Math.Pow(parating * mydFastPulley, 2.0));
				    }
				    else
				    {
					    drSoln.dActualHP = 0;
					    drSoln.dBeltWidth = 0;
					    return (false);
				    }
			    }
			    else if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HG")
			    {
                    mydBlfs = dfpl.BeltEngFile.EngData.Constants[HPConst.P_C1HP] * Math.Log10(drSoln.dBeltLength) - dfpl.BeltEngFile.EngData.Constants[HPConst.P_C2HP];

                    if (mydBlfs > dfpl.BeltEngFile.EngData.Constants[HPConst.P_CLCM])
					    mydBlfs = dfpl.BeltEngFile.EngData.Constants[HPConst.P_CLCM];

				    // HG accepts fast pulleys strictly between 33.9 and 168.1. Because y1 =
				    // 11.84·x1, mydTR equals x1·(11.84 − ln(20·size·rpm/304.8)), clamped to
				    // between 0 and k1. For size 40 at 1000 RPM, x1 = 766.44 and mydTR is about
				    // 766.44 × 3.967 ≈ 3040, which is below k1 ≈ 4103.
				    if ((mydFastPulley > 33.9) && (mydFastPulley < 168.1))
				    {
					    d1 = 0;

					    if (mydFastPulley < 48.9)
					    {
						    x1 = 7.616 * mydFastPulley + 461.8;
					    }
					    else
					    {
						    x1 = 827.4;
					    }

					    y1 = x1 * 11.84;
					    k1 = x1 * (9.042 - Math.Log(mydFastPulley));
					    if (k1 > 4146)
					    {
						    k1 = 4146;
					    }
					    if (k1 < 0)
					    {
						    k1 = 0;
					    }
						
					    mydTR = y1 - x1 * Math.Log(20 * mydFastPulley * mydFastRPM / (12 * 25.4));
 
					    if (mydTR < d1)
					    {
						    mydTR = d1;
					    }
					    if (mydTR > k1)
					    {
						    mydTR = k1;
					    }
				    }
				    else
				    {
					    drSoln.dActualHP = 0;
					    drSoln.dBeltWidth = 0;
					    return (false);
				    }
			    }
			    else if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HDIQ13")
			    {
				    // HDIQ13 only sets the pitch speed and length factor here. It computes no
				    // basic HP or mydTR in this method.
				    pitchSpeed = pitchDia * parating;
                    mydBlfs = 1 + dfpl.BeltEngFile.EngData.Constants[TensConst.P_LCF] * Math.Log10(drSoln.dBeltLength / dfpl.BeltEngFile.EngData.Constants[HPConst.P_C1HP]) / (Math.Log10(dfpl.BeltEngFile.EngData.Constants[HPConst.P_C1HP]) + dfpl.BeltEngFile.EngData.Constants[HPConst.P_C2HP]);  // NEW EQUATION
			    }

			    mydthprat = 0;

			    // Fixed-center drives and XX lines with a known width skip the search. The entry
			    // in Widths_Strands within 0.015 of the given value is used, and the list is
			    // treated as ending at its first non-positive entry. No match rejects the
			    // candidate.
			    if (Util.TestFlag(drProblem.uiProblemFlags, (int)DFProblemFlags.Fixed) == true ||
				    (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "XX"))
			    {
                    // For fixed centers and or HPEq indicates XX (combinatorial equations), hack in widths
				    if (drProblem.dKnownBeltWidthOrRibs > 0)
				    {
					    for (i = 0; i < dfpl.BeltLine.Widths_Strands.Length && (dfpl.BeltLine.Widths_Strands[i] > 0); i++)
					    {
						    // Try getting close to the given
                            if (Util.NearEquals(dfpl.BeltLine.Widths_Strands[i], drProblem.dKnownBeltWidthOrRibs, 0.015))
							    break;
					    }
                        // IF LARGE WIDTH such as exceeds 36 strand - loop is exited and then i will >= Widths.Count
					    if (i == dfpl.BeltLine.Widths_Strands.Length || (dfpl.BeltLine.Widths_Strands[i] <= 0))
					    {
						    drSoln.dActualHP = 0;
						    drSoln.dBeltWidth = 0;
						    return (false);
					    }
					    mydthprat = CalcSBHP(dfpl, drSoln, dfpl.BeltLine.Widths_Strands[i]);
					    knownWidth = true;
				    }
			    }

                // Otherwise widths are tried in order, skipping those that fail CheckBLBW, until
                // one rates at least 96% of the required HP. The last array slot is never tried.
                // For non-adjustable drives each width that misses zeroes the rating, so only a
                // width that passes the test keeps its rating.
                if (!knownWidth)
                {
                    for (i = 0; i < dfpl.BeltLine.Widths_Strands.Length - 1 && (dfpl.BeltLine.Widths_Strands[i] > 0); i++)
                    {
                        // Check Belt Width if belt length constraints are required based on pulley diameter
                        if (CheckBLBW(dfpl, i, drSoln.dBeltLength))
                        {
                            mydthprat = CalcSBHP(dfpl, drSoln, dfpl.BeltLine.Widths_Strands[i]);
                            if (mydthprat >= (mydSBLowSpeedAdjHP * 0.96))
                                break;
                        }
                        if (Util.TestFlag(drProblem.uiProblemFlags, (int)DFProblemFlags.Adjustable) != true)
                            mydthprat = 0;
                    }
                }

			    // The width comes from wherever the search index stopped. For a successful break
			    // this is the qualifying width. Otherwise it is the terminating or last-examined
			    // entry, and the rating check below decides the outcome.
			    drSoln.dBeltWidth = dfpl.BeltLine.Widths_Strands[i];

			    // An under-rated result is discarded unless the line is XX or the drive has fixed
			    // centers. Those two cases may keep a rating below 96%.
			    if ((dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] != "XX") && (mydthprat < (mydSBLowSpeedAdjHP * 0.96)) && (Util.TestFlag(drProblem.uiProblemFlags, (int)DFProblemFlags.Fixed) != true))
			    {
				    mydthprat = 0;
			    }

			    if (mydthprat > 0)
			    {
				    // A rating made at the substituted 100 RPM is scaled back to the real speed at
				    // constant torque. The result is mydthprat × original RPM / 100, so 4 HP rated
				    // at 100 RPM becomes 2 HP for an original 50 RPM. The fast RPM field is then
				    // restored.
				    if (mytest == true)
				    {
					    mydSBLowSpeedRatedHP = mydthprat;
					    double MMyNominalRatings = mydthprat * (63025.0 / mydFastRPM);
					    drSoln.dActualHP = MMyNominalRatings * rembhp / 63025.0;
					    mydFastRPM = rembhp;
				    }
				    else
				    {
					    drSoln.dActualHP = mydthprat;
				    }
			    }
			    else
			    {
				    drSoln.dActualHP = 0;
				    drSoln.dBeltWidth = 0;
				    return (false);
			    }
            }
            else    // Not Synch - Do the Basic Calcs for a Normal Belt
            {
        	    // Backit up, and try to figure out what the HP for this belt will be...

				CalcFactG(dfpl, drSoln);

				// The per-strand rating is fastPulley·parating·(k1 − k2/fastPulley −
				// k3·(fastPulley·parating)² − k4·log10(fastPulley·parating))·HP_Multiplier.
				// CalcFactG runs before mydfactg is used in the strand rating below.
				mydbhprat = mydk1 - mydk2 / mydFastPulley - mydk3 * Math.Pow(mydFastPulley * parating, 2.0) - mydk4 * Math.Log10(mydFastPulley * parating);
				mydbhprat = mydFastPulley * parating * mydbhprat * dfpl.HP_Multiplier;

				if (mydbhprat > 0)
				{
					// The length correction is 1 + (log10 L − log10 P_BLCF)/(log10 P_BLCF +
					// P_ALCF). A belt exactly P_BLCF long gets a factor of 1, and longer belts get
					// more.
					mydlcf = 1 + (Math.Log10(drSoln.dBeltLength) - Math.Log10(dfpl.BeltEngFile.EngData.Constants[HPConst.P_BLCF])) / (Math.Log10(dfpl.BeltEngFile.EngData.Constants[HPConst.P_BLCF]) + dfpl.BeltEngFile.EngData.Constants[HPConst.P_ALCF]);

					mydthprat = (mydbhprat + mydKsr) * mydfactg * mydlcf;

                    // A fixed-center drive with a known count keeps that count, truncated to an
                    // integer. Otherwise the count is ceil(required / per-strand − 0.05): 10 HP at
                    // 3 HP per strand gives 4, and 9.1 HP gives ceil(2.98) = 3, so a shortfall of
                    // up to 0.05 strand is accepted.
                    if (Util.TestFlag(drProblem.uiProblemFlags, (int)DFProblemFlags.Fixed) == true
				    && drProblem.dKnownBeltWidthOrRibs > 0)
					    drSoln.iNumberOfStrands = (int)drProblem.dKnownBeltWidthOrRibs;
				    else
					    drSoln.iNumberOfStrands = (int)Math.Ceiling((drSoln.dAdjustedDriveHP / mydthprat) - 0.05);

                    // Non-European HJ lines snap the count up to the first listed value at or
                    // above it. This loop does not stop at non-positive entries, and if no entry
                    // is large enough the candidate is rejected. Other lines are only raised to
                    // the first listed value as a minimum.
                    if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "HJ" && !dfpl.IsEuropean())
				    {
					    for (i = 0; i < dfpl.BeltLine.Widths_Strands.Length; i++)
					    {
                            if (dfpl.BeltLine.Widths_Strands[i] >= drSoln.iNumberOfStrands)
							    break;
					    }
					    if (i == dfpl.BeltLine.Widths_Strands.Length)
					    {
						    drSoln.iNumberOfStrands = 0;
						    drSoln.dActualHP = 0;
						    return (false);
					    }
					    else
						    drSoln.iNumberOfStrands = (int)dfpl.BeltLine.Widths_Strands[i];
				    }
				    else if (dfpl.BeltLine.Widths_Strands[0] > drSoln.iNumberOfStrands)
					    drSoln.iNumberOfStrands = (int)dfpl.BeltLine.Widths_Strands[0];

                // POLY-V Boost Multiplier
				cfact = dfpl.BeltEngFile.EngData.Constants[HPConst.P_PBBoostMultiplier];
				// The boost multiplier is floored at 1, so a missing or small constant never
				// reduces the rating.
				if (cfact < 1.0)
					cfact = 1.00;
                
					// When mydbhprat is not positive this block is skipped and dActualHP is not
					// assigned in this branch.
					drSoln.dActualHP = mydthprat * drSoln.iNumberOfStrands * cfact;
				}
			}

            // A result that is effectively zero or above 50000 HP rejects the candidate and clears
            // the strands, width and HP together.
            if (drSoln.dActualHP < 0.00000000001 || drSoln.dActualHP > 50000)
            {
                drSoln.iNumberOfStrands = 0;
                drSoln.dBeltWidth = 0;
                drSoln.dActualHP = 0;
                return (false);
            }

            // XX lines and lines marked not for new design still return true, but with zero actual
            // HP. This makes their over-design ratio 0.
            if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_HPEq] == "XX" ||
                dfpl.BeltEngFile.EngData.Constants[GenConst.P_NotForNewDesign] > 0)
                drSoln.dActualHP = 0;

		    // The ratio compares the delivered HP with the adjusted drive HP. For example, 12 HP
		    // against 10 HP required gives 1.2.
		    drSoln.dOverDesignRatio = drSoln.dActualHP / drSoln.dAdjustedDriveHP;

            return(true);
	    }
    }
}
