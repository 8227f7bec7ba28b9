/*
 * Computes belt-drive installation results for one candidate solution row. It works out takeup and
 * install allowances and checks the center-distance range, finds the wrap angle and wedge factor,
 * works out running shaft pull, and computes static tension with its deflection forces, install
 * tensions and static belt pulls. Every method reads constant tables from the product line's belt
 * engineering file and writes its results straight into the DriveSolutionsRow. CalcFactG fills the
 * class fields mydtheta, mydwedgef and mydfactg, which CalculateShaftPull and CalculateTension
 * read afterwards, so it must run before those fields are used. CalculateTension also builds a
 * text trace of its equations, which is shown only when diagnostics are on.
 */
using System;
using System.Windows.Forms;
using Midelor.DataMgmt;
using Midelor.DataMgmt.Catalog;

namespace Midelor.WWDFService
{
	partial class Equations
	{
        // **********************************************************************
        int CalculateInstallTU(DSProblemSolution.DriveProblemsRow drProblem, DFProductLine dfpl, DSProblemSolution.DriveSolutionsRow drSoln)
        {
            // Result code: 1 means the install and takeup center distances fit the problem's
            // range, 2 means the install distance is below the minimum, 3 means the takeup
            // distance is above the maximum, and 4 means both; it only moves off 1 when the range
            // check further down runs.
            int bWithin = 1;
            int idummy = 0;

            // Walks the breakpoint table upward until the belt length is no longer above the
            // entry, a zero entry marks the table's end, or 32 entries are passed. Example:
            // breakpoints 20, 40, 60, 0 and a belt of 45 stop at index 2, so the allowances at
            // index 2 are used; a belt of 70 stops on the zero at index 3.
            while ((drSoln.dBeltLength) > dfpl.BeltEngFile.EngData.Installation_TakeUp.TakeUp_Break_Points[idummy])
            {
                // A zero entry ends the table, so idummy is left pointing at it and the branch
                // below treats the length as past the last breakpoint.
                if (dfpl.BeltEngFile.EngData.Installation_TakeUp.TakeUp_Break_Points[idummy] == 0.0)
                    break;

                idummy++;
                if (idummy == 32)
                    break;
            }

            // if past the last breakpoint, do the calcs manually for the takeup
            if (dfpl.BeltEngFile.EngData.Installation_TakeUp.TakeUp_Break_Points[idummy] == 0.0)
            {
                if (dfpl.IsSynch())
                {
                    // Past the end, synchronous belts reuse the allowances of the last real
                    // breakpoint, which sits one slot before the zero entry.
                    drSoln.dTakeUpAllowance = dfpl.BeltEngFile.EngData.Installation_TakeUp.TakeUp_Allowance[idummy-1];
                    drSoln.dInstallAllowance = dfpl.BeltEngFile.EngData.Installation_TakeUp.Install_Allowance[idummy-1];
                }
                else
                {
                    // Other belts get a takeup of 1.5% of the belt length instead, e.g. a belt of
                    // 70 gives 0.015 * 70 = 1.05; the install allowance still comes from the last
                    // real breakpoint.
                    drSoln.dTakeUpAllowance = 0.015 * drSoln.dBeltLength;
                    // With no belt table row, the install allowance is not written here and keeps
                    // whatever value the row already holds.
                    if(drSoln.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow != null)
                    {
                        // Belts with more than one strand use the separate PB install allowance
                        // table.
                        if(drSoln.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow.iNumberOfStrands > 1)
                            drSoln.dInstallAllowance = dfpl.BeltEngFile.EngData.Installation_TakeUp.Install_Allowance_PB[idummy-1];
                        else
                            drSoln.dInstallAllowance = dfpl.BeltEngFile.EngData.Installation_TakeUp.Install_Allowance[idummy-1];
                    }
                }
            }
            else
            {
                // Within the table, takeup comes from the breakpoint found; the PB install table
                // applies only to non-synchronous belts with more than one strand.
                drSoln.dTakeUpAllowance = dfpl.BeltEngFile.EngData.Installation_TakeUp.TakeUp_Allowance[idummy];
                if (drSoln.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow != null)
                {
                    if ((!dfpl.IsSynch()) && (drSoln.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow.iNumberOfStrands > 1))
                        drSoln.dInstallAllowance = dfpl.BeltEngFile.EngData.Installation_TakeUp.Install_Allowance_PB[idummy];
                    else
                        drSoln.dInstallAllowance = dfpl.BeltEngFile.EngData.Installation_TakeUp.Install_Allowance[idummy];
                }
            }

            // if the pulley is flanged, increase the Install distance
            // ++++ ASSUMPTION - any stock pulley with flanged is always flanged
            if (dfpl.IsSynch())
            {
                // default not flanged
                bool bDRFlanged = false;
                // A pulley counts as flanged if it is a stock pulley marked flanged, or otherwise
                // if its size is no larger than the largest flanged size of its pulley line.
                bool bDNFlanged = false;

                // if it is a stock pulley, then just check for flanged
                if (PulleyIsStock(drSoln.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.sProductNumber) && drSoln.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.bFlanged)
                {
                    bDRFlanged = true;
                }
                else if (drSoln.dDRsize <= dfpl.PulleyLines[myiDrCatNumber].LargestFlanged)
                {
                    bDRFlanged = true;
                }
                if (PulleyIsStock(drSoln.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.sProductNumber) && drSoln.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.bFlanged)
                {
                    bDNFlanged = true;
                }
                else if (drSoln.dDNsize <= dfpl.PulleyLines[myiDnCatNumber].LargestFlanged)
                {
                    bDNFlanged = true;
                }

                // The flange addition always comes from the drive pulley's engineering file:
                // P_Flin2 when both pulleys are flanged, P_Flin1 when only one is, and nothing
                // when neither is.
                if (bDRFlanged && bDNFlanged)
                {
                    drSoln.dInstallAllowance += dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_Flin2];
                }
                else if (bDRFlanged || bDNFlanged)
                {
                    drSoln.dInstallAllowance += dfpl.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_Flin1];
                }
            }

            // adjust first install center distance
            drSoln.dInstallCenterDistance = drSoln.dActualCenterDistance - drSoln.dInstallAllowance;
            // then takeup center distance
            drSoln.dTakeUpCenterDistance = drSoln.dActualCenterDistance + drSoln.dTakeUpAllowance;

            // The range check runs only when no belt length was given (below 0.01) or the drive is
            // roller chain. The install distance (actual minus install allowance) is tested
            // against the minimum, and the takeup distance (actual plus takeup allowance) against
            // the maximum.
            if ((drProblem.dKnownBeltLength < 0.01) || mybIsRollerChain)
            {
                if ((drSoln.dInstallCenterDistance < drProblem.dMinCenterDistance) && (drSoln.dTakeUpCenterDistance > drProblem.dMaxCenterDistance))
                {
                    // The case where both limits fail must be tested first, or the single-limit
                    // branches would catch it and return 2 or 3.
                    bWithin = 4;
                }
                else if (drSoln.dInstallCenterDistance < drProblem.dMinCenterDistance)
                {
                    bWithin = 2;
                }
                else if (drSoln.dTakeUpCenterDistance > drProblem.dMaxCenterDistance)
                {
                    bWithin = 3;
                }
            }

            return bWithin;
        }


        // **********************************************************************
        void CalcFactG(DFProductLine dfpl, DSProblemSolution.DriveSolutionsRow drSoln)
        {
            // Resets the shared fields, so synchronous belts end with mydfactg = 1.0 and no value
            // from an earlier solution carries over.
            mydwedgef = 0.0;
            mydtheta = 0.0;
            mydfactg = 1.0;

            // Now adjust weight of belt - PULLEYS!
            // first get the "wedge factor"
            double dth = Math.Abs(drSoln.dDRpdia - drSoln.dDNpdia) / (2.0 * drSoln.dActualCenterDistance);
            // dth is half the pitch-diameter difference over the center distance, and atan(x /
            // sqrt(1 - x²)) equals asin(x), so mydtheta = π - 2·asin(dth) in radians. Example:
            // pitch diameters 10 and 4 with center distance 20 give dth = 0.15 and mydtheta ≈
            // 3.1416 - 0.3012 = 2.840. A dth above 1 makes the square root NaN, and that carries
            // into every later value.
            mydtheta = 2.0 * ((Math.PI / 2) - (Math.Atan(dth / Math.Sqrt(1.0 - (Math.Pow(dth, 2))))));

            // The wedge factor is exp(ThetaMult × mydtheta). For non-synchronous belts mydfactg
            // then becomes FactGMult × (1 - 1/wedge factor); for example, a wedge factor of 4 with
            // FactGMult 1 gives 0.75. Synchronous belts keep 1.0.
            mydwedgef = Math.Exp(dfpl.BeltEngFile.EngData.Constants[HPConst.P_ThetaMult] * mydtheta);

            // finally, get the new mass of the belt, put into mydfactg!
            if (!dfpl.IsSynch())
            {
                // only if a vee, Poly V, or wegde (old style banded v-belts)
                mydfactg = (dfpl.BeltEngFile.EngData.Constants[HPConst.P_FactGMult] * (1.0 - (1.0 / mydwedgef)));
            }
        }

        // **********************************************************************
        bool CalculateShaftPull(DSProblemSolution.DriveProblemsRow drProblem, DFProductLine dfpl, DSProblemSolution.DriveSolutionsRow drSoln)
        {
            // db stays 0 for synchronous belts, so the second force term uses TSSConst2 alone;
            // otherwise it takes mydfactg as just refreshed by CalcFactG.
            double db = 0.0;

            // Must run first, because mydfactg and mydtheta below come from this call and would
            // otherwise hold values from an earlier solution.
            CalcFactG(dfpl, drSoln);
            if (!dfpl.IsSynch())
            {
                // only if a vee, Poly V, or wegde (old style banded v-belts)
                db = mydfactg;
            }

            // Horsepower is reduced by the gearbox efficiency only when the ratio exceeds 1; the
            // result is kept in the field mydHPtoUse.
            if (drProblem.dGearBoxRatio > 1.0)
            {
                mydHPtoUse = drProblem.dDRHP * drProblem.dGBEfficiency;
            }
            else
            {
                mydHPtoUse = drProblem.dDRHP;
            }

            double temp1, temp2;
            // Both force terms divide horsepower by mydfactg times belt speed, so a zero belt
            // speed or zero mydfactg makes them infinite.
            temp1 = (dfpl.BeltEngFile.EngData.Constants[TensConst.P_TTConst1] * mydHPtoUse) /
                    (mydfactg * drSoln.dBeltSpeed);

            temp2 = (dfpl.BeltEngFile.EngData.Constants[TensConst.P_TSSConst1]
                        * (dfpl.BeltEngFile.EngData.Constants[TensConst.P_TSSConst2] - db) * mydHPtoUse) /
                    (mydfactg * drSoln.dBeltSpeed);

            // The two terms are combined like the sides of a triangle, with BPConst1 weighting the
            // cross term by cos(π - mydtheta). Example: temp1 = 100, temp2 = 50, BPConst1 = 2 and
            // mydtheta = π/2 give a cosine of 0 and a pull of sqrt(12500) ≈ 111.8.
            drSoln.dBeltPull = Math.Sqrt(Math.Pow(temp1, 2.0) + Math.Pow(temp2, 2.0) +
                               dfpl.BeltEngFile.EngData.Constants[TensConst.P_BPConst1] * temp1 * temp2 * Math.Cos(Math.PI - mydtheta));

            // Always returns true; the result is carried only by the row's dBeltPull.
            return true;
        }

        // **********************************************************************
        bool CalculateTension(DSProblemSolution.DriveProblemsRow drProblem, DFProductLine dfpl, DSProblemSolution.DriveSolutionsRow drSoln)
        {
			// temp collects a readable trace of the equations used. It is shown only in the
			// diagnostics message box further down, so building it changes no result.
			String dummy ="Calculate Tension \n\n";

            String temp = dummy;
            dummy = "Equations: \n";
            temp += dummy;

            double dhp;

            // Same gearbox rule as in CalculateShaftPull, but the result is kept in the local dhp
            // rather than in a field.
            if (drProblem.dGearBoxRatio > 1.0)
            {
                dhp = drProblem.dDRHP * drProblem.dGBEfficiency;
                dummy = "  HP =  HP * GearBox Efficiency \n";
                temp += dummy;
            }
            else
            {
                dhp = drProblem.dDRHP;
            }

            // These shared fields are reset for each solution. mydfactd is set to 16 and not read
            // again in this method, and myddistdiv starts from the belt file's default deflection
            // divider.
            mydfactm = 0.0;
            mydfacty = 0.0;
            mydDBfacty = 0.0;
            mydfactd = 16.0;
            mydspanlength = 0.0;
            myddistdiv = dfpl.BeltEngFile.EngData.Constants[TensConst.P_DefDistDivider];
            mydstatten = 0.0;

            double eM;
            double factLB;
            double db;
            double def;
            double deff;

            if (dfpl.IsSynch())
            {
                // magic number for synch
                if (dfpl.BeltEngFile.EngData.Constants[StrConst.P_TensionEq] == "TE")
                {
                    // Static tension uses the pulley with fewer teeth. When the drive pulley is
                    // the smaller or equal one, its RPM and pitch diameter are used directly;
                    // otherwise the drive RPM is scaled by DR teeth / DN teeth and paired with the
                    // driven pitch diameter. Example: 40 drive and 20 driven teeth use drive RPM ×
                    // 2 with the driven diameter.
                    if (drSoln.dDRsize <= drSoln.dDNsize)
                    {
                        mydstatten = (dhp * 82000.0) / (drProblem.dDRRPM * drSoln.dDRpdia);
                        dummy = "  Static Tension (Synch TE) =  (HP * 82000) / (DR-RPM * DRpdia)\n";
                        temp += dummy;
                    }
                    else
                    {
                        mydstatten = (dhp * 82000.0) / (drProblem.dDRRPM * (drSoln.dDRsize / (double)drSoln.dDNsize) * drSoln.dDNpdia);
                        dummy = "  Static Tension (Synch) =  (HP * 82000) / (DR-RPM * (DR Teeth / DN Teeth) * DNpdia)\n";
                        temp += dummy;
                    }

                    // The result is raised to the belt file's MinTen when it falls below it.
                    if (mydstatten < dfpl.BeltEngFile.EngData.Constants[TensConst.P_MinTen])
                    {
                        mydstatten = dfpl.BeltEngFile.EngData.Constants[TensConst.P_MinTen];
                        dummy = String.Format("  Static Tension set to min tension : {0} \n", dfpl.BeltEngFile.EngData.Constants[TensConst.P_MinTen]);
                        temp += dummy;
                    }
                }
                else
                {
                    // This branch writes 20.02 into the engineering file's TISCSet constant before
                    // using it. The value read on the next lines, and by the diagnostics listing
                    // later, is therefore 20.02 whatever the file held.
                    dfpl.BeltEngFile.EngData.Constants[TensConst.P_TISCSet] = 20.02;
                    // FactM comes from belt width and the file's belt mass through the unit
                    // factors spelled out in the trace string below.
                    mydfactm = (((((drSoln.dBeltWidth * 25.4) * dfpl.BeltEngFile.EngData.Constants[GenConst.P_BeltMass]) / (1000.0)) * 25.4) / (453.59)) * 83.0;
                    // Static tension is a power term, HP × TISCSet over belt speed in thousands,
                    // plus a speed term, FactM × (speed/1000)². Example: 10 HP at speed 2000 with
                    // FactM 0.5 gives 10 × 20.02 / 2 + 0.5 × 4 = 102.1.
                    mydstatten = ((dhp * dfpl.BeltEngFile.EngData.Constants[TensConst.P_TISCSet]) / (drSoln.dBeltSpeed / 1000.0)) + (mydfactm * (Math.Pow((drSoln.dBeltSpeed / 1000.0), 2.0)));
                    dummy = "  SB Ten FactM =  ((BeltWidth * 25.4) * BeltMass] / 1000 * 25.4) / 453.59 * 83; //NOTE: 83 is constant M/(lb/in) \n";
                    temp += dummy;
                    dummy = "  SB Stat Ten =  (HP * TISCSet) / (BeltSpeed / 1000.0) + (FactM * Pow((BeltSpeed / 1000.0), 2.0)) \n";
                    temp += dummy;

                    // min tension
                    factLB = dfpl.BeltEngFile.EngData.Constants[TensConst.P_MinTen] * drSoln.dBeltWidth;
                    // Here the minimum tension is scaled by belt width; a product of zero or less
                    // means no minimum is applied.
                    if (factLB > 0.0)
                    {
                        if (mydstatten < factLB)
                        {
                            mydstatten = factLB;
                            dummy = String.Format("  Static Tension set to min tension : {0} \n", (dfpl.BeltEngFile.EngData.Constants[TensConst.P_MinTen] * drSoln.dBeltWidth));
                            temp += dummy;
                        }
                    }

                    // new factor y equation
                    if (dfpl.BeltEngFile.EngData.Constants[TensConst.P_DF] > 0.0)
                    {
                        // FactY is computed only when the DF constant is positive: span length
                        // (the same formula as mydspanlength further down) times DF × width,
                        // divided by belt length. Otherwise mydfacty stays 0.
                        mydDBfacty = dfpl.BeltEngFile.EngData.Constants[TensConst.P_DF] * drSoln.dBeltWidth;
                        mydfacty = Math.Sqrt(Math.Pow(drSoln.dActualCenterDistance, 2.0) - Math.Pow(drSoln.dDminusd / 2.0, 2.0)) * mydDBfacty / drSoln.dBeltLength;
                        dummy = "  SB FactY =  (Sqrt(Pow(CD, 2.0) - Pow((DminusD / 2.0), 2.0)) * (DFConst * BeltWidth) / BeltLength) \n";
                        temp += dummy;
                    }
                    else
                    {
                        dummy = "  SB FactY = 0.0 \n";
                    }
                    temp += dummy;
                }
            }
            else
            {
                // belt factm
                if ((dfpl.BeltEngFile.EngData.Constants[StrConst.P_TensionEq] == "TB") ||
                    (dfpl.BeltEngFile.EngData.Constants[StrConst.P_TensionEq] == "TD"))
                {
                    // The TB and TD equations take belt mass and DF straight from the file, with
                    // no PB variants.
                    mydfactm = dfpl.BeltEngFile.EngData.Constants[GenConst.P_BeltMass];
                    mydfacty = dfpl.BeltEngFile.EngData.Constants[TensConst.P_DF];
                }
                else
                {
                    // if they have a PB belt ... check for PB FactM
                    if ((drSoln.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow != null) &&
                        (drSoln.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow.iNumberOfStrands > 1))
                    {
                        // Belts with more than one strand prefer the PB belt mass when it is
                        // positive and the PB DF when it is nonzero, falling back to the ordinary
                        // constants otherwise.
                        if (dfpl.BeltEngFile.EngData.Constants[GenConst.P_PB_BeltMass] > 0.0)
                        {
                            mydfactm = dfpl.BeltEngFile.EngData.Constants[GenConst.P_PB_BeltMass];
                        }
                        else
                        {
                            mydfactm = dfpl.BeltEngFile.EngData.Constants[GenConst.P_BeltMass];
                        }

                        if (dfpl.BeltEngFile.EngData.Constants[TensConst.P_DF_PB] != 0)
                        {
                            mydfacty = dfpl.BeltEngFile.EngData.Constants[TensConst.P_DF_PB];
                        }
                        else
                        {
                            mydfacty = dfpl.BeltEngFile.EngData.Constants[TensConst.P_DF];
                        }

                    }
                    else
                    {
                        mydfactm = dfpl.BeltEngFile.EngData.Constants[GenConst.P_BeltMass];
                        mydfacty = dfpl.BeltEngFile.EngData.Constants[TensConst.P_DF];
                    }
                }

                // Called before the static tension because the formula below divides by mydfactg.
                CalcFactG(dfpl, drSoln);

                dummy = "  FactM Conversion from g/m to lbs =  (FactM * .3048 / (1000.0 * .45359)) * 8.6336 * 0.80 * 0.90 \n";
                temp += dummy;
                dummy = "  VB Stat Ten =  Ten1Constant * ((Ten2Constant - FactG) / FactG) * (HP * 1000.0 / (NumberOfStrands * BeltSpeed)) + (FactM * Pow((BeltSpeed / 1000.0), 2.0)) \n";
                temp += dummy;

                // Converts the file's belt mass using the factors listed in the trace string
                // above; the result replaces mydfactm, so the raw value is not kept.
                mydfactm = (mydfactm * .3048 / 453.59) * 8.6336 * 0.8 * 0.9;               // converted to lb/m
                // Static tension is Ten1 × (Ten2 - FactG) / FactG × horsepower per strand over
                // belt speed, plus FactM × (speed/1000)². Example: Ten1 1, Ten2 2, FactG 0.8, 10
                // HP, 2 strands, speed 2000 and FactM 0.1 give 1.5 × 2.5 + 0.4 = 4.15.
                mydstatten = dfpl.BeltEngFile.EngData.Constants[TensConst.P_Ten1]
                            * ((dfpl.BeltEngFile.EngData.Constants[TensConst.P_Ten2] - mydfactg) / (mydfactg))
                            * (dhp * 1000.0 / (drSoln.iNumberOfStrands * drSoln.dBeltSpeed)) +
                                mydfactm * Math.Pow((drSoln.dBeltSpeed / 1000.0), 2.0);

                // New as of 7/12/2010 ... Optional static tension multiplier
                if (dfpl.BeltEngFile.EngData.Constants[TensConst.P_StatTenMult] != 0.0)
                {
                        // A zero multiplier means none is set, so the tension is left as computed.
                        mydstatten *= dfpl.BeltEngFile.EngData.Constants[TensConst.P_StatTenMult];
                        dummy = String.Format("  VB Stat Ten Multiplier in Use =  VB Stat Ten * TenMult :: {0} \n", 
                                dfpl.BeltEngFile.EngData.Constants[TensConst.P_StatTenMult]);
                        temp += dummy;
                }

                // min tension for tenfinder old style V
                if ((dfpl.BeltEngFile.EngData.Constants[StrConst.P_TensionEq] == "TB") || (dfpl.BeltEngFile.EngData.Constants[StrConst.P_TensionEq] == "TD"))
                {
                    // Only the TB and TD equations apply a minimum here, and it is a flat value,
                    // not scaled by width.
                    if (mydstatten < dfpl.BeltEngFile.EngData.Constants[TensConst.P_MinTen])
                    {
                        mydstatten = dfpl.BeltEngFile.EngData.Constants[TensConst.P_MinTen];
                        dummy = String.Format("  Static Tension set to min tension (TB and TD) : {0} \n", dfpl.BeltEngFile.EngData.Constants[TensConst.P_MinTen]);
                        temp += dummy;
                    }
                }

            }

            eM = dfpl.BeltEngFile.EngData.Constants[GenConst.P_BeltModulus];
            dummy = "  BeltModulus =  ThetaMult * Theta) \n";
            temp += dummy;

            // Synchronous belts scale the file's modulus by belt width × 25.4; other belts use it
            // as read.
            if (dfpl.IsSynch())
            {
                eM = eM * drSoln.dBeltWidth * 25.4;
                dummy = "  SB BeltModulus =  BeltModulus * BeltWidth * 25.4 \n";
                temp += dummy;
            }

            // Example: CD 20 and DminusD 6 give sqrt(400 - 9) ≈ 19.77. A DminusD larger than twice
            // CD gives NaN.
            mydspanlength = Math.Sqrt(Math.Pow(drSoln.dActualCenterDistance, 2.0) - Math.Pow((drSoln.dDminusd / 2.0), 2.0));
            dummy = "  SpanLength =  Sqrt(Pow(CD,2.0) - Pow((DminusD/2.0),2.0)) \n";
            temp += dummy;
            // db is reused here as the span-to-length ratio that scales the deflection force
            // addon.
            db = mydspanlength / drSoln.dBeltLength;

            if (!dfpl.IsSynch())
            {
                // Non-synchronous drives with more than one belt in total use a ratio of 1
                // instead.
                if (drSoln.iNumberofBeltsOne + drSoln.iNumberOfBeltsTwo > 1)
                    db = 1.0;
            }

            if (dfpl.IsEuropean())
            {
                // European lines change a divider of exactly 100 to 50 when the span is under
                // 19.685, so short spans get a larger deflection distance.
                if( (mydspanlength < 19.685) && (myddistdiv == 100.0) )
                    myddistdiv = 50.0;
            }

            // Example: a span of 30 with divider 64 gives a deflection distance of about 0.469.
            drSoln.dDeflectionDistance = mydspanlength / myddistdiv;
            
            // The addon grows with the modulus and the span ratio, and shrinks with the cube of
            // the divider; for divider 64 that cube is 262144.
            def = db * 8.0 * eM / Math.Pow(myddistdiv, 3.0);

            dummy = "  SLoverBL =  SpanLength / BeltLength  --  OR  --  is 1 if not Synch and Number of strands > 1 \n";
            temp += dummy;
            dummy = "  DefForceAddon =  (SLoverBL * 8 * BeltModulus) / Pow(DistDiv,3) \n";
            temp += dummy;
            dummy = "  BaseTension =  (4.0 * StatTen) / DistDiv \n";
            temp += dummy;

            // Base deflection force is four times the static tension over the divider; for
            // example, 100 at divider 64 gives 6.25.
            deff = (4.0 * mydstatten / myddistdiv);

            dummy = "  DeflectionForce  =  BaseTension * UsedNewMult + addon \n";
            temp += dummy;
            dummy = "  InstallTension  =   StaticTen * UsedNewMult \n";
            temp += dummy;
            dummy = "  DeflectionDist  =  Sqrt(Pow(CD,2.0) - Pow((DminusD/2.0),2.0)) / DistDiv \n";
            temp += dummy;


            // Each of the four multipliers (new or used, low or high) scales the base force, and
            // the same addon is then added; with a multiplier of 1.5 the example above gives 9.375
            // + def.
            drSoln.dNewMinInstDeflForce = deff * dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXNewLo] + def;
            drSoln.dNewMaxInstDeflForce = deff * dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXNewHi] + def;
            drSoln.dUsedMinInstDeflForce = deff * dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXUseLo] + def;
            drSoln.dUsedMaxInstDeflForce = deff * dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXUseHi] + def;

            drSoln.dStaticTension = mydstatten;
            // Install tensions are the static tension times the same four multipliers, with no
            // addon.
            drSoln.dNewMinInstallTension = mydstatten * dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXNewLo];
            drSoln.dNewMaxInstallTension = mydstatten * dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXNewHi];
            drSoln.dUsedMinInstallTension = mydstatten * dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXUseLo];
            drSoln.dUsedMaxInstallTension = mydstatten * dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXUseHi];

            dummy = "  Abs(DRpdia - DNpdia) / (2.0 * CD) \n";
            temp += dummy;
            dummy = "  Theta =  2.0 * (PI/2 - Atan(ad / Sqrt(1 - (Math.Pow(ad,2))))) \n";
            temp += dummy;
            dummy = "  WedgeFactor =  ThetaMult * Theta) \n";
            temp += dummy;
            dummy = "  FactG (SB) =  FactGMult * (1.0 - (1.0/WedgeFactor)) \n";
            temp += dummy;
            dummy = "  StatBeltPull =  Sqrt(2.0 * Pow(InstallTension,2.0) + (BPConst1 * Pow(InstallTension, 2.0) * Cos(PI - Theta))) \n";
            temp += dummy;

            // Called again so mydtheta is current for the belt pulls, since the synchronous branch
            // above never calls it.
            CalcFactG(dfpl, drSoln);
            
            // Each static belt pull is sqrt(2T² + BPConst1 · T² · cos(π - θ)) for its install
            // tension T; with θ = π/2 the cosine term vanishes and the pull is T·sqrt(2).
            drSoln.dNewMinStaticBeltPull = Math.Sqrt(2.0 * Math.Pow(drSoln.dNewMinInstallTension, 2.0)
                                             + dfpl.BeltEngFile.EngData.Constants[TensConst.P_BPConst1]
                                             * Math.Pow(drSoln.dNewMinInstallTension, 2.0)
                                              * Math.Cos(Math.PI - mydtheta));
            drSoln.dNewMaxStaticBeltPull = Math.Sqrt(2.0 * Math.Pow(drSoln.dNewMaxInstallTension, 2.0)
                                             + dfpl.BeltEngFile.EngData.Constants[TensConst.P_BPConst1]
                                             * Math.Pow(drSoln.dNewMaxInstallTension, 2.0)
                                              * Math.Cos(Math.PI - mydtheta));
            drSoln.dUsedMinStaticBeltPull = Math.Sqrt(2.0 * Math.Pow(drSoln.dUsedMinInstallTension, 2.0)
                                             + dfpl.BeltEngFile.EngData.Constants[TensConst.P_BPConst1]
                                             * Math.Pow(drSoln.dUsedMinInstallTension, 2.0)
                                              * Math.Cos(Math.PI - mydtheta));
            drSoln.dUsedMaxStaticBeltPull = Math.Sqrt(2.0 * Math.Pow(drSoln.dUsedMaxInstallTension, 2.0)
                                             + dfpl.BeltEngFile.EngData.Constants[TensConst.P_BPConst1]
                                             * Math.Pow(drSoln.dUsedMaxInstallTension, 2.0)
                                              * Math.Cos(Math.PI - mydtheta));

            // Diagnostics
			if( Util.TestFlag( drProblem.uiProblemFlags, 54 ) && mybDoDiag)
			{
				// The listing is built only when flag 54 of the problem flags is set and mybDoDiag
				// is still true.
				dummy = String.Format("\nEngFileName              = {0}     HP EQ Name           = {1}\n",
											myEngfile, myHPEqu );
				temp += dummy;
				dummy = String.Format("\nHP              = {0}     GB HP           = {1}    DR-RPM          = {2}\n",
                    drProblem.dDRHP, dhp, drProblem.dDRRPM);
				temp += dummy;
				dummy = String.Format("Min Tension     = {0}     CD              = {1}    DminusD         = {2} \n",
                    dfpl.BeltEngFile.EngData.Constants[TensConst.P_MinTen], drSoln.dActualCenterDistance, drSoln.dDminusd);
				temp += dummy;
				// Gearbox lines are listed whenever the ratio differs from 1, although the
				// efficiency was applied to dhp only when the ratio is above 1.
				if (drProblem.dGearBoxRatio != 1.0)
				{
					dummy = String.Format("Gear Box Ratio  = {0}     Gear Box Eff.   = {1}\n",
						drProblem.dGearBoxRatio, drProblem.dGBEfficiency);
					temp += dummy;
				}
				dummy = String.Format("DRpdia          = {0}     Dnpdia          = {1}\n",
                    drSoln.dDRpdia, drSoln.dDNpdia);
				temp += dummy;
				
				if( dfpl.IsSynch() )
				{
					dummy = String.Format("DR Teeth        = {0}     DN Teeth        = {1}\n",
                        drSoln.dDRsize, drSoln.dDNsize);
					temp += dummy;
					dummy = String.Format("FactM           = {0}     FactY           = {1} \n",
                        mydfactm, mydfacty);
					temp += dummy;
				}
				else
				{
					dummy = String.Format("PB BeltMass     = {0}     FactM           = {1}    FactY           = {2}\n",
                        dfpl.BeltEngFile.EngData.Constants[GenConst.P_PB_BeltMass], mydfactm, mydfacty);
					temp += dummy;
					dummy = String.Format("Ten1Constant    = {0}     Ten2Constant    = {1}    NumberOfStrands = {2}\n",
                        dfpl.BeltEngFile.EngData.Constants[TensConst.P_Ten1], dfpl.BeltEngFile.EngData.Constants[TensConst.P_Ten2], drSoln.iNumberOfStrands);
					temp += dummy;
				}

				dummy = String.Format("BeltWidth       = {0}     BeltLength      = {1}     BeltMass        = {2}\n",
                        drSoln.dBeltWidth, drSoln.dBeltLength, dfpl.BeltEngFile.EngData.Constants[GenConst.P_BeltMass]);
				temp += dummy;
				dummy = String.Format("TISCSet         = {0}     DFConst         = {1}     BeltSpeed       = {2}\n",
                        dfpl.BeltEngFile.EngData.Constants[TensConst.P_TISCSet], dfpl.BeltEngFile.EngData.Constants[TensConst.P_DF], drSoln.dBeltSpeed);
				temp += dummy;
				dummy = String.Format("ThetaMult       = {0}    FactGMult       = {1}    Theta           = {2}\n",
                        dfpl.BeltEngFile.EngData.Constants[HPConst.P_ThetaMult], dfpl.BeltEngFile.EngData.Constants[HPConst.P_FactGMult], mydtheta);
				temp += dummy;
				dummy = String.Format("WedgeFactor     = {0}    FactG (SB)      = {1}    BeltModulus     = {2}\n",
                        mydwedgef, mydfactg, eM);
				temp += dummy;
				dummy = String.Format("SpanLength      = {0}    SLoverBL        = {1}    DistDiv         = {2} \n",
                        mydspanlength, db, myddistdiv);
				temp += dummy;
                
                dummy = String.Format("DefForceAddon   = {0}    BPConst1        = {1}\n", def, 
                        dfpl.BeltEngFile.EngData.Constants[TensConst.P_BPConst1]);
				temp += dummy;
				dummy = String.Format("BaseTension     = {0}    Static Tension  = {1}    DeflectionDist  = {2}\n", 
                        deff, mydstatten, drSoln.dDeflectionDistance);
				temp += dummy;
                dummy = String.Format("NewLow  Mult = {0}   DefForce = {1}   InstTen = {2}   StatBeltPull = {3}\n",
                        dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXNewLo], drSoln.dNewMinInstDeflForce,
                        drSoln.dNewMinInstallTension, drSoln.dNewMinStaticBeltPull);
                temp += dummy;
                dummy = String.Format("NewHi   Mult = {0}   DefForce = {1}   InstTen = {2}   StatBeltPull = {3}\n",
                        dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXNewHi], drSoln.dNewMaxInstDeflForce,
                        drSoln.dNewMaxInstallTension, drSoln.dNewMaxStaticBeltPull);
                temp += dummy;
                dummy = String.Format("UsedLow Mult = {0}   DefForce = {1}   InstTen = {2}   StatBeltPull = {3}\n",
                        dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXUseLo], drSoln.dUsedMinInstDeflForce,
                        drSoln.dUsedMinInstallTension, drSoln.dUsedMinStaticBeltPull);
                temp += dummy;
                dummy = String.Format("UsedHi  Mult = {0}   DefForce = {1}   InstTen = {2}   StatBeltPull = {3}\n",
                        dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXUseHi], drSoln.dUsedMaxInstDeflForce,
                        drSoln.dUsedMaxInstallTension, drSoln.dUsedMaxStaticBeltPull);
                temp += dummy;
                dummy = "\nClick OK to Continue with Diagnostics, Cancel to quit using Diagnostics \n";
				temp += dummy;
				// Cancel turns diagnostics off for later calls through mybDoDiag and clears flag 8
				// in the problem flags. The flags are copied to a local, changed through ref and
				// then written back to the row.
				if( MessageBox.Show( temp, "", MessageBoxButtons.OKCancel ) == DialogResult.Cancel )
				{
					mybDoDiag = false;
					ulong uiflags = drProblem.uiProblemFlags;
					Util.ClearFlag( ref uiflags, 8 );
					drProblem.uiProblemFlags = uiflags;
				}

			}// end if diagnostics

            // check max tensile card
            if (dfpl.BeltEngFile.EngData.Constants[TensConst.P_MaxTensile] > 0.0)
            {
                // we use the HP with 20% SF to compare against Max Tensile ...
                if ((dhp * 1.2 * 63025.0 / drProblem.dDRRPM / drSoln.dDRpdia) > dfpl.BeltEngFile.EngData.Constants[TensConst.P_MaxTensile])
                    return false;
            }

            // False is returned above only when MaxTensile is positive and dhp × 1.2 × 63025 /
            // DR-RPM / DRpdia exceeds it. Either way, every solution field has already been
            // written.
            return true;
        }

    }; // end of class
}
