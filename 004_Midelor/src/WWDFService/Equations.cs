/*
 * Works out belt-drive geometry for one candidate solution: it resets a solution row, turns pulley
 * sizes into pitch, outside and datum diameters, estimates a belt length with take-up and install
 * allowances, picks a stocked belt length, and solves the resulting center distance.
 * CalculateDiameter runs before CalculateBeltLength, because it fills dDplusd, dDminusd, the
 * outside diameters and dEstimatedBeltLength, which CalculateBeltLength and CalculateCD read.
 * CalculateBeltLength tries lengths by setting dBeltLength and calling CalculateCD and
 * CalculateInstallTU over and over, so each trial overwrites the speeds, NEMA diameter and energy
 * figures on the row. CalculateCD can also rewrite the problem row's center-distance range.
 */
using System;
using System.Linq;
using Midelor.DataMgmt;
using Midelor.DataMgmt.Catalog;



namespace Midelor.WWDFService
{
    partial class Equations
    {
        /// <summary>
        /// Lookup table built in the constructor; CalculateCD reads its dHP, dRPM, efficiency and
        /// arrNema arrays, indexing the first 23 HP entries and the first 6 RPM entries.
        /// </summary>
        NEMATABLE   NEMATable;

        // globals
        private double mydV5m;
        private double mydDrc;
        private double mydTR;
        private double mydTimK2;
        private double mydBlfs;
        private double mydFastPulley;
        private double mydFastRPM;
        private double mydBasicHP;
        private double mydSBLowSpeedAdjHP;
        private double mydSBLowSpeedRatedHP;
        private double mydk1;
        private double mydk2;
        private double mydk3;
        private double mydk4;
        private double mydk6;
        private double mydk7;
        private double mydKsr;
        private double mydPQ0;
        private double mydlcf;
        private double mydfactg;
        private double mydwcf;
        private double mydthprat;
        private double mydbhprat;
        private double mypow1;
        private double mypow2;
        private double mypow3;
        private double mybaselife;
        private double mybaselength;
        private double mydHPtoUse;
        private double mydwedgef;
        private double mydtheta;
        private double mydfactm;
        private double mydfacty;

        private double mydDBfacty;
        private double mydfactd;
        private double mydstatten;
        private double myddistdiv;
        private double mydspanlength;
        /// <summary>
        /// When true, CalculateDiameter and CalculateBeltLength ignore drProblem.dKnownBeltLength
        /// and work from the center-distance range instead.
        /// </summary>
        private bool mybIsRollerChain;
        private bool mybPredOK;
        private bool mybDoDiag;
        private bool mybPeakValuesUsed;
        private bool myIsWebService;
        private int myiSolCnt;
        /// <summary>
        /// Indexes into dfpl.PulleyEngFiles for the drive (Dr) and driven (Dn) pulley; they must be
        /// set before CalculateDiameter runs.
        /// </summary>
        private int myiDrCatNumber;
        private int myiDnCatNumber;

        /// <summary>
        /// Offsets CalculateDiameter applies, kept for reporting; they are zeroed at the start of
        /// each CalculateDiameter call. The 1-suffixed copies are not written in this code.
        /// </summary>
        private double mydpdod;
        private double mydddpd;
        private double mydddod;
        private double mydapd;
        private double mydaod;
        private double mydadjat;
        private double mydpdod1;
        private double mydddpd1;
        private double mydddod1;
        private double mydapd1;
        private double mydaod1;

        private string myretcode;
        private string myretcodea;
        private string myEngfile;
        private string myHPEqu;


        // Constructor

        public Equations()
        {
           
            // Each instance has its own NEMA table and starts with the web-service flag off.
            NEMATable = new NEMATABLE();
            myIsWebService = false;
        }

        /// <summary>
        /// Sets every solution column to a start value before any calculation, so later steps can
        /// test and overwrite them. Most values are 0, but dDriveSpeedRatio starts at 1,
        /// dInstallAllowance at 1000, dNEMADiameter at 100 and both prices at 100000. Text
        /// selections start as "None". The cross section, nickname, tab, product line and market
        /// are copied from the product line. CalculateDiameter later resets dInstallAllowance to 0
        /// before it fills it.
        /// </summary>
        private void InitializeSolution(DSProblemSolution.DriveProblemsRow drProblem,
                            DFProductLine dfpl, DSProblemSolution.DriveSolutionsRow drSoln)

        {
            drSoln.dActualCenterDistance = 0;
            drSoln.dActualHP = 0;
            drSoln.dAdjustedDriveHP = 0;
            drSoln.dBeltPull = 0;
            drSoln.dNewMaxStaticBeltPull = 0;
            drSoln.dNewMinStaticBeltPull = 0;
            drSoln.dUsedMinStaticBeltPull = 0;
            drSoln.dUsedMaxStaticBeltPull = 0;
            drSoln.dBeltRPM = 0;
            drSoln.dBeltSpeed = 0;
            drSoln.dBeltWidth = 0;
            drSoln.dDeflectionDistance = 0;
            drSoln.dDNRimSpeed = 0;
            drSoln.dDNRPM = 0;
            drSoln.dDriveSpeedRatio = 1;
            drSoln.dDRRimSpeed = 0;
            drSoln.dEnergyUsedNormal = 0;
            drSoln.dEnergyUsedHigh = 0;
            drSoln.dEnergySavingsHigh = 0;
            drSoln.dEnergySavingsNormal = 0;
            drSoln.dInstallAllowance = 1000;
            drSoln.dInstallCenterDistance = 0;
            drSoln.dSFAddedLowspeed = 0;
            drSoln.dMotorHighEfficiency = 0;
            drSoln.dMotorNormalEfficiency = 0;
            drSoln.dNEMADiameter = 100;
            drSoln.dNewMaxInstallTension = 0;
            drSoln.dNewMaxInstDeflForce = 0;
            drSoln.dNewMaxPBMult = 0;
            drSoln.dNewMinInstallTension = 0;
            drSoln.dNewMinInstDeflForce = 0;
            drSoln.dNewMinPBMult = 0;
            drSoln.dNoise = 0;
            drSoln.dNoiseFrequency = 0;
            drSoln.dNoiseQuality = 0;

            drSoln.dOverDesignRatio = 0;
            drSoln.dRollerChainSavings = 0;
            
            // default to no S.F. override
            drSoln.dSFUsed = 0;
            drSoln.dSFAddedSpeedup = 0;

            drSoln.dStaticTension = 0;
            drSoln.dSTM1M = 0;
            drSoln.dSTM1W = 0;
            drSoln.dSTM2M = 0;
            drSoln.dSTM2W = 0;
            drSoln.dTakeUpAllowance = 0;
            drSoln.dTakeUpCenterDistance = 0;
            drSoln.dTotalOEMPrice = 100000;
            drSoln.dTotalPrice = 100000;
            drSoln.dUsedMaxInstallTension = 0;
            drSoln.dUsedMaxInstDeflForce = 0;
            drSoln.dUsedMaxPBMult = 0;
            drSoln.dUsedMinInstallTension = 0;
            drSoln.dUsedMinInstDeflForce = 0;
            drSoln.dUsedMinPBMult = 0;
            drSoln.dEstimatedBeltLength = 0;
            drSoln.dBeltLength = 0;
            drSoln.dDRddia = 0;
            drSoln.dDRodia = 0;
            drSoln.dDRpdia = 0;
            drSoln.dDNddia = 0;
            drSoln.dDNodia = 0;
            drSoln.dDNpdia = 0;
            drSoln.dDRsize = 0;
            drSoln.dDNsize = 0;
            drSoln.dDminusd = 0;
            drSoln.dDplusd = 0;
            drSoln.iNumberofBeltsOne = 0;
            drSoln.iNumberOfBeltsTwo = 0;
            drSoln.iNumberOfStrands = 0;
            // Ties the solution row to the problem it answers.
            drSoln.iProblemNumber = drProblem.iProblemNumber;
            drSoln.iSTM1NewMaxNewtons = 0;
            drSoln.iSTM1NewMaxHz = 0;
            drSoln.iSTM1NewMinHz = 0;
            drSoln.iSTM1S = 0;
            drSoln.iSTM1UsedMaxHz = 0;
            drSoln.iSTM1UsedMaxNewtons = 0;
            drSoln.iSTM1UsedMinHz = 0;
            drSoln.iSTM1UsedMinNewtons = 0;
            drSoln.iSTM1NewMinNewtons = 0;
            drSoln.iSTM2NewMinNewtons = 0;
            drSoln.iSTM2NewMaxNewtons = 0;
            drSoln.iSTM2NewMaxHz = 0;
            drSoln.iSTM2NewMinHz = 0;
            drSoln.iSTM2S = 0;
            drSoln.iSTM2UsedMaxHz = 0;
            drSoln.iSTM2UsedMaxNewtons = 0;
            drSoln.iSTM2UsedMinHz = 0;
            drSoln.iSTM2UsedMinNewtons = 0;
            drSoln.sCrossSection = dfpl.PSNT.XSect;
            drSoln.sNickName = dfpl.BeltEngFile.EngData.Constants[StrConst.P_NickName];
            drSoln.sTabName = dfpl.Tab_Name;
            drSoln.sProductLine = dfpl.PSNT.Product_Line;
            drSoln.sProductMarket = dfpl.PSNT.Product_Market;
            drSoln.sSelectedBeltOne = "None";
            drSoln.sSelectedBeltTwo = "None";
            drSoln.sSelectedDNBushing = "None";
            drSoln.sSelectedDNPulley = "None";
            drSoln.sSelectedDRBushing = "None";
            drSoln.sSelectedDRPulley = "None";

            // Only an exact "S" in V_S_Flag marks a synchronous belt; any other value, including
            // lower case, counts as non-synchronous.
            if (dfpl.PSNT.V_S_Flag == "S")
            {
                drSoln.bIsSynch = true;
            }
            else
            {
                drSoln.bIsSynch = false;
            }

            drSoln.uiDNProblemFlags = 0;
            drSoln.uiDNNotes = 0;
            drSoln.uiDRProblemFlags = 0;
            drSoln.uiDRNotes = 0;
            drSoln.uiDriveProblemFlags = 0;
            drSoln.uiDriveNotes = 0;
            drSoln.uiCriticalFlags = 0;
            drSoln.bDNBadBush = false;
            drSoln.bDRBadBush = false;
            drSoln.dMGBInertia = 0;
            drSoln.dLoadInertia = 0;
            drSoln.dBeltStiffness = 0;
            drSoln.dCorrectedTorsionalStiffness = 0;
            drSoln.dResonantFrequency = 0;
            drSoln.dVelLoopToFreq = 0;

            return;
        } //////// end of InitializeSolution()  ////////////////////////////////////////////////////

        /// <summary>
        /// Solves the center distance for the current dBeltLength and pulley diameters and returns
        /// true only when it lands inside the problem's min/max range. As side effects it fills the
        /// NEMA reference diameter, roller-chain savings or synchronous energy figures, and the
        /// rim, belt and driven speeds. It needs dDplusd, dDminusd and the outside and pitch
        /// diameters from CalculateDiameter. It may widen the problem's center-distance range,
        /// which changes every later call.
        /// </summary>
        private bool CalculateCD(DSProblemSolution.DriveProblemsRow drProblem,
                                 DFProductLine dfpl, DSProblemSolution.DriveSolutionsRow drSoln)
        {
            double qa;
            double  qr, qs;
            double  qb;
            double qc;
            double det, discr;
            int ihp = -2;
            int irpm = -2;
            int i;

            // Finds the NEMA horsepower row matching the drive HP within 0.001; ihp stays -2 when
            // no entry matches.
            for (i = 0; i < 23; i++)
            {
                if (DataMgmt.Util.NearEquals(drProblem.dDRHP, NEMATable.dHP[i], 0.001))
                {
                    ihp = i;
                    break;
                }
            }
            // Matches drive RPM within plus or minus 5% of a table speed, taking the first hit; a
            // table entry of 1000 accepts 950 to 1050 inclusive.
            for (i = 0; i < 6; i++)
            {
                double	rpmLow=0;
                double	rpmHigh=0;
				rpmLow = NEMATable.dRPM[i] * 0.95;
                rpmHigh = NEMATable.dRPM[i] * 1.05;
                if ((drProblem.dDRRPM <= rpmHigh) && (drProblem.dDRRPM >= rpmLow))
                {
                    irpm = i;
                    break;
                }
            }

            // The roller-chain branch comes first, so a roller-chain problem never gets energy
            // figures even on a synchronous line. Savings are (lost-productivity cost + cost per
            // hour) × hours per year.
            if (DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (ulong)DSProblemSolution.UIFlags.uiPF_RollerChain) == true)
            {
                drSoln.dRollerChainSavings = (drProblem.dRCMaintLostProductivityCost + drProblem.dRCMaintCostPerHour) *
                                             drProblem.dRCMaintHoursPerYear;
            }
            else if (dfpl.IsSynch() == true)
            {
                // Energy is computed only when the HP matched a table row, because the
                // efficiencies come from that same row. A zero efficiency skips that variant and
                // avoids dividing by zero.
                if (ihp > -1)
                {
                    drSoln.dMotorHighEfficiency = NEMATable.dHighEfficiency[ihp];
                    drSoln.dMotorNormalEfficiency = NEMATable.dNormalEfficiency[ihp];

                    if (drSoln.dMotorNormalEfficiency > 0)
                    {
                        drSoln.dEnergyUsedNormal =
                            drProblem.dDRHP * 0.746 * drProblem.iESHoursPerDay * drProblem.iESDaysPerWeek *
                            drProblem.iESWeeksPerYear / drSoln.dMotorNormalEfficiency;
                        // Savings are taken as a flat 5% of the energy used. The dollar figure
                        // multiplies that by the cost per kilowatt.
                        drSoln.dEnergySavingsNormal = drSoln.dEnergyUsedNormal * 0.05;
                        drSoln.dEnergySavingsDollarsNormal = drSoln.dEnergySavingsNormal * drProblem.dESCostPerKilowatt;
                    }


                    if (drSoln.dMotorHighEfficiency > 0)
                    {
                        drSoln.dEnergyUsedHigh =
                            drProblem.dDRHP * 0.746 * drProblem.iESHoursPerDay * drProblem.iESDaysPerWeek *
                            (double)drProblem.iESWeeksPerYear / drSoln.dMotorHighEfficiency;
                        drSoln.dEnergySavingsHigh = drSoln.dEnergyUsedHigh * 0.05;
                        drSoln.dEnergySavingsDollarsHigh = drSoln.dEnergySavingsHigh * drProblem.dESCostPerKilowatt;
                    }
                }
            }

            // Either lookup failing gives a NEMA diameter of 0. This replaces the 100 set by
            // InitializeSolution.
            if ((ihp == -2) || (irpm == -2))
            {
				drSoln.dNEMADiameter = 0.0;
            }
            else
            {
                // The product line's belt constants choose which of the NEMA diameter sheets to
                // read, then the HP and RPM rows index into it.
                drSoln.dNEMADiameter = NEMATable.arrNema[(int)dfpl.BeltEngFile.EngData.Constants[TensConst.P_NemaTable], ihp, irpm];
            }
            
            // First estimate from the usual closed form C = (B + sqrt(B² − 32(D−d)²)) / 16 with B
            // = 4L − 2π(D+d). qb holds −B here, so sqrt(det) − qb equals sqrt + B. With no belt
            // length, qb is 0 and det is negative or 0, so qs stays 0 and no center distance is
            // found.
            if (drSoln.dBeltLength > 0)
            {
                qb = 2 * Math.PI * drSoln.dDplusd - 4 * drSoln.dBeltLength;
            }
            else
            {
                qb = 0.0;
            }
            qa = qb * qb;
            qc = 32 * (drSoln.dDminusd) * (drSoln.dDminusd);
            det = qa - qc;
            qs = 0.0;
            // A non-positive discriminant means the length cannot wrap the pulleys, so qs stays 0.
            if (det > 0)
            {
                qs = (Math.Sqrt(det) - qb) / 16;
            }

            // Refines the estimate until the exact open-belt length for qs is within 0.000005 of
            // dBeltLength.
            if (qs > 0)
            {
                discr = 10.0;
                while (Math.Abs(discr) > 0.000005)
                {
                    qb = (drSoln.dDminusd) / (2 * qs);
                    // atan(x / sqrt(1 − x²)) is asin(x), the wrap-angle correction for pulleys of
                    // unequal size. This needs (D−d)/(2C) below 1.
                    qr = Math.Atan(qb / Math.Sqrt(1 - Math.Pow(qb, 2.0)));
                    discr = 2 * qs * Math.Cos(qr) + (Math.PI / 2) * drSoln.dDplusd + qr * drSoln.dDminusd -
                            drSoln.dBeltLength;
                    if (Math.Abs(discr) > 0.000005)
                    {
                        // Moves the center by half the length error, since length changes by about
                        // 2 per unit of center distance. Example: a length 0.4 too long pulls qs
                        // in by 0.2.
                        qs -= discr / 2;
                    }
                }
            }

            // do we have a viable center distance?
            if (qs < ((drSoln.dDRodia + drSoln.dDNodia) / 2))
            {
                // A center closer than the mean of the two outside radii sum means the pulleys
                // would overlap, so the result is treated as no center distance.
                qs = 0.0;
            }
                // does drive ratio need to be changed?
            else if (DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (ulong)DSProblemSolution.UIFlags.uiPF_FixDR) ||
                (drProblem.dKnownBeltLength > 0) &&
                (drProblem.dMinCenterDistance == 0) &&
                (drProblem.dMaxCenterDistance == 0))
            {
                // && binds tighter than ||, so the FixDR flag alone triggers this, while a known
                // length needs both limits unset. The range becomes ±10% of qs, for example qs 20
                // gives 18 to 22. Any later call then checks against this new range.
                drProblem.dMinCenterDistance = qs * 0.9;
                drProblem.dMaxCenterDistance = qs * 1.1;
            }

            // Speeds are derived only when both pitch diameters are known. Driven RPM follows the
            // pitch ratio: a drive at 1750 RPM with pitch diameters 4 and 8 gives 875 RPM and a
            // speed ratio of 2. dBeltRPM divides belt speed × 12 by the belt length.
            if ((drSoln.dDNpdia > 0.0) && (drSoln.dDRpdia > 0.0))
            {
                drSoln.dDNRPM = drProblem.dDRRPM * drSoln.dDRpdia / drSoln.dDNpdia;
                drSoln.dDRRimSpeed = drSoln.dDRodia * drProblem.dDRRPM / 3.82;
                drSoln.dDNRimSpeed = drSoln.dDNodia * drSoln.dDNRPM / 3.82;
                drSoln.dBeltSpeed = drSoln.dDRpdia * drProblem.dDRRPM / 3.82;
                drSoln.dBeltRPM = drSoln.dBeltSpeed * 12.0 / drSoln.dBeltLength;
                drSoln.dDriveSpeedRatio = drSoln.dDNpdia / drSoln.dDRpdia;
            }

            //////////////////////////////////////
            // does the belt length work to put the CD where it needs to be?
            //////////////////////////////////////
            if ((qs >= drProblem.dMinCenterDistance) && (qs <= drProblem.dMaxCenterDistance) && (qs > 0))
            {
                // Only a positive qs inside [min, max] is stored; otherwise dActualCenterDistance
                // keeps its earlier value.
                drSoln.dActualCenterDistance = qs;
                return true;
            }
            return false;
        } //////// end of CalculateCD()  ////////////////////////////////////////////////////

        /// <summary>
        /// Converts a size given as an outside or pitch diameter to datum by removing the matching
        /// offset. When the result plus the A adjustment is still at or below the adjust threshold,
        /// the A adjustment is taken off too. Example: size 5.0 with P_DDOD 0.3 gives 4.7. If 4.7 +
        /// P_A_OD_Adj ≤ P_A_Adj_At, P_A_OD_Adj is also subtracted. Type matching ignores case, and
        /// any other type returns size unchanged.
        /// </summary>
        private double GetDatumDia(PULLEY_DATA_TYPE ppt, double size, string type, bool calcdrive)
        {
            double RetVal = size;
            if (type.ToLower() == "outside")
            {
                RetVal = size - ppt[PulConst.P_DDOD];
                if (RetVal + ppt[PulConst.P_A_OD_Adj] <= ppt[PulConst.P_A_Adj_At])
                    RetVal -= ppt[PulConst.P_A_OD_Adj];
            }
            else if (type.ToLower() == "pitch")
            {
                RetVal = size - ppt[PulConst.P_DDPD];
                if (RetVal + ppt[PulConst.P_A_PD_Adj] <= ppt[PulConst.P_A_Adj_At])
                    RetVal -= ppt[PulConst.P_A_PD_Adj];
            }
            return RetVal;
        } //////// end of GetDatumDia()  ////////////////////////////////////////////////////

        /// <summary>
        /// Fills pitch, outside and datum diameters for both pulleys, the D+d and D−d sums, the
        /// take-up and install allowances, and dEstimatedBeltLength. It reads the pulley eng files
        /// at myiDrCatNumber and myiDnCatNumber. It returns false only when there is neither a
        /// center-distance range nor a known belt length.
        /// </summary>
        private bool CalculateDiameter(DSProblemSolution.DriveProblemsRow drProblem, DFProductLine dfpl,
                                       DSProblemSolution.DriveSolutionsRow drSoln)
        {
            double cd;
            double mybl;

            double qDiamMod = 0;
            ///////////////////////////////////////////////////////
            // ignore pulley adjustments for outside datum drives
            ///////////////////////////////////////////////////////
            drSoln.dDRddia = drSoln.dDRsize;
            drSoln.dDNddia = drSoln.dDNsize;

            // Clears the reporting offsets so values from an earlier candidate cannot leak into
            // this one.
            mydpdod = 0.0;
            mydddpd = 0.0;
            mydddod = 0.0;
            mydapd = 0.0;
            mydaod = 0.0;
            mydadjat = 0.0;


            // For synchronous belts, size is a tooth count: pitch diameter = teeth × pitch / π,
            // and the outside diameter is the pitch diameter less P_PDOD. Datum is set equal to
            // pitch, so D+d and D−d below use pitch diameters.
            if (dfpl.IsSynch() == true)
            {
                drSoln.dDRpdia = drSoln.dDRsize *
                                 dfpl.BeltEngFile.EngData.Constants[HPConst.P_Pitch] / Math.PI;
                
                drSoln.dDRodia = drSoln.dDRpdia - dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_PDOD];
                // Stored negated, so it reports the drop from pitch to outside.
                mydpdod = (-1.0)* dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_PDOD];

                drSoln.dDRddia = drSoln.dDRpdia;

                drSoln.dDNpdia = drSoln.dDNsize *
                                 dfpl.BeltEngFile.EngData.Constants[HPConst.P_Pitch] / Math.PI;

                drSoln.dDNodia = drSoln.dDNpdia - dfpl.PulleyEngFiles[myiDnCatNumber].EngData[PulConst.P_PDOD];
                drSoln.dDNddia = drSoln.dDNpdia;

                drSoln.dDminusd = Math.Abs(drSoln.dDRpdia - drSoln.dDNpdia);
                drSoln.dDplusd = drSoln.dDRpdia + drSoln.dDNpdia;
            }
            else
            {
                drSoln.dDRddia = drSoln.dDRsize;
                drSoln.dDNddia = drSoln.dDNsize;

                // For V-belts, size is the datum diameter, and pitch and outside diameters add the
                // catalog offsets to it. Only the drive pulley's offsets are kept in the reporting
                // fields.
                drSoln.dDRpdia = drSoln.dDRsize + dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_DDPD];
                mydddpd = dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_DDPD];
                drSoln.dDNpdia = drSoln.dDNsize + dfpl.PulleyEngFiles[myiDnCatNumber].EngData[PulConst.P_DDPD];
                drSoln.dDRodia = drSoln.dDRsize + dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_DDOD];
                mydddod = dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_DDOD];
                
                // difference between DDPD and DDOD, for reporting
                mydpdod = mydddod - mydddpd;
                drSoln.dDNodia = drSoln.dDNsize + dfpl.PulleyEngFiles[myiDnCatNumber].EngData[PulConst.P_DDOD];

                mydadjat = dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_A_Adj_At];

                //if A_adjust is set or if flagged
                if (Util.TestFlag(drProblem.uiProblemFlags, (ulong)DSProblemSolution.UIFlags.uiPF_ForceADjDr))
                {
                    // When forced, the A adjustment is added only to pulleys whose outside
                    // diameter is at or below P_A_Adj_At. Without the flag, a pulley with a
                    // positive threshold and a nonzero AB standard offset has its pitch and
                    // outside offsets replaced by the AB standard ones.
                    if ((drSoln.dDRodia <= dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_A_Adj_At]))
                    {
                        drSoln.dDRpdia += dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_A_PD_Adj];
                        drSoln.dDRodia += dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_A_OD_Adj];
                        mydapd = dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_A_PD_Adj];
                        mydaod = dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_A_OD_Adj];
                    }
                }
                else if ((dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_A_Adj_At] > 0) &&
                         (dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_ABStdDDPD] != 0))
                {
                    drSoln.dDRpdia = drSoln.dDRsize + dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_ABStdDDPD];
                    drSoln.dDRodia = drSoln.dDRsize + dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_ABStdDDOD];
                }

                //if A_adjust is set or if flagged
                if (Util.TestFlag(drProblem.uiProblemFlags, (ulong)DSProblemSolution.UIFlags.uiPF_ForceADjDn))
                {
                    if ((drSoln.dDNodia <= dfpl.PulleyEngFiles[myiDnCatNumber].EngData[PulConst.P_A_Adj_At]))
                    {
                        drSoln.dDNpdia += dfpl.PulleyEngFiles[myiDnCatNumber].EngData[PulConst.P_A_PD_Adj];
                        drSoln.dDNodia += dfpl.PulleyEngFiles[myiDnCatNumber].EngData[PulConst.P_A_OD_Adj];
                        // If both pulleys are adjusted, the driven pulley's values overwrite the
                        // drive's in these reporting fields.
                        mydapd = dfpl.PulleyEngFiles[myiDnCatNumber].EngData[PulConst.P_A_PD_Adj];
                        mydaod = dfpl.PulleyEngFiles[myiDnCatNumber].EngData[PulConst.P_A_OD_Adj];
                    }
                }
                else if ((dfpl.PulleyEngFiles[myiDnCatNumber].EngData[PulConst.P_A_Adj_At] > 0) &&
                         (dfpl.PulleyEngFiles[myiDnCatNumber].EngData[PulConst.P_ABStdDDPD] != 0))
                {
                    drSoln.dDNpdia = drSoln.dDNsize + dfpl.PulleyEngFiles[myiDnCatNumber].EngData[PulConst.P_ABStdDDPD];
                    drSoln.dDNodia = drSoln.dDNsize + dfpl.PulleyEngFiles[myiDnCatNumber].EngData[PulConst.P_ABStdDDOD];
                }

                // V-belt length uses datum diameters, not the pitch diameters that may have been
                // adjusted above.
                drSoln.dDminusd = Math.Abs(drSoln.dDRddia - drSoln.dDNddia);
                drSoln.dDplusd = drSoln.dDRddia + drSoln.dDNddia;
            }

            drSoln.dTakeUpAllowance = 0;
            drSoln.dInstallAllowance = 0;

            // Midpoint of the requested range. Example: min 20 and max 30 give 25. With D+d = 10
            // and D−d = 2, the length is 50 + 15.708 + 4/100 ≈ 65.75.
            cd = (drProblem.dMinCenterDistance + drProblem.dMaxCenterDistance) / 2;

            //if we didn't tell it to fixdr or the belt is a roller chain
            //then let the default take hold.
            if (((drProblem.dKnownBeltLength == 0) || (mybIsRollerChain == true)) && (cd > 0))
            {
                // Standard open-belt length approximation. It is used whenever no known length
                // applies, or for roller chains; cd must be positive here to avoid dividing by
                // zero.
                mybl = 2 * cd + (Math.PI / 2) * drSoln.dDplusd + Math.Pow(drSoln.dDminusd, 2.0) / (4 * cd);
            }
            else
            {
                mybl = drProblem.dKnownBeltLength;
            }
            // Nothing to size from; the caller must treat this candidate as failed.
            if (cd == 0 && mybl == 0)
            {
                return false;
            }

            int i = 0;
            // Walks the take-up break points, a list ended by a zero entry and read at most up to
            // index 32. On exit, i is the first point above the length, or the terminating zero.
            while (mybl >= dfpl.BeltEngFile.EngData.Installation_TakeUp.TakeUp_Break_Points[i])
            {
                if (dfpl.BeltEngFile.EngData.Installation_TakeUp.TakeUp_Break_Points[i] == 0)
                    break;
                i++;
                if (i >= 32)
                    break;
            }
            // Past the last break point: take-up is 1.5% of length, for example 1.5 for a 100
            // belt. Install allowance uses the previous bracket, or 0 when the table starts with
            // the terminator.
            if (dfpl.BeltEngFile.EngData.Installation_TakeUp.TakeUp_Break_Points[i] == 0)
            {
                drSoln.dTakeUpAllowance = 0.015 * mybl;
                if (i < 1)
                    drSoln.dInstallAllowance = 0;
                else
                {
                    // Without a selected belt row, install allowance stays at the 0 set above.
                    // Multi-strand V-belts use the PB allowance table; synchronous and
                    // single-strand belts use the plain table.
                    if (drSoln.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow != null)
                    {
                        if (! dfpl.IsSynch() && drSoln.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow.iNumberOfStrands > 1)
                        {
                            drSoln.dInstallAllowance = dfpl.BeltEngFile.EngData.Installation_TakeUp.Install_Allowance_PB[i - 1];
                        }
                        else
                        {
                            drSoln.dInstallAllowance = dfpl.BeltEngFile.EngData.Installation_TakeUp.Install_Allowance[i - 1];
                        }
                    }
                }
            }
            else
            {
                drSoln.dTakeUpAllowance = dfpl.BeltEngFile.EngData.Installation_TakeUp.TakeUp_Allowance[i];
                if (drSoln.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow != null)
                {
                    if (!dfpl.IsSynch() && drSoln.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow.iNumberOfStrands > 1)
                    {
                        drSoln.dInstallAllowance = dfpl.BeltEngFile.EngData.Installation_TakeUp.Install_Allowance_PB[i];
                    }
                    else
                    {
                        drSoln.dInstallAllowance = dfpl.BeltEngFile.EngData.Installation_TakeUp.Install_Allowance[i];
                    }
                }
            }

            //v1.5.3       anti_compression_diam_adj:
            drSoln.dInstallAllowance = drSoln.dInstallAllowance + qDiamMod;

            // Recomputes the length, then checks that the midpoint lies strictly between min +
            // install allowance and max − take-up allowance. When it doesn't, cd moves to the
            // middle of that window if the window is non-empty. Otherwise it moves to the middle
            // of min and max − take-up, when that span is still positive.
            if ((drProblem.dKnownBeltLength == 0) || (mybIsRollerChain == true))
            {
                mybl = 2 * cd + (Math.PI / 2) * (drSoln.dDplusd) + Math.Pow(drSoln.dDminusd, 2.0) / (4 * cd);

                //is fooling with the center distance even necessary?
                if (!(
                    (drProblem.dMinCenterDistance + drSoln.dInstallAllowance < (drProblem.dMinCenterDistance + drProblem.dMaxCenterDistance)/2) &&
                    ((drProblem.dMinCenterDistance + drProblem.dMaxCenterDistance) / 2 < drProblem.dMaxCenterDistance - drSoln.dTakeUpAllowance)))
                {
                    //if the center distance is outside of our range by this allowance
                    //we know that we will still work because of the previous checks
                    //move to the range by taking half of the difference between
                    //the range's endpoints

                    if (drProblem.dMinCenterDistance + drSoln.dInstallAllowance < drProblem.dMaxCenterDistance - drSoln.dTakeUpAllowance)
                    {
                        //here we start by accssing the outside of where one range would overlap the other
                        //take half of the differnt between the least of one and the most of the other
                        //and offset the far from the opposite range's border. 

                        cd = (drProblem.dMinCenterDistance + drSoln.dInstallAllowance + drProblem.dMaxCenterDistance - drSoln.dTakeUpAllowance) / 2;
                        mybl = 2 * cd + (Math.PI / 2) * (drSoln.dDplusd) + Math.Pow(drSoln.dDminusd, 2.0) / (4 * cd);
                    }
                    else if(drProblem.dMinCenterDistance < drProblem.dMaxCenterDistance - drSoln.dTakeUpAllowance)
                    { 
                        //here we assume as per the last if that there IS an overlap
                        //(i.e. one range's lower is inside the other's upper)
                        //in this case, trim the new range around the middle of the overlap
                        //basically we put the middle of where they overlap at the middle range's middle
                        //add this offset to the middle and recalculate

                        cd = (drProblem.dMinCenterDistance + drProblem.dMaxCenterDistance - drSoln.dTakeUpAllowance) / 2;
                        // Example: min 20, max 30, install 6, take-up 5. The window 26 to 25 is
                        // empty, but 20 < 25, so cd = (20 + 30 − 5)/2 = 22.5 and the length is
                        // recomputed there. If neither range is positive, cd and length stay at
                        // the midpoint values.
                        mybl = 2 * cd + (Math.PI / 2) * (drSoln.dDplusd) + Math.Pow(drSoln.dDminusd, 2.0) / (4 * cd);
                    }
                }
                // This estimate is what CalculateBeltLength matches against the stocked lengths.
                drSoln.dEstimatedBeltLength = mybl;
            }
            else
            {
                // A known belt length is taken as the estimate unchanged, even for roller chains.
                drSoln.dEstimatedBeltLength = drProblem.dKnownBeltLength;
            }
            return true;
        } //////// end of CalculateDiameter()  ////////////////////////////////////////////////////



        /// <summary>
        /// Picks a stocked length from dfpl.BeltLine.Lengths, which it treats as ascending. It
        /// leaves the choice in dBeltLength and, through CalculateCD, the center distance and
        /// speeds. It returns false with dBeltLength 0 when no length gives a usable center
        /// distance. Because CalculateCD runs for each trial, the row always holds results for the
        /// last length tried.
        /// </summary>
        private bool CalculateBeltLength(DSProblemSolution.DriveProblemsRow drProblem, DFProductLine dfpl,
                                         DSProblemSolution.DriveSolutionsRow drSoln)
        {
            //if the length is already set and we're not fixing drive ratio
            if ((drProblem.dKnownBeltLength > 0) && (mybIsRollerChain == false))
            {
                // A known length is used as is, with no center-distance check here.
                drSoln.dBeltLength = drProblem.dKnownBeltLength;
                return true;
            }

            // Estimates outside the stocked span are clamped to the shortest or longest length
            // without calling CalculateCD.
            if (dfpl.BeltLine.Lengths[0] > drSoln.dEstimatedBeltLength)
            {
                drSoln.dBeltLength = dfpl.BeltLine.Lengths[0];
                return true;
            }
            if (dfpl.BeltLine.Lengths[dfpl.BeltLine.NumLengths - 1] < drSoln.dEstimatedBeltLength)
            {
                drSoln.dBeltLength = dfpl.BeltLine.Lengths[dfpl.BeltLine.NumLengths - 1];
                return true;
            }
            int i = 0;
            for (i = 0; i < dfpl.BeltLine.NumLengths; i++)
            {
                // Zero entries are gaps in the length list and are skipped.
                if (dfpl.BeltLine.Lengths[i] == 0) continue;

                // A stocked length within 0.01 of the estimate is taken at once, without solving
                // the center distance.
                if (DataMgmt.Util.NearEquals(drSoln.dEstimatedBeltLength, dfpl.BeltLine.Lengths[i], .01))
                {
                    //maybe we've already calculated that we need this belt length
                    drSoln.dBeltLength = dfpl.BeltLine.Lengths[i];
                    return true;
                }

                //otherwise we test to see if this belt line is okay either by inching up the diameter
                //to find the next length or just fooling with the CD.

                if ((i >= dfpl.BeltLine.NumLengths - 1) || (dfpl.BeltLine.Lengths[i + 1] >= drSoln.dEstimatedBeltLength))
                {
                    // Triggered at the first length whose successor reaches the estimate. If it
                    // fails CalculateCD, or the take-up test gives something other than nolen, the
                    // loop goes on, and each later length also meets this test, so longer lengths
                    // are tried in turn.
                    drSoln.dBeltLength = dfpl.BeltLine.Lengths[i];
                    if (CalculateCD(drProblem, dfpl, drSoln))
                    {
                        if (CalculateInstallTU(drProblem, dfpl, drSoln) == AppXfer.TakeupType.nolen)
                        {
                            // Tries the next length as well, and keeps it only if it also gives
                            // nolen and is strictly closer to the estimate. Otherwise the row is
                            // set back to length i.
                            if (i < dfpl.BeltLine.NumLengths - 1)
                            {
                                drSoln.dBeltLength = dfpl.BeltLine.Lengths[i + 1];
                                if (CalculateCD(drProblem, dfpl, drSoln))
                                {
                                    if (CalculateInstallTU(drProblem, dfpl, drSoln) == AppXfer.TakeupType.nolen)
                                    {
                                        //this check basically checks to see if the next belt length is better
                                        //for CD/TU allowance
                                        if (Math.Abs(drSoln.dEstimatedBeltLength - dfpl.BeltLine.Lengths[i]) >
                                            Math.Abs(dfpl.BeltLine.Lengths[i + 1] - drSoln.dEstimatedBeltLength))
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                            // Only dBeltLength is restored; the center distance and speeds still
                            // hold the values from the longer trial.
                            drSoln.dBeltLength = dfpl.BeltLine.Lengths[i];
                            return true;
                        }
                    }
                }
            }
            //if we get here things start getting tricky because we don't know where the center distance will come
            //we have to look for belt lenghts that match our CD against a range of CD's which
            //correspond to both the low diameter of the drive and the high of the next length.
            //if we don't like being around the nominal CD and we don't care much about the given allowances
            //we go to the first length up
            for (i = 1; i < dfpl.BeltLine.NumLengths; i++)
            {
                // Fallback for the bracket whose two lengths strictly surround the estimate. It
                // tries lower then upper for a nominal take-up, then for inrange, then accepts
                // either length that merely gives a valid center distance.
                if ((drSoln.dEstimatedBeltLength > dfpl.BeltLine.Lengths[i - 1]) &&
                    (drSoln.dEstimatedBeltLength < dfpl.BeltLine.Lengths[i]))
                {
                    drSoln.dBeltLength = dfpl.BeltLine.Lengths[i - 1];
                    if ((drSoln.dBeltLength > 0) && (CalculateCD(drProblem, dfpl, drSoln)))
                    {
                        if (CalculateInstallTU(drProblem, dfpl, drSoln) == AppXfer.TakeupType.nominal)
                        {
                            return true;
                        }
                    }
                    drSoln.dBeltLength = dfpl.BeltLine.Lengths[i];
                    if ((drSoln.dBeltLength > 0) && (CalculateCD(drProblem, dfpl, drSoln)))
                    {
                        if (CalculateInstallTU(drProblem, dfpl, drSoln) == AppXfer.TakeupType.nominal)
                        {
                            return true;
                        }
                    }
                    drSoln.dBeltLength = dfpl.BeltLine.Lengths[i - 1];
                    if ((drSoln.dBeltLength > 0) && (CalculateCD(drProblem, dfpl, drSoln)))
                    {
                        if (CalculateInstallTU(drProblem, dfpl, drSoln) == AppXfer.TakeupType.inrange)
                        {
                            return true;
                        }
                    }
                    drSoln.dBeltLength = dfpl.BeltLine.Lengths[i];
                    if ((drSoln.dBeltLength > 0) && (CalculateCD(drProblem, dfpl, drSoln)))
                    {
                        if (CalculateInstallTU(drProblem, dfpl, drSoln) == AppXfer.TakeupType.inrange)
                        {
                            return true;
                        }
                    }
                    // Last resort: any center distance inside the range is accepted, whatever the
                    // take-up result.
                    drSoln.dBeltLength = dfpl.BeltLine.Lengths[i - 1];
                    if ((drSoln.dBeltLength > 0) && (CalculateCD(drProblem, dfpl, drSoln)))
                    {
                        return true;
                    }
                    drSoln.dBeltLength = dfpl.BeltLine.Lengths[i];
                    if ((drSoln.dBeltLength > 0) && (CalculateCD(drProblem, dfpl, drSoln)))
                    {
                        return true;
                    }
                    // Only the first matching bracket is tried; a failure here ends the search.
                    break;
                }

            }

            // No candidate length worked, so the row is marked with a zero belt length.
            drSoln.dBeltLength = 0;
            return false;
        } //////// end of CalculateBeltLength()  ////////////////////////////////////////////////////
    }
}
