/*
 * Solves each active drive problem by enumerating driver (DR) and driven (DN) pulley size pairs
 * for every product line tied to the problem, designing each pair and appending the accepted ones
 * to ps.DriveSolutions. ProcessProblemSet resets the solution tables and adds a catalog header row
 * and a pulley row whose part or product number is "None". It then calls ProcessProblemSetA once
 * or several times per problem, rewriting bits 0 and 4 of uiProblemFlags between passes.
 * ProcessProblemSetA runs DoDriveDesign on each candidate, uses TestForContinue to detect
 * rejections, removes duplicates, numbers the solutions and may call DiagDump. Results, retcodes,
 * counters and diagnostic values are carried in instance fields (my*) that persist across these
 * calls, so each call depends on the ones before it.
 */
using System;
using Midelor.DataMgmt;
using Midelor.DataMgmt.Catalog;


namespace Midelor.WWDFService
{
    partial class Equations
    {
        /// <summary>
        /// Returns the string from the last ProcessProblemSetA call. It stays empty when there are
        /// no problems or every problem has flag 6 set.
        /// </summary>
        public string ProcessProblemSet(DSProblemSolution ps, DFMainDB dfdb)
        {
            string res = "";
            // Every run starts with empty solution, belt, pulley, bushing and header tables, so
            // solutions from an earlier call on the same dataset are discarded.
            ps.DriveSolutions.Clear();
            ps.BeltsTable.Clear();
            ps.PulleysTable.Clear();
            ps.BushingsTable.Clear();

            ps.CatalogHeader.Clear();

            // The header row uses "None" for its product and part numbers and zero weight and
            // price. "None" is the part number that the web-service filter and DiagDump test for.
            DSProblemSolution.CatalogHeaderRow cah = ps.CatalogHeader.NewCatalogHeaderRow();
            cah.sProductNumber = "None";
            cah.sPartNumber = "None";
            cah.dTotalWeight = 0;
            cah.dListPrice = 0d;
            ps.CatalogHeader.AddCatalogHeaderRow(cah);

            // The pulley row has every dimension set to zero and the bushing fields set to
            // "NOBUSH"/"NONE". A zero dPitchDiameter is the case that the variable-pitch passes
            // below replace with the computed diameter.
            DSProblemSolution.PulleysTableRow tr = ps.PulleysTable.NewPulleysTableRow();
            tr.sProductNumber = "None";
            tr.dDatumDiameter = 0d;
            tr.dPitchDiameter = 0;
            tr.dOutsideDiameter = 0;
            tr.dGreyRPM = 0;
            tr.dFlangeDiameter = 0;
            tr.dMinBore = 0;
            tr.dMaxBore = 0;
            tr.dFDimension = 0;
            tr.dLDimension = 0;
            tr.dMaxTopWidth = 0;
            tr.dWidth = 0;
            tr.dCenterOfLoad = 0;
            tr.dDepth = 0;
            tr.iNumberofTeeth = 0;
            tr.iNumberOfGrooves = 0;
            tr.bFlanged = false;
            tr.sBushingProductLine = "NOBUSH";
            tr.sBushingCrossSection = "NONE"; 
            ps.PulleysTable.AddPulleysTableRow(tr);

            foreach (DSProblemSolution.DriveProblemsRow drProblem in ps.DriveProblems)
            {
                // A problem with flag 6 set is skipped entirely: it adds no solutions and leaves
                // res unchanged.
                if (!Util.TestFlag(drProblem.uiProblemFlags, 6))
                {
                    // Solution numbering restarts at 0 for each problem. Every pass for one
                    // problem, including the re-solves on copied rows, shares this one sequence.
                    myiSolCnt = 0;
                    if (Util.TestFlag(drProblem.uiProblemFlags, 0))
                    {
                        ulong uitmp = drProblem.uiProblemFlags;
                        ulong uitmpsave = drProblem.uiProblemFlags;
                        Util.ClearFlag(ref uitmp, 4);   // Clear optimize by size flag
                        drProblem.uiProblemFlags = uitmp;
                        // Bits 49/50 are what ProcessProblemSetA sets when the DR or DN catalog
                        // pulley is variable pitch. Here they must already be in the row's flags
                        // when the problem is reached.
                        if (Util.TestFlag(drProblem.uiProblemFlags, 49) || Util.TestFlag(drProblem.uiProblemFlags, 50))
                        {
                            Util.ClearFlag(ref uitmp, 0);   // Clear using preferred flag
                            Util.SetFlag(ref uitmp, 4);   // Set optimize by size flag
                            drProblem.uiProblemFlags = uitmp;
                            int iFirstSoln = ps.DriveSolutions.Count;
                            // The first pass lifts the preferred restriction, optimizes by size
                            // and passes bIsEntered = true, so any solution it adds gets flag 62.
                            res = ProcessProblemSetA(ps, drProblem, dfdb, true);
                            // The re-solves take this problem's first solution as their base. Rows
                            // are only appended, so it stays at index iFirstSoln.
                            if (ps.DriveSolutions.Count > iFirstSoln && Util.TestFlag(drProblem.uiProblemFlags, 49))
                            {
                                // dp is a detached copy that is never added to DriveProblems.
                                // Editing it leaves the original row untouched, and its copied
                                // problem number files the new solutions under the same problem.
                                DSProblemSolution.DriveProblemsRow dp = ps.DriveProblems.NewDriveProblemsRow();
                                dp.ItemArray = drProblem.ItemArray;
                                // A selected DR pulley row with pitch diameter 0 falls back to the
                                // solution's own computed DR pitch diameter (dDRpdia).
                                if (ps.DriveSolutions[iFirstSoln].CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dPitchDiameter == 0)
                                {
                                    dp.dKnownDRDiaOrTeeth = ps.DriveSolutions[iFirstSoln].dDRpdia;
                                }
                                else
                                {
                                    dp.dKnownDRDiaOrTeeth = ps.DriveSolutions[iFirstSoln].CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dPitchDiameter;
                                }
                                // Example: DN 10 and DR 4 give a ratio of 2.5, bounded by 2.375
                                // and 2.625 (±5%). With dDRRPM 1750 this gives a center RPM of
                                // 700, a max of 1750/2.375 ≈ 736.8 and a min of 1750/2.625 ≈
                                // 666.7.
                                dp.dSpeedRatio = dp.dKnownDNDiaOrTeeth / dp.dKnownDRDiaOrTeeth;
                                if (dp.dSpeedRatio > 1.0)
                                {
                                    dp.dMinSpeedRatio = dp.dSpeedRatio * 0.95;
                                    dp.dMaxSpeedRatio = dp.dSpeedRatio * 1.05;
                                }
                                else
                                {
                                    dp.dMaxSpeedRatio = dp.dSpeedRatio * 0.95;
                                    dp.dMinSpeedRatio = dp.dSpeedRatio * 1.05;
                                }
                                dp.dDNCenterRPM = drProblem.dDRRPM / dp.dSpeedRatio;
                                dp.dDNMaxRPM = drProblem.dDRRPM / dp.dMinSpeedRatio;
                                dp.dDNMinRPM = drProblem.dDRRPM / dp.dMaxSpeedRatio;
                                // The second pass designs around the selected pulley's pitch
                                // diameter. The third pass redoes the bounds around its max pitch
                                // diameter, so the variable DR pulley is tried at both points.
                                res = ProcessProblemSetA(ps, dp, dfdb, false);
                                dp.dKnownDRDiaOrTeeth = ps.DriveSolutions[iFirstSoln].CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dMaxPitchDiameter;
                                dp.dSpeedRatio = dp.dKnownDNDiaOrTeeth / dp.dKnownDRDiaOrTeeth;
                                if (dp.dSpeedRatio > 1.0)
                                {
                                    dp.dMinSpeedRatio = dp.dSpeedRatio * 0.95;
                                    dp.dMaxSpeedRatio = dp.dSpeedRatio * 1.05;
                                }
                                else
                                {
                                    dp.dMaxSpeedRatio = dp.dSpeedRatio * 0.95;
                                    dp.dMinSpeedRatio = dp.dSpeedRatio * 1.05;
                                }
                                dp.dDNCenterRPM = drProblem.dDRRPM / dp.dSpeedRatio;
                                dp.dDNMaxRPM = drProblem.dDRRPM / dp.dMinSpeedRatio;
                                dp.dDNMinRPM = drProblem.dDRRPM / dp.dMaxSpeedRatio;
                                res = ProcessProblemSetA(ps, dp, dfdb, false);
                            }
                            else if (ps.DriveSolutions.Count > iFirstSoln && Util.TestFlag(drProblem.uiProblemFlags, 50))
                            {
                                // This branch mirrors the DR branch for a variable-pitch DN
                                // pulley. The known DR diameter stays as copied, and only the DN
                                // diameter comes from the first solution.
                                DSProblemSolution.DriveProblemsRow dp = ps.DriveProblems.NewDriveProblemsRow();
                                dp.ItemArray = drProblem.ItemArray;
                                if (ps.DriveSolutions[iFirstSoln].CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dPitchDiameter == 0)
                                {
                                    dp.dKnownDNDiaOrTeeth = ps.DriveSolutions[iFirstSoln].dDNpdia;
                                }
                                else
                                {
                                    dp.dKnownDNDiaOrTeeth = ps.DriveSolutions[iFirstSoln].CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dPitchDiameter;
                                }
                                dp.dSpeedRatio = dp.dKnownDNDiaOrTeeth / dp.dKnownDRDiaOrTeeth;
                                if (dp.dSpeedRatio > 1.0)
                                {
                                    dp.dMinSpeedRatio = dp.dSpeedRatio * 0.95;
                                    dp.dMaxSpeedRatio = dp.dSpeedRatio * 1.05;
                                }
                                else
                                {
                                    dp.dMaxSpeedRatio = dp.dSpeedRatio * 0.95;
                                    dp.dMinSpeedRatio = dp.dSpeedRatio * 1.05;
                                }
                                dp.dDNCenterRPM = drProblem.dDRRPM / dp.dSpeedRatio;
                                dp.dDNMaxRPM = drProblem.dDRRPM / dp.dMinSpeedRatio;
                                dp.dDNMinRPM = drProblem.dDRRPM / dp.dMaxSpeedRatio;
                                res = ProcessProblemSetA(ps, dp, dfdb, false);
                                // As on the DR side, the last pass uses the DN pulley's max pitch
                                // diameter without a zero check.
                                dp.dKnownDNDiaOrTeeth = ps.DriveSolutions[iFirstSoln].CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dMaxPitchDiameter;
                                dp.dSpeedRatio = dp.dKnownDNDiaOrTeeth / dp.dKnownDRDiaOrTeeth;
                                if (dp.dSpeedRatio > 1.0)
                                {
                                    dp.dMinSpeedRatio = dp.dSpeedRatio * 0.95;
                                    dp.dMaxSpeedRatio = dp.dSpeedRatio * 1.05;
                                }
                                else
                                {
                                    dp.dMaxSpeedRatio = dp.dSpeedRatio * 0.95;
                                    dp.dMinSpeedRatio = dp.dSpeedRatio * 1.05;
                                }
                                dp.dDNCenterRPM = drProblem.dDRRPM / dp.dSpeedRatio;
                                dp.dDNMaxRPM = drProblem.dDRRPM / dp.dMinSpeedRatio;
                                dp.dDNMinRPM = drProblem.dDRRPM / dp.dMaxSpeedRatio;
                                res = ProcessProblemSetA(ps, dp, dfdb, false);
                            }
                        }
                        else
                        {
                            // Without bits 49/50, the preferred-size pass runs first, and its
                            // solutions are not marked as entered.
                            res = ProcessProblemSetA(ps, drProblem, dfdb, false);
                            // When a belt length is known, a second pass drops the preferred
                            // restriction and optimizes by size. Its solutions are appended after
                            // the preferred ones and carry flag 62.
                            if (drProblem.dKnownBeltLength > 0)
                            {
                                Util.ClearFlag(ref uitmp, 0);   // Clear using preferred flag
                                Util.SetFlag(ref uitmp, 4);   // Set optimize by size flag
                                drProblem.uiProblemFlags = uitmp;
                                res = ProcessProblemSetA(ps, drProblem, dfdb, true);
                            }
                        }
                        // The flags are restored only on this flag-0 path. On the two branches
                        // below, bits 49/50 set inside ProcessProblemSetA stay on the row.
                        drProblem.uiProblemFlags = uitmpsave;
                    }
                    else if (Util.TestFlag(drProblem.uiProblemFlags, 4))
                    {
                        // When optimize-by-size is requested without preferred, a single pass runs
                        // with its solutions marked as entered.
                        res = ProcessProblemSetA(ps, drProblem, dfdb, true);
                    }
                    else
                    {
                        res = ProcessProblemSetA(ps, drProblem, dfdb, false);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Returns "RC" or "RCHP" early for roller-chain cases. Otherwise it returns "OK with
        /// Solutions", "OK with no solutions", or the latched rejection text ("Belt Length" if no
        /// candidate was ever designed). bIsEntered only controls flag 62 on the solutions this
        /// call adds.
        /// </summary>
        string ProcessProblemSetA(DSProblemSolution ps, DSProblemSolution.DriveProblemsRow drProblem, DFMainDB dfdb, bool bIsEntered)
        {
            // This will process a near set problem.   It will return a list of solutions based on the 
            // input.
            // The Diameter optimization is specified in Drive Problem
            // The use of preferred is specified in Drive Problem
            // Design life and use of preferred can be set with the selection of flags in the problem.

            DFProductLine pcdfp = null;
            // drSoln is declared outside the loops so the final diagnostic dump can show the last
            // candidate tried.
            DSProblemSolution.DriveSolutionsRow drSoln = null;
            bool bContinue = true, bContinue1 = true, bAdd;
            double maxdia, mindia, teststart = 0;

            // These are instance fields, so they are reset on every call to keep state from the
            // previous problem out of this one.
            mybIsRollerChain = false;
            mybPeakValuesUsed = false;
            if (Util.TestFlag(drProblem.uiProblemFlags, 9))  // RollerChain problem
            {
                mybIsRollerChain = true;
                // When the chain setup fails, the call ends before any product line is searched. A
                // chain power problem also returns here, after a successful setup.
                if (!SetRollerChainProblem(drProblem))
                {
                    return "RC";

                }

                if (Util.TestFlag(drProblem.uiProblemFlags, 18))  // Chain Power problem
                {
                    return "RCHP";
                }
            }

            // Both retcodes start as "Belt Length". That text is returned unchanged when no
            // product line matches or no pair falls inside a size window.
            myretcode = "Belt Length";
            myretcodea = "Belt Length";
            foreach (DSProblemSolution.ProblemProductLinesRow pl in ps.ProblemProductLines)
            {
                // Diagnostics are re-enabled from flag 8 on every product-line row, so a Cancel in
                // DiagDump lasts only until the next row.
                mybDoDiag = Util.TestFlag(drProblem.uiProblemFlags, 8);  // Set Diagnostics on.
                // Only product lines attached to this problem number that the database accepts are
                // searched. Each accepted line gets a fresh bContinue.
                if (pl.iProblemNumber == drProblem.iProblemNumber && dfdb.TestProductLine(pl.sProductLine, pl.sCrossSection, pl.sProductMarket))
                {
                    // Test all combinations of pulleys
                    bContinue = true;
                    pcdfp = dfdb.GetProductLine(pl.sProductLine, pl.sCrossSection, pl.sProductMarket);
                    // A catalog number of -1 selects catalog index 0.
                    if (drProblem.iDrPulleyCatNumber == -1)
                        myiDrCatNumber = 0;
                    else
                        myiDrCatNumber = drProblem.iDrPulleyCatNumber;
                    if (drProblem.iDnPulleyCatNumber == -1)
                        myiDnCatNumber = 0;
                    else
                        myiDnCatNumber = drProblem.iDnPulleyCatNumber;
                    ulong uitmp = drProblem.uiProblemFlags;
                    // Bits 49/50 are written onto the problem row itself, so they are visible to
                    // ProcessProblemSet and to the duplicate test below.
                    if (pcdfp.PulleyEngFiles[myiDrCatNumber].EngData[PulConst.P_VBIsVariablePitch] > 0)
                        Util.SetFlag(ref uitmp, 49);
                    if (pcdfp.PulleyEngFiles[myiDnCatNumber].EngData[PulConst.P_VBIsVariablePitch] > 0)
                        Util.SetFlag(ref uitmp, 50);
                    drProblem.uiProblemFlags = uitmp;
                    for (int i = 0; i < pcdfp.PulleyLines[myiDrCatNumber].NumDiameterTeeth; i++)
                    {
                        // With a known DR size (not chain), the window comes from that size
                        // instead of the catalog entry. Example: a datum of 4 with ratios 1.9 and
                        // 2.1 allows DN sizes from 4·1.9·0.9 = 6.84 to 4·2.1·1.1 = 9.24.
                        if (drProblem.dKnownDRDiaOrTeeth > 0 && !mybIsRollerChain)
                        {
                            teststart = GetDatumDia(pcdfp.PulleyEngFiles[myiDrCatNumber].EngData, drProblem.dKnownDRDiaOrTeeth, drProblem.sKnownDRType, Util.TestFlag(drProblem.uiProblemFlags, 4));
                            maxdia = teststart * Math.Max(drProblem.dMinSpeedRatio, drProblem.dMaxSpeedRatio) * 1.1;
                            mindia = teststart * Math.Min(drProblem.dMinSpeedRatio, drProblem.dMaxSpeedRatio) * 0.9;
                        }
                        else if (pcdfp.PulleyLines[myiDrCatNumber].Size_Diameter_Teeth[i] * drProblem.dMinSpeedRatio >
                            pcdfp.PulleyLines[myiDrCatNumber].Size_Diameter_Teeth[i] * drProblem.dMaxSpeedRatio)
                        {
                            // Whichever ratio gives the larger product sets the upper bound, so
                            // the min/max fields may hold their values in either order. Example:
                            // size 5 with ratios 2.1 and 1.9 gives a window of 8.55 to 11.55.
                            maxdia = pcdfp.PulleyLines[myiDrCatNumber].Size_Diameter_Teeth[i] * drProblem.dMinSpeedRatio * 1.1;
                            mindia = pcdfp.PulleyLines[myiDrCatNumber].Size_Diameter_Teeth[i] * drProblem.dMaxSpeedRatio * 0.9;
                        }
                        else
                        {
                            maxdia = pcdfp.PulleyLines[myiDrCatNumber].Size_Diameter_Teeth[i] * drProblem.dMaxSpeedRatio * 1.1;
                            mindia = pcdfp.PulleyLines[myiDrCatNumber].Size_Diameter_Teeth[i] * drProblem.dMinSpeedRatio * 0.9;
                        }
                        for (int k = 0; k < pcdfp.PulleyLines[myiDnCatNumber].NumDiameterTeeth; k++)
                        {
                            // A known DN size (not chain) admits every k. The DN size used is the
                            // known one, not the catalog entry.
                            if ((drProblem.dKnownDNDiaOrTeeth > 0 && !mybIsRollerChain) ||
                                (pcdfp.PulleyLines[myiDnCatNumber].Size_Diameter_Teeth[k] >= mindia &&
                                pcdfp.PulleyLines[myiDnCatNumber].Size_Diameter_Teeth[k] <= maxdia))
                            {
                                drSoln = ps.DriveSolutions.NewDriveSolutionsRow();
                                InitializeSolution(drProblem, pcdfp, drSoln);
                                if (drProblem.dKnownDRDiaOrTeeth > 0 && !mybIsRollerChain)
                                {
                                    drSoln.dDRsize = teststart;
                                }
                                else
                                {
                                    drSoln.dDRsize = pcdfp.PulleyLines[myiDrCatNumber].Size_Diameter_Teeth[i];
                                }
                                // These two tests keep myretcode at "OK" once any earlier
                                // candidate succeeded. Until then, myretcode copies the previous
                                // candidate's result, because myretcodea still holds the last
                                // DoDriveDesign outcome at this point.
                                if (myretcodea == "OK")
                                    myretcode = myretcodea;
                                if (myretcode != "OK")
                                    myretcode = myretcodea;
                                if (drProblem.dKnownDNDiaOrTeeth > 0 && !mybIsRollerChain)
                                {
                                    drSoln.dDNsize = GetDatumDia(pcdfp.PulleyEngFiles[myiDnCatNumber].EngData, drProblem.dKnownDNDiaOrTeeth, drProblem.sKnownDNType, Util.TestFlag(drProblem.uiProblemFlags, 4));
                                    // When both sizes are known, a k above 0 is reached only if
                                    // the earlier candidates were rejected by a continue. The
                                    // whole search then ends without designing this pair.
                                    if (k > 0 && drProblem.dKnownDRDiaOrTeeth > 0)
                                    {
                                        bContinue = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    drSoln.dDNsize = pcdfp.PulleyLines[myiDnCatNumber].Size_Diameter_Teeth[k];
                                }
                                if (Util.TestFlag(drProblem.uiProblemFlags, 19))
                                {
                                    // Both copies are taken before any design runs, so the peak
                                    // design starts from the same initialized solution and problem
                                    // values as the normal one.
                                    DSProblemSolution.DriveSolutionsRow tempsoln = ps.DriveSolutions.NewDriveSolutionsRow();
                                    tempsoln.ItemArray = drSoln.ItemArray;
                                    DSProblemSolution.DriveProblemsRow tempdrprblm = ps.DriveProblems.NewDriveProblemsRow();
                                    tempdrprblm.ItemArray = drProblem.ItemArray;
                                    tempdrprblm.dSBSF = drProblem.dLSSBSF;
                                    tempdrprblm.dDRHP = drProblem.dDRHPPeak;
                                    tempdrprblm.dMotorRPM = tempdrprblm.dMotorRPMPeak;
                                    tempdrprblm.dMotorEfficiency = 1;
                                    tempdrprblm.dGBEfficiency = 1;
                                    // Example: a peak motor RPM of 3500 with a gearbox ratio of 2
                                    // gives a DR RPM of 1750, and the DN RPM bounds then come from
                                    // the original problem's ratios.
                                    tempdrprblm.dDRRPM = tempdrprblm.dMotorRPM / drProblem.dGearBoxRatio;
                                    tempdrprblm.dDNCenterRPM = tempdrprblm.dDRRPM / drProblem.dSpeedRatio;
                                    tempdrprblm.dDNMaxRPM = tempdrprblm.dDRRPM / drProblem.dMinSpeedRatio;
                                    tempdrprblm.dDNMinRPM = tempdrprblm.dDRRPM / drProblem.dMaxSpeedRatio;
                                    mybPeakValuesUsed = false;
                                    myretcodea = DoDriveDesign(ps, dfdb, drProblem, pcdfp, drSoln);
                                    // If the normal design is rejected, the peak design decides
                                    // alone: it is either skipped as well or its result replaces
                                    // drSoln.
                                    if (TestForContinue(myretcodea))
                                    {
                                        mybPeakValuesUsed = true;
                                        myretcodea = DoDriveDesign(ps, dfdb, tempdrprblm, pcdfp, tempsoln);
                                        if (TestForContinue(myretcodea))
                                        {
                                            continue;
                                        }
                                        drSoln.ItemArray = tempsoln.ItemArray;
                                    }
                                    else
                                    {
                                        mybPeakValuesUsed = true;
                                        myretcodea = DoDriveDesign(ps, dfdb, tempdrprblm, pcdfp, tempsoln);
                                        // When both designs pass, the peak result is kept only if
                                        // its over-design ratio is not larger than the normal
                                        // one's.
                                        if (!TestForContinue(myretcodea) && tempsoln.dOverDesignRatio <= drSoln.dOverDesignRatio)
                                        {
                                            drSoln.ItemArray = tempsoln.ItemArray;
                                        }
                                    }

                                    // Torsional values are computed only when both selected pulley
                                    // rows have WR² above 0.00001.
                                    if (drSoln.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dWR2 > 0.00001 &&
                                        drSoln.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dWR2 > 0.00001)
                                    {
                                        double J1, Jl, ksh, vltoz;
                                        double GJs, GJsadj, X, Tf;

                                        // The DR pulley's WR² times 12/32.2 is reflected through
                                        // the gearbox by dividing by the ratio squared. Motor
                                        // inertia is then added, and gearbox inertia only when the
                                        // gearbox ratio is above 1.
                                        J1 = drSoln.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dWR2 * 12 / 32.2 / Math.Pow(drProblem.dGearBoxRatio,2);
                                        J1 += drProblem.dMotorInertia;
                                        if (drProblem.dGearBoxRatio > 1)
                                        {
                                            J1 += drProblem.dGBInertia;
                                        }
                                        Jl = drProblem.dLoadInertia + drSoln.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dWR2 * 12 / 32.2;
                                        // The load side is reflected by the square of drive ratio
                                        // × gearbox ratio. ksh temporarily holds that factor
                                        // before it is reused for stiffness.
                                        ksh = Math.Pow(drSoln.dDriveSpeedRatio * drProblem.dGearBoxRatio, 2);
                                        Jl = Jl / ksh;

                                        GJs = pcdfp.BeltEngFile.EngData.Constants[GenConst.P_BeltModulus] * drSoln.dBeltWidth * 25.4;
                                        // X is the free span between the tangent points of two
                                        // circles: sqrt(CD² − ((D−d)/2)²). Example: CD 10 and D−d
                                        // 4 give sqrt(100 − 4) ≈ 9.80.
                                        X = Math.Sqrt(Math.Pow(drSoln.dActualCenterDistance, 2) - Math.Pow(drSoln.dDminusd / 2, 2));
                                        GJsadj = GJs / X;
                                        // ksh now holds the span stiffness times the square of the
                                        // DR pitch radius, reflected through the gearbox ratio
                                        // squared.
                                        ksh = Math.Pow(drSoln.dDRpdia / 2, 2) * GJsadj / Math.Pow(drProblem.dGearBoxRatio,2);

                                        Tf = ksh * ((J1 + Jl) / (J1 * Jl));
                                        // Tf = sqrt(k·(J1+Jl)/(J1·Jl)) / 2π, the natural frequency
                                        // of two inertias joined by a spring. vltoz compares it to
                                        // the velocity-loop bandwidth.
                                        Tf = 1 / (2 * Math.PI) * Math.Sqrt(Tf);
                                        vltoz = Tf / drProblem.dVelLoopBW;
                                        drSoln.dCorrectedTorsionalStiffness = ksh;
                                        drSoln.dVelLoopToFreq = vltoz;
                                        drSoln.dResonantFrequency = Tf;
                                    }

                                }
                                else
                                {
                                    // Without flag 19, a rejected design skips straight to the
                                    // next DN size.
                                    myretcodea = DoDriveDesign(ps, dfdb, drProblem, pcdfp, drSoln);
                                    if (TestForContinue(myretcodea))
                                    {
                                        continue;
                                    }
                                }
                                bAdd = true;
                                // An existing row is a duplicate when its belt, both pulley rows
                                // (compared as references) and problem number all match.
                                foreach (DSProblemSolution.DriveSolutionsRow rw in ps.DriveSolutions)
                                {
                                    if (rw.CatalogHeaderRowBySelectedBeltOne == drSoln.CatalogHeaderRowBySelectedBeltOne &&
                                        rw.CatalogHeaderRowBySelectedDRPulley == drSoln.CatalogHeaderRowBySelectedDRPulley &&
                                        rw.CatalogHeaderRowBySelectedDNPulley == drSoln.CatalogHeaderRowBySelectedDNPulley &&
                                        rw.iProblemNumber == drSoln.iProblemNumber)
                                    {
                                        if (drSoln.bIsSynch)
                                        {
                                            bAdd = false;
                                            break;
                                        }
                                        else
                                        {
                                            // A matching row with a different strand count ends
                                            // the scan with bAdd still true. Any later rows in the
                                            // table are never compared.
                                            if (rw.iNumberOfStrands != drSoln.iNumberOfStrands)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                bAdd = false;
                                                break;
                                            }
                                        }
  
                                    }
                                }
                                // Bits 49/50 let a duplicate into this block, but bAdd is tested
                                // again below, so a duplicate is still not appended. Only the
                                // flag-62 marking and the diagnostic dump run for it.
                                if (bAdd || Util.TestFlag(drProblem.uiProblemFlags, 49) || Util.TestFlag(drProblem.uiProblemFlags, 50))
                                {
                                    if (bIsEntered)
                                    {
                                        uitmp = drSoln.uiDriveProblemFlags;
                                        Util.SetFlag(ref uitmp, 62);
                                        drSoln.uiDriveProblemFlags = uitmp;
                                    }
                                    if (myIsWebService)
                                    {
                                        // In web-service mode, a solution whose DR or DN pulley
                                        // has part number "None" is dropped.
                                        if (drSoln.CatalogHeaderRowBySelectedDRPulley.sPartNumber == "None" ||
                                            drSoln.CatalogHeaderRowBySelectedDNPulley.sPartNumber == "None")
                                            bAdd = false;
                                    }
                                    if (bAdd)
                                    {
                                        drSoln.iProblemNumber = drProblem.iProblemNumber;
                                        // Only appended rows consume a number, so the numbers
                                        // within a problem are consecutive from 0.
                                        drSoln.iSolutionNumber = myiSolCnt++;
                                        ps.DriveSolutions.AddDriveSolutionsRow(drSoln);
                                    }
                                    // The per-candidate dump runs only with preferred sizes on,
                                    // flag 5 off and optimize-by-size off.
                                    if (mybDoDiag && Util.TestFlag(drProblem.uiProblemFlags, 0) &&
                                        !Util.TestFlag(drProblem.uiProblemFlags, 5)
                                        && !Util.TestFlag(drProblem.uiProblemFlags, 4))
                                    {
                                        DiagDump(drProblem, drSoln);
                                    }
                                }
                                // With any known size (not chain), the search for this product
                                // line stops after the first candidate that gets past the design
                                // step. Roller-chain problems keep enumerating.
                                if (drProblem.dKnownDRDiaOrTeeth > 0 || drProblem.dKnownDNDiaOrTeeth > 0)
                                {
                                    if (!mybIsRollerChain)
                                    {
                                        bContinue = false;
                                        break;
                                    }
                                }
                            }
                        }
                        // This break ends the DR loop once the inner loop has stopped the search.
                        if (!bContinue)
                        {
                            break;
                        }
                    }
                    if (!bContinue1)
                    {
                        break;
                    }
                }
            }

            // The last candidate's result is latched as the earlier ones were.
            if (myretcode != "OK")
                myretcode = myretcodea;
            // The count covers the whole table, so solutions from earlier problems or passes also
            // satisfy it.
            if (ps.DriveSolutions.Count > 0 && myretcode == "OK")
                return "OK with Solutions";

            if (mybDoDiag && Util.TestFlag(drProblem.uiProblemFlags, 0) &&
                                        !Util.TestFlag(drProblem.uiProblemFlags, 5)
                                        && !Util.TestFlag(drProblem.uiProblemFlags, 4))
            {
                // When no candidate was created, a blank detached row is dumped so DiagDump still
                // has a solution to read.
                if (Util.IsNull(drSoln))
                    drSoln = ps.DriveSolutions.NewDriveSolutionsRow();
                DiagDump(drProblem, drSoln);
            }
            // "OK with no solutions" means a design passed but was never appended, because it was
            // a duplicate or was filtered out in web-service mode.
            if (myretcode == "OK")
                return "OK with no solutions";
            else
                return myretcode;
        }

        /// <summary>
        /// Returns true only when the text begins with "continue", which is how DoDriveDesign marks
        /// a rejected candidate. "OK" and any other text return false.
        /// </summary>
        bool TestForContinue(string str)
        {
            if (str.IndexOf("continue") == 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Runs the design steps in order and returns "OK" or a "continue …" rejection (also for
        /// an exception). Later steps depend on the diameters, length and center distance set
        /// by earlier ones.
        /// </summary>
        string DoDriveDesign(DSProblemSolution ps, DFMainDB dfdb, DSProblemSolution.DriveProblemsRow drProblem, DFProductLine pcdfp, DSProblemSolution.DriveSolutionsRow drSoln)
        {
            string str = "";

            str = "No Pulley";
            // Added to accumulate information on engineering files.
            myEngfile = pcdfp.BeltEngFile.BeltEngName;
            myHPEqu = pcdfp.BeltEngFile.EngData.Constants[StrConst.P_HPEq];
            // Diameters must be computed first, because the ratio check below reads the resulting
            // pitch diameters.
            CalculateDiameter(drProblem, pcdfp, drSoln);

            // Example: a DR pitch diameter of 4 with ratios 1.9–2.1 requires the DN pitch diameter
            // to lie between 7.6 and 8.4.
            if (drSoln.dDNpdia < drSoln.dDRpdia * drProblem.dMinSpeedRatio ||
                drSoln.dDNpdia > drSoln.dDRpdia * drProblem.dMaxSpeedRatio)
            {
                // When both sizes are known and it is not a chain problem, an out-of-range ratio
                // is accepted rather than rejected.
                if (!(drProblem.dKnownDNDiaOrTeeth > 0 && drProblem.dKnownDRDiaOrTeeth > 0) || mybIsRollerChain)
                    return "continue no speed ratio";
            }

            str = "No BL";
            if (!CalculateBeltLength(drProblem, pcdfp, drSoln))
            {
                return "continue no belt length";
            }
            str = "CD";
            if (!CalculateCD(drProblem, pcdfp, drSoln))
            {
                return "continue no CD";
            }

            // The candidate is rejected only when both the DN RPM and the DR RPM fall below the
            // product line's minimum.
            if ((drSoln.dDNRPM < pcdfp.BeltEngFile.EngData.Constants[GenConst.P_MinRPMAllowed] &&
                drProblem.dDRRPM < pcdfp.BeltEngFile.EngData.Constants[GenConst.P_MinRPMAllowed]))
            {
                return "continue RPM below Min";
            }
            try
            {
                // With flag 5 set, every rating and selection step is skipped, and a candidate
                // that passed the geometry checks returns "OK".
                if (!Util.TestFlag(drProblem.uiProblemFlags, 5))
                {
                    CalculateServiceFactors(drProblem, pcdfp, drSoln);
                    str = "HP";
                    if (!CalculateHP(drProblem, pcdfp, drSoln))
                    {
                        return "continue HP";
                    }
                    str = "No Belt";
                    if (!FindBelts(drProblem, pcdfp, ps, drSoln))
                    {
                        return "continue No Belt";
                    }
                    str = "No Pulley 2";
                    // A failure to find pulleys is tolerated when optimizing by size (flag 4), and
                    // the design continues to the tension steps.
                    if (!FindPulleys(drProblem, pcdfp, ps, drSoln, dfdb.GetBushingArray(), true))
                        if (!Util.TestFlag(drProblem.uiProblemFlags, 4))
                        {
                            return "continue no Pulley 2";
                        }
                    str = "Max Tensile";
                    if (!CalculateTension(drProblem, pcdfp, drSoln))
                    {
                        return "continue tensile";
                    }
                    str = "Shaft Pull";
                    if (!CalculateShaftPull(drProblem, pcdfp, drSoln))
                    {
                        return "continue shaft pull";
                    }
                    // These last four steps cannot reject the candidate. Only an exception thrown
                    // from them turns the result into a continue.
                    CalculateSTM(drProblem, pcdfp, drSoln);
                    CalculateNoise(drProblem, pcdfp, drSoln);
                    CalculateInstallTU(drProblem, pcdfp, drSoln);
                    SetFlags(drProblem, pcdfp, drSoln, ps);
                }
                str = "OK";
            }
            catch (Exception ex)
            {
                // A design that throws is rejected like any other failed step.
                str = "continue exception: " + ex.Message;
            }

            // The step labels assigned to str are never returned. The result is "OK", a literal
            // continue text returned earlier, or the exception text.
            return str;
        }

        /// <summary>
        /// Builds a multi-line text from the solution, the problem and the instance's diagnostic
        /// fields, then shows it in an OK/Cancel message box.
        /// </summary>
        void DiagDump(DSProblemSolution.DriveProblemsRow dp, DSProblemSolution.DriveSolutionsRow ds)
        {
            string str = string.Format("k1 = {0}                Belt = ", mydk1);

            string belt = ds.CatalogHeaderRowBySelectedBeltOne.sPartNumber;
            str += belt;
            str += "\n";

            belt = string.Format("k2 = {0}           dR Pulley = ", mydk2);
            str += belt;
            belt = ds.CatalogHeaderRowBySelectedDRPulley.sPartNumber;
            // For a "None" part number, the size is shown instead: as a whole number for
            // synchronous drives and with two decimals otherwise.
            if (belt == "None")
            {
                if (ds.bIsSynch)
                    belt = string.Format("{0:d}", (int)ds.dDRsize);
                else
                    belt = string.Format("{0:#0.00}", ds.dDRsize);
            }
            string strtmp;
            // Synchronous drives show the flange diameter from the selected pulley row, while
            // other drives show the solution's datum diameter.
            if (ds.bIsSynch)
            {
                strtmp = string.Format(" FD: {0:#0.000000} PD: {1:#0.000000} OD: {2:#0.000000}",
                    ds.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow.dFlangeDiameter,
                    ds.dDRpdia,
                    ds.dDRodia);
            }
            else
            {
                strtmp = string.Format(" DD: {0:#0.000000} PD: {1:#0.000000} OD: {2:#0.000000}",
                    ds.dDRddia,
                    ds.dDRpdia,
                    ds.dDRodia);

            }
            belt += strtmp;

            str += belt;
            str += "\n";

            belt = string.Format("k3 = {0}           dN Pulley = ", mydk3);
            str += belt;
            belt = ds.CatalogHeaderRowBySelectedDNPulley.sPartNumber;
            if (belt == "None")
            {
                if (ds.bIsSynch)
                    belt = string.Format("{0:d}", (int)ds.dDNsize);
                else
                    belt = string.Format("{0:#0.00}", ds.dDNsize);
            }
            if (ds.bIsSynch)
            {
                strtmp = string.Format(" FD: {0:#0.000000} PD: {1:#0.000000} OD: {2:#0.000000}",
                    ds.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow.dFlangeDiameter,
                    ds.dDNpdia,
                    ds.dDNodia);
            }
            else
            {
                strtmp = string.Format(" DD: {0:#0.00000} PD: {1:#0.000000} OD: {2:#0.000000}",
                    ds.dDNddia,
                    ds.dDNpdia,
                    ds.dDNodia);
            }

            belt += strtmp;
            str += belt;
            str += "\n";

            belt = string.Format("k4 = {0}           Fast = {1} dR = {2} dN = {3} \n", mydk4, mydFastPulley, ds.dDRsize, ds.dDNsize);
            str += belt;

            belt = string.Format("k6 = {0}           CD = {1}\n", mydk6, ds.dActualCenterDistance);
            str += belt;
            belt = string.Format("k7 = {0}           RPMs:  {1:#0.00} {2:#0.00} {3:#0.00}\n", mydk7, dp.dMotorRPM, dp.dDRRPM, ds.dDNRPM);
            str += belt;
            belt = string.Format("                         DDPD : {0:#0.0000} AAdj : {1:#0.0000} AdjAt: {2:#0.00}\n", mydddpd, mydapd, mydadjat);
            str += belt;
            belt = string.Format("                         DDOD : {0:#0.0000} AAdj : {1:#0.0000} PDOD : {2:#0.0000}\n\n", mydddod, mydaod, mydpdod);
            str += belt;

            belt = string.Format("                         DDPD1: {0:#0.0000} AAdj1: {1:#0.0000}\n", mydddpd1, mydapd1);
            str += belt;
            belt = string.Format("                         DDOD1: {0:#0.0000} AAdj1: {1:#0.0000} PDOD1: {2:#0.0000}\n\n", mydddod1, mydaod1, mydpdod1);
            str += belt;
            
            belt = string.Format("Inst = {0}          TU = {1}\n", ds.dInstallAllowance, ds.dTakeUpAllowance);
            str += belt;
            
            belt = string.Format("TIM-K2 = {0} \n", mydTimK2);
            str += belt;
            
            belt = string.Format("BLFS = {0} \n", mydBlfs);
            str += belt;
            
            belt = string.Format("LCF = {0} \n", mydlcf);
            str += belt;
            
            belt = string.Format("Factg = {0} \n", mydfactg);
            str += belt;
            
            belt = string.Format("Wcf = {0} \n", mydwcf);
            str += belt;
            
            belt = string.Format("Pq0 = {0} \n", mydPQ0);
            str += belt;
            
            belt = string.Format("Ksr = {0} \n", mydKsr);
            str += belt;
            
            belt = string.Format("Wedgef = {0} \n", mydwedgef);
            str += belt;
            
            belt = string.Format("Theta = {0} \n\n", mydtheta);
            str += belt;

            belt = string.Format("DRHP = {0} ", dp.dDRHP);
            str += belt;
            belt = string.Format("  SF Used = {0} ", ds.dSFUsed);
            str += belt;
            belt = string.Format("  GB Eff = {0} ", dp.dGBEfficiency);
            str += belt;
            belt = string.Format("  Adj DHP = {0} ", ds.dAdjustedDriveHP);
            str += belt;
            belt = string.Format("  Low Spd DHP = {0} \n", mydSBLowSpeedAdjHP);
            str += belt;
            belt = string.Format("bhp = {0} ", mydbhprat);
            str += belt;
            belt = string.Format("  basichp = {0} ", mydBasicHP);
            str += belt;
            belt = string.Format("  thp = {0} ", mydthprat);
            str += belt;
            belt = string.Format("  Ratedhp = {0} ", ds.dActualHP);
            str += belt;
            belt = string.Format("  Low Spd Ratedhp = {0} \n\n", mydSBLowSpeedRatedHP);
            str += belt;
            
            belt = string.Format("BeltPull = {0} \n", ds.dBeltPull);
            str += belt;
            
            belt = string.Format("factd = {0} \n", mydfactd);
            str += belt;
            
            belt = string.Format("DataBase facty = {0} \n", mydDBfacty);
            str += belt;
            
            belt = string.Format("factm = {0} \n", mydfactm);
            str += belt;
            
            belt = string.Format("facty = {0} \n", mydfacty);
            str += belt;
            
            belt = string.Format("spanlength = {0} \n", mydspanlength);
            str += belt;
            
            belt = string.Format("DefDistDivider = {0} \n", myddistdiv);
            str += belt;
            
            belt = string.Format("StaticTension = {0} \n\n", mydstatten);
            str += belt;
            
            belt = string.Format("StaticNewMinBeltPull = {0} \n", ds.dNewMinStaticBeltPull);
            str += belt;
            
            belt = string.Format("StaticNewMaxBeltPull = {0} \n", ds.dNewMaxStaticBeltPull);
            str += belt;
            
            belt = string.Format("StaticUsedMinBeltPull = {0} \n", ds.dUsedMinStaticBeltPull);
            str += belt;
            
            belt = string.Format("StaticUsedMaxBeltPull = {0} \n\n", ds.dUsedMaxStaticBeltPull);
            str += belt;

            // Both retcodes are shown, so the latched result can be compared with the last design
            // outcome.
            belt = string.Format("RetCode = {0} \n", myretcode);
            str += belt;
            belt = string.Format("RetCodeA = {0} \n\n", myretcodea);
            str += belt;

            if (System.Windows.Forms.MessageBox.Show(str, "", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                mybDoDiag = false;

        }
    }
}
