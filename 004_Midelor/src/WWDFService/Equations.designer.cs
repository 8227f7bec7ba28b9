using System;
using System.Collections.Generic;

namespace Midelor.WWDFService {
    internal partial class Equations {

        private bool FindPulleys(DSProblemSolution.DriveProblemsRow drProblem, Midelor.DataMgmt.Catalog.DFProductLine dfpl, DSProblemSolution ps,
    DSProblemSolution.DriveSolutionsRow drSoln, List<Midelor.DataMgmt.Catalog.PLBushing> pBA, bool SavePulleys) {
            var PDrive = new Midelor.DataMgmt.Catalog.PULLEY_TYPE();
            var BDrive = new Midelor.DataMgmt.Catalog.BUSHING_TYPE();

            var PDriven = new Midelor.DataMgmt.Catalog.PULLEY_TYPE();
            var BDriven = new Midelor.DataMgmt.Catalog.BUSHING_TYPE();

            string BushType = "TL";

            bool retval = false;
            double taperLength = 0;
            double taperLength1 = 0;

            dfpl.SNTDriver = new Midelor.DataMgmt.Catalog.Symbolic_Name_Type();
            dfpl.SNTDriverBush = new Midelor.DataMgmt.Catalog.Symbolic_Name_Type();
            dfpl.SNTDriven = new Midelor.DataMgmt.Catalog.Symbolic_Name_Type();
            dfpl.SNTDrivenBush = new Midelor.DataMgmt.Catalog.Symbolic_Name_Type();

            dfpl.SNTDriver = (Midelor.DataMgmt.Catalog.Symbolic_Name_Type)dfpl.PSNT.Clone();

            dfpl.SNTDriver.Product_Line = dfpl.PulleyLines[myiDrCatNumber].PulleyName;
            dfpl.SNTDriver.XSect = dfpl.PulleyLines[myiDrCatNumber].PLPulleySNT.XSect;

            dfpl.SNTDriver.Type = "P";
            dfpl.SNTDriven = (Midelor.DataMgmt.Catalog.Symbolic_Name_Type)dfpl.PSNT.Clone();
            dfpl.SNTDriven.Product_Line = dfpl.PulleyLines[myiDnCatNumber].PulleyName;
            dfpl.SNTDriven.XSect = dfpl.PulleyLines[myiDnCatNumber].PLPulleySNT.XSect;
            dfpl.SNTDriven.Type = "P";

            CalculateDiameter(drProblem, dfpl, drSoln);

            if (SavePulleys == false)
                return retval;

            if (Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (uint)Midelor.DataMgmt.DF_Problem_Flags.BUSH_AUTO)) {
                if (dfpl.IsSynch() ||
                        dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_Micro_V] != 0 ||
                        dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_Polyflex] != 0) {
                    if (Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (uint)Midelor.DataMgmt.DF_Problem_Flags.LDICE_HI)) {
                        BushType = "QD";
                    } else {
                        BushType = "TL";
                    }
                } else {
                    BushType = "QD";
                }
            } else if (Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (uint)Midelor.DataMgmt.DF_Problem_Flags.BUSH_QD)) {
                BushType = "QD";
            } else if (Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (uint)Midelor.DataMgmt.DF_Problem_Flags.BUSH_TAPER)) {
                BushType = "TL";
            } else if (Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (uint)Midelor.DataMgmt.DF_Problem_Flags.ALLOW_NOBUSH)) {
                BushType = "NOBUSH";
            } else {
                return false;
            }

            bool fDrive = FindCatalogPulley(drProblem, dfpl, drSoln, pBA, ref taperLength, ref PDrive, ref BDrive, BushType, true);
            bool fDriven = fDrive && FindCatalogPulley(drProblem, dfpl, drSoln, pBA, ref taperLength1, ref PDriven, ref BDriven, BushType, false);

            if (fDrive && fDriven) {
                retval = true;
            } else {
                // if cannot find a pulley try again but with the opposite bushing type

                if (Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (uint)Midelor.DataMgmt.DF_Problem_Flags.BUSH_AUTO)) {
                    if (BushType.IndexOf("TL") > -1) {
                        BushType = "QD";
                    } else {
                        BushType = "TL";
                    }

                    if (FindCatalogPulley(drProblem, dfpl, drSoln, pBA, ref taperLength, ref PDrive, ref BDrive, BushType, true) &&
                        FindCatalogPulley(drProblem, dfpl, drSoln, pBA, ref taperLength1, ref PDriven, ref BDriven, BushType, false)) {
                        retval = true;
                    }

                }

                if (!retval) {
                    BushType = "DC";

                    if (FindCatalogPulley(drProblem, dfpl, drSoln, pBA, ref taperLength, ref PDrive, ref BDrive, BushType, true) &&
                        FindCatalogPulley(drProblem, dfpl, drSoln, pBA, ref taperLength1, ref PDriven, ref BDriven, BushType, false)) {
                        retval = true;
                    }
                }

            }

            if (retval) {
                mydpdod1 = 0;
                mydddpd1 = 0;
                mydddod1 = 0;
                mydapd1 = 0;
                mydaod1 = 0;
                if (dfpl.IsSynch()) {
                    drSoln.dDRpdia = drSoln.dDRsize * dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.HPConst.P_Pitch] / Math.PI;
                    drSoln.dDRodia = drSoln.dDRpdia - dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_PDOD];
                    drSoln.dDRddia = drSoln.dDRpdia;
                    mydpdod1 = drSoln.dDRodia - drSoln.dDRpdia;

                    drSoln.dDNpdia = drSoln.dDNsize * dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.HPConst.P_Pitch] / Math.PI;
                    drSoln.dDNodia = drSoln.dDNpdia - dfpl.PulleyEngFiles[myiDnCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_PDOD];
                    drSoln.dDNddia = drSoln.dDNpdia;
                } else {
                    drSoln.dDRddia = drSoln.dDRsize;
                    drSoln.dDNddia = drSoln.dDNsize;
                    drSoln.dDRpdia = drSoln.dDRsize + dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_DDPD];
                    drSoln.dDNpdia = drSoln.dDNsize + dfpl.PulleyEngFiles[myiDnCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_DDPD];
                    drSoln.dDRodia = drSoln.dDRsize + dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_DDOD];
                    drSoln.dDNodia = drSoln.dDNsize + dfpl.PulleyEngFiles[myiDnCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_DDOD];

                    mydddpd1 = dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_DDPD];
                    mydddod1 = dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_DDOD];

                    if (dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_A_Adj_At] > 0) {
                        if ((PDrive.CatHdr.Part_Number.IndexOf("A") > 0 && PDrive.CatHdr.Part_Number.IndexOf("B") > 0) ||
                            dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_ABStdDDPD] < 0.001) {
                            if (drSoln.dDRddia <= dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_A_Adj_At]) {
                                drSoln.dDRpdia = drSoln.dDRpdia + dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_A_PD_Adj];
                                drSoln.dDRodia = drSoln.dDRodia + dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_A_OD_Adj];
                                mydapd1 = dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_A_PD_Adj];
                                mydaod1 = dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_A_OD_Adj];
                            }
                        } else {
                            if (dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_A_Adj_At] > 0 &&
                                dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_ABStdDDPD] != 0.0) {
                                drSoln.dDRpdia = drSoln.dDRsize + dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_ABStdDDPD];
                                drSoln.dDRodia = drSoln.dDRsize + dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_ABStdDDOD];
                            }

                            if (drProblem.dKnownDRDiaOrTeeth > 0.0) {
                                if (drProblem.sKnownDRType.ToLower() == "outside" || drProblem.sKnownDRType.ToLower() == "pitch") {
                                    drSoln.dDRpdia = drProblem.dKnownDRDiaOrTeeth;
                                    drSoln.dDRodia = drProblem.dKnownDRDiaOrTeeth;
                                    drSoln.dDRddia = drProblem.dKnownDRDiaOrTeeth - dfpl.PulleyEngFiles[myiDrCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_ABStdDDPD];
                                }
                            }
                        }
                        if ((PDriven.CatHdr.Part_Number.IndexOf("A") > 0 && PDriven.CatHdr.Part_Number.IndexOf("B") > 0) ||
                            dfpl.PulleyEngFiles[myiDnCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_ABStdDDPD] < 0.001) {
                            if (drSoln.dDNddia <= dfpl.PulleyEngFiles[myiDnCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_A_Adj_At]) {
                                drSoln.dDNpdia = drSoln.dDNpdia + dfpl.PulleyEngFiles[myiDnCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_A_PD_Adj];
                                drSoln.dDNodia = drSoln.dDNodia + dfpl.PulleyEngFiles[myiDnCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_A_OD_Adj];
                                mydapd1 = dfpl.PulleyEngFiles[myiDnCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_A_PD_Adj];
                                mydaod1 = dfpl.PulleyEngFiles[myiDnCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_A_OD_Adj];
                            }
                        } else {
                            if (dfpl.PulleyEngFiles[myiDnCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_A_Adj_At] > 0 &&
                                dfpl.PulleyEngFiles[myiDnCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_ABStdDDPD] != 0.0) {
                                drSoln.dDNpdia = drSoln.dDNsize + dfpl.PulleyEngFiles[myiDnCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_ABStdDDPD];
                                drSoln.dDNodia = drSoln.dDNsize + dfpl.PulleyEngFiles[myiDnCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_ABStdDDOD];
                            }

                            if (drProblem.dKnownDNDiaOrTeeth > 0.0) {
                                if (drProblem.sKnownDNType.ToLower() == "outside" || drProblem.sKnownDNType.ToLower() == "pitch") {
                                    drSoln.dDNpdia = drProblem.dKnownDNDiaOrTeeth;
                                    drSoln.dDNodia = drProblem.dKnownDNDiaOrTeeth;
                                    drSoln.dDNddia = drProblem.dKnownDNDiaOrTeeth - dfpl.PulleyEngFiles[myiDnCatNumber].EngData[Midelor.DataMgmt.Catalog.PulConst.P_ABStdDDPD];
                                }
                            }
                        }
                    }
                }
            }

            if (PDrive.CatHdr.Product_Number == string.Empty) {
                drSoln.sSelectedDRPulley = "None";
            } else {
                if (drSoln.dDRodia * drProblem.dDRRPM / 3.82 > 6500) {
                    PDrive.CatHdr.Product_Number = "Special Order";
                    PDrive.Bushing_Product_Line = "NOBUSH";
                }

                if (drSoln.sProductMarket == "European") {
                    if (drSoln.sCrossSection.Contains("8VP") || drSoln.sCrossSection.Contains("19M")) {
                        PDrive.CatHdr.Product_Number = "Special Order";
                        PDrive.Bushing_Product_Line = "NOBUSH";
                    }
                }

                if (FillCatalogTable(dfpl.SNTDriver, PDrive.CatHdr, ps.CatalogHeader, dfpl.Pulley_Price_Multiplier, false))
                    FillPulleyTable(PDrive, ps.PulleysTable, drSoln, true, myiDrCatNumber);
                drSoln.sSelectedDRPulley = PDrive.CatHdr.Product_Number;

                if (PDrive.Bushing_Product_Line != "NOBUSH") {
                    if (BDrive.CatHdr.Product_Number != "") {
                        dfpl.SNTDriverBush.Type = "U";
                        if (FillCatalogTable(dfpl.SNTDriverBush, BDrive.CatHdr, ps.CatalogHeader, dfpl.Bushing_Price_Multiplier, BDrive.IsMetric))
                            FillBushingTable(BDrive, taperLength, ps.BushingsTable);
                        drSoln.sSelectedDRBushing = BDrive.CatHdr.Product_Number;
                    }
                }
            }

            if (PDriven.CatHdr.Product_Number == string.Empty) {
                drSoln.sSelectedDNPulley = "None";
            } else {
                if (drSoln.dDNodia * drSoln.dDNRPM / 3.82 > 6500) {
                    PDriven.CatHdr.Product_Number = "Special Order";
                    PDriven.Bushing_Product_Line = "NOBUSH";
                }

                if (drSoln.sProductMarket == "European") {
                    if (drSoln.sCrossSection.Contains("8VP") || drSoln.sCrossSection.Contains("19M")) {
                        PDriven.CatHdr.Product_Number = "Special Order";
                        PDriven.Bushing_Product_Line = "NOBUSH";
                    }
                }

                if (FillCatalogTable(dfpl.SNTDriven, PDriven.CatHdr, ps.CatalogHeader, dfpl.Pulley_Price_Multiplier, false))
                    FillPulleyTable(PDriven, ps.PulleysTable, drSoln, false, myiDnCatNumber);
                drSoln.sSelectedDNPulley = PDriven.CatHdr.Product_Number;

                if (PDriven.Bushing_Product_Line != "NOBUSH") {
                    if (BDriven.CatHdr.Product_Number != "") {
                        dfpl.SNTDrivenBush.Type = "U";
                        if (FillCatalogTable(dfpl.SNTDrivenBush, BDriven.CatHdr, ps.CatalogHeader, dfpl.Bushing_Price_Multiplier, BDriven.IsMetric))
                            FillBushingTable(BDriven, taperLength1, ps.BushingsTable);
                        drSoln.sSelectedDNBushing = BDriven.CatHdr.Product_Number;
                    }
                }
            }

            return retval;
        }

        private bool CheckBLBW(Midelor.DataMgmt.Catalog.DFProductLine dfpl, int ii, double bl) {
            foreach (var bel in dfpl.BeltLine.Belts) {
                if (Midelor.DataMgmt.Util.NearEquals(bel.Length, bl, 0.001) && Midelor.DataMgmt.Util.NearEquals(bel.Top_Width, dfpl.BeltLine.Widths_Strands[ii], 0.001)) {
                    return true;
                }
            }

            return false;
        }

        private bool FindBelts(DSProblemSolution.DriveProblemsRow drProblem, Midelor.DataMgmt.Catalog.DFProductLine dfpl, DSProblemSolution ps, DSProblemSolution.DriveSolutionsRow drSoln) {
            int i, l, m, jj, ii, n;
            int nn = 0;    // largest belt width present
            int xx = 200;    // smallest belt width present
            int[] webl = new int[100];

            m = 0; n = 0; ii = 0; l = 0; i = 0;

            for (i = 0; i < 100; i++)
                webl[i] = -1;

            Midelor.DataMgmt.Catalog.BELT_TYPE belt1 = new Midelor.DataMgmt.Catalog.BELT_TYPE();
            Midelor.DataMgmt.Catalog.BELT_TYPE belt2 = new Midelor.DataMgmt.Catalog.BELT_TYPE();
            bool retv; bool retw;
            retv = false;

            if (dfpl.IsSynch()) {
                foreach (Midelor.DataMgmt.Catalog.BELT_TYPE beltline in dfpl.BeltLine.Belts) {
                    if (Midelor.DataMgmt.Util.NearEquals(beltline.Length, drSoln.dBeltLength, 0.001) && Midelor.DataMgmt.Util.NearEquals(beltline.Top_Width, drSoln.dBeltWidth, 0.001)) {
                        if (Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (uint)Midelor.DataMgmt.DF_Problem_Flags.BELT_PREF)
                            || beltline.CatHdr.Application != "ACHE") {
                            if (!retv || Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (uint)Midelor.DataMgmt.DF_Problem_Flags.BELT_PREF) && beltline.CatHdr.Application == "ACHE") {
                                belt1 = beltline; retv = true; ii = 1;
                                if (Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (uint)Midelor.DataMgmt.DF_Problem_Flags.BELT_PREF) && beltline.CatHdr.Application == "ACHE") {
                                    break;
                                }
                                if (!Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (uint)Midelor.DataMgmt.DF_Problem_Flags.BELT_PREF) && beltline.CatHdr.Application != "ACHE") {
                                    break;
                                }
                            }
                        }
                    }
                }

            } else {

                int j = drSoln.iNumberOfStrands;
                double act = drSoln.dActualHP / drSoln.iNumberOfStrands;
                if (dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_Micro_V] != 0) {
                    foreach (Midelor.DataMgmt.Catalog.BELT_TYPE bl in dfpl.BeltLine.Belts) {
                        if (Midelor.DataMgmt.Util.NearEquals(bl.Length, drSoln.dBeltLength, 0.01) &&
                                bl.Number_Of_Strands >= drSoln.iNumberOfStrands) {
                            belt1 = bl;
                            ii = 1;
                            m = bl.Number_Of_Strands;
                            break;
                        }
                    }
                } else { // QuickPoly
                    if (!Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (ulong)Midelor.DataMgmt.DF_Problem_Flags.BW_KNOWN)
                        || drProblem.dKnownBeltWidthOrRibs <= 0) {
                        if (drSoln.dActualHP * 1.15 * (drSoln.iNumberOfStrands - 1) / drSoln.iNumberOfStrands > drSoln.dAdjustedDriveHP) {
                            j = drSoln.iNumberOfStrands - 1;
                            drSoln.iNumberOfStrands = j;
                            drSoln.dActualHP = act * drSoln.iNumberOfStrands;
                            drSoln.dOverDesignRatio = drSoln.dActualHP / drSoln.dAdjustedDriveHP;
                        }
                    } // end BW_KNOWN
                    ii = 0;
                    foreach (Midelor.DataMgmt.Catalog.BELT_TYPE bl in dfpl.BeltLine.Belts) {
                        if (Midelor.DataMgmt.Util.NearEquals(bl.Length, drSoln.dBeltLength, 0.01)) {
                            if (nn < bl.Number_Of_Strands) nn = bl.Number_Of_Strands;
                            if (xx > bl.Number_Of_Strands) xx = bl.Number_Of_Strands;
                            webl[bl.Number_Of_Strands] = 1;
                        }
                    }

                    if (dfpl.PSNT.Product_Line.IndexOf("Hi-Power") > -1 && dfpl.PSNT.Product_Market == "North America") {
                        if (dfpl.PSNT.XSect == "A" || dfpl.PSNT.XSect == "AX") {
                            ii = drSoln.iNumberOfStrands;
                            n = 0;
                            m = 1;
                            l = 0;
                            // bail out
                            goto n2;
                        }
                    }

                    if (xx == 1) {
                        if (nn == 1 || j == 1 || !Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (uint)Midelor.DataMgmt.DF_Problem_Flags.ALLOW_1RIB)) {
                            if (!Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (ulong)Midelor.DataMgmt.DF_Problem_Flags.BW_KNOWN) ||
                                    !Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (uint)Midelor.DataMgmt.DF_Problem_Flags.ALLOW_1RIB) ||
                                    Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (uint)Midelor.DataMgmt.DF_Problem_Flags.ALLOW_NARROW)) {
                                // single narrow belt
                                ii = drSoln.iNumberOfStrands;
                                n = 0;
                                m = 1;
                                l = 0;
                                // bail out
                                goto n2;
                            }
                        }
                    }

                    if (j < xx) {
                        ii = 1;
                        n = 0;
                        m = xx;
                        l = 0; // use the narrowest belt
                    } else if (j < 100 && webl[j] == 1) {
                        ii = 1;
                        n = 0;
                        m = j;
                        l = 0; // singe belt available with the exact width
                    } else if (nn == xx) {
                        // only one belt width available

                        ii = (int)((float)j / nn + 0.5);
                        n = 0;
                        m = nn;
                        l = 0;

                    } else {
                        // now the harder problem

                        // find optimal for two belts used


                        for (i = 2; i <= j / 2; i++) {
                            // i is an index for the first belt width attempted

                            int dd = (int)(0.5 + j / i);

                            // Try belts which fit into the pattern for belt width combos

                            if (dd <= nn && dd >= xx) {

                                if (dd * i == j) {
                                    // if matches exactly, use this belting combo
                                    if (webl[dd] != 1) continue;
                                    ii = i;
                                    m = dd;
                                    n = 0;
                                    l = 0; // just use one belt
                                    break;
                                }

                                if (dd * i > j) {
                                    // calculate the number of the widest belt and
                                    // the residual belt width to use between the two
                                    jj = i - 1;
                                } else {
                                    jj = i;
                                }

                                int z = j - jj * dd;

                                if (z < 2) {
                                    // try the next small belt to get the correct configuration
                                    if (jj > 1) {
                                        jj--;
                                        z = j - jj * dd;

                                        if (z < 2) continue;
                                    }

                                    if (webl[dd] == 1 && webl[z] == 1) {
                                        ii = jj;
                                        m = dd;
                                        l = 1;
                                        n = z;
                                        break;
                                    }
                                }
                            }
                        }

                        if (m == 0) {
                            // this means we were unable to find a combo, so apprximate for this width
                            if (xx > 1 || Midelor.DataMgmt.Util.TestFlag(drProblem.uiProblemFlags, (uint)Midelor.DataMgmt.DF_Problem_Flags.ALLOW_NARROW)) {
                                ii = j / xx;
                                if (ii * xx < j) ii++;
                                m = xx;
                            }
                        }
                    }
                    n2:
                    retv = false;
                    retw = false;
                    if (ii > 0) {
                        // now match specific belt
                        foreach (Midelor.DataMgmt.Catalog.BELT_TYPE beltline in dfpl.BeltLine.Belts) {
                            if (Midelor.DataMgmt.Util.NearEquals(beltline.Length, drSoln.dBeltLength, 0.01) && beltline.Number_Of_Strands == m) {
                                belt1 = beltline;
                                retv = true;
                            }

                            if (n > 0) {
                                if (Midelor.DataMgmt.Util.NearEquals(beltline.Length, drSoln.dBeltLength, 0.01) && beltline.Number_Of_Strands == n) {
                                    belt2 = beltline;
                                    retw = true;
                                }
                            } else {
                                retw = true;
                            }

                            if (retv & retw) break;
                        }
                    }
                }

                // recalc
                if (drSoln.iNumberOfStrands != m * ii + n * l) {
                    drSoln.iNumberOfStrands = m * ii + n * l;
                    drSoln.dActualHP = act * drSoln.iNumberOfStrands;
                    drSoln.dOverDesignRatio = drSoln.dActualHP / drSoln.dAdjustedDriveHP;
                }

            }

            drSoln.iNumberofBeltsOne = ii;
            drSoln.iNumberOfBeltsTwo = l;

            if (belt1.Number_Of_Strands > 1 && dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_PB_BeltMass] > 0) {
                drSoln.dSTM1M = dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_PB_BeltMass] * dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_PB_STM_Adjustment];
            } else if (dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_StandardTopWidth] > 0) {
                drSoln.dSTM1M = dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_BeltMass] * (0.88 - 0.03 * dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_StandardTopWidth]);
            } else {
                drSoln.dSTM1M = dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_BeltMass] * dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_STM_Adjustment];
            }

            if (l > 0) {
                if (belt2.Number_Of_Strands > 1 && dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_PB_BeltMass] > 0) {
                    drSoln.dSTM2M = dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_PB_BeltMass] * dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_PB_STM_Adjustment];
                } else if (dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_StandardTopWidth] > 0) {
                    drSoln.dSTM2M = dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_BeltMass] * (0.88 - 0.03 * dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_StandardTopWidth]);
                } else {
                    drSoln.dSTM2M = dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_BeltMass] * dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_STM_Adjustment];
                }
            }

            if (drSoln.iNumberofBeltsOne > 0) {
                if (drSoln.dSTM1M > 0) {
                    if (dfpl.IsSynch()) {
                        belt1.CatHdr.Total_Weight = dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_BeltMass] * (belt1.Top_Width * 25.4) * (belt1.Length * 0.0254) * 0.0022046;
                    } else if (belt1.Number_Of_Strands > 1 && dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_PB_BeltMass] > 0) {
                        belt1.CatHdr.Total_Weight = dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_PB_BeltMass] * belt1.Number_Of_Strands * (belt1.Length * 0.0254) * 0.0022046;
                    } else {
                        belt1.CatHdr.Total_Weight = dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_BeltMass] * belt1.Number_Of_Strands * (belt1.Length * 0.0254) * 0.0022046;
                    }
                }
                if (FillCatalogTable(dfpl.PSNT, belt1.CatHdr, ps.CatalogHeader, dfpl.Belt_Cost_Multiplier, false))
                    FillBeltTable(belt1, ps.BeltsTable);
                drSoln.sSelectedBeltOne = belt1.CatHdr.Product_Number;

                drSoln.dBeltLength = belt1.Length;
            } else {
                return false;
            }

            if (drSoln.iNumberOfBeltsTwo > 0) {
                if (drSoln.dSTM2M > 0) {
                    if (dfpl.IsSynch()) {
                        belt2.CatHdr.Total_Weight = dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_BeltMass] * (belt2.Top_Width * 25.4) * (belt2.Length * 0.0254) * 0.0022046;
                    } else if (belt2.Number_Of_Strands > 1 && dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_PB_BeltMass] > 0) {
                        belt2.CatHdr.Total_Weight = dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_PB_BeltMass] * belt2.Number_Of_Strands * (belt2.Length * 0.0254) * 0.0022046;
                    } else {
                        belt2.CatHdr.Total_Weight = dfpl.BeltEngFile.EngData.Constants[Midelor.DataMgmt.Catalog.GenConst.P_BeltMass] * belt2.Number_Of_Strands * (belt2.Length * 0.0254) * 0.0022046;
                    }
                }
                if (FillCatalogTable(dfpl.PSNT, belt2.CatHdr, ps.CatalogHeader, dfpl.Belt_Cost_Multiplier, false))
                    FillBeltTable(belt2, ps.BeltsTable);
                drSoln.sSelectedBeltTwo = belt2.CatHdr.Product_Number;
            }

            return true;
        }
    }

}
