/*
 * Computes tension-meter readings and pulley-selection flags for a belt drive solution.
 * CalculateSTM derives the free span length from center distance and pulley diameter difference.
 * It turns static tension into Newton and Hz ranges for one or two belts and, for non-synchronous
 * belts, into push-button multipliers, writing every result back into the solution row.
 * SetPulleyFlags checks one side of the drive (driver or driven) against speed, size, bore,
 * material and bushing limits, OR-ing bits into the three flag words the caller passes by ref.
 * PulleyIsStock is its stock-number test.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Midelor;
using Midelor.DataMgmt;
using Midelor.DataMgmt.Catalog;

namespace Midelor.WWDFService
{
    partial class Equations
    {
        /// <summary>
        /// Fills the STM fields of drSoln. It reads the static tension, the caller-set
        /// dSTM1M/dSTM2M values, the selected belts' catalog rows and the engineering constants of
        /// dfpl. It also stores the span length in the shared field mydspanlength. It always
        /// returns true.
        /// </summary>
        bool CalculateSTM(DSProblemSolution.DriveProblemsRow drProblem, DFProductLine dfpl,
                            DSProblemSolution.DriveSolutionsRow drSoln)
        {
            // Tangent span between the two pulleys, sqrt(C² − ((D−d)/2)²). For example, center 20
            // and D−d of 8 give sqrt(400 − 16) ≈ 19.596.
            mydspanlength = Math.Sqrt(Math.Pow(drSoln.dActualCenterDistance, 2) - Math.Pow(drSoln.dDminusd / 2, 2));
            if (drSoln.dSTM1M > 0)  // if STM1 wasn't calculated here before calling this function
            {
                // Newtons use a width of 1 for synchronous belts and the strand count otherwise.
                // For synchronous belts the width is replaced by the belt's top width only after
                // the Newton values are set, so moving that later assignment above the Newton
                // lines would change all four results.
                if (dfpl.IsSynch())
                    drSoln.dSTM1W = 1;
                else
                    drSoln.dSTM1W = drSoln.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow.iNumberOfStrands;
                // Static tension × width × range multiplier × 4.44822 (pound-force to newtons),
                // plus 0.5 before the int cast, rounds positive values to the nearest newton. For
                // example, tension 100, 2 strands and multiplier 1.0 give 889.644 + 0.5, which
                // becomes 890.
                drSoln.iSTM1UsedMinNewtons = (int)(drSoln.dStaticTension * drSoln.dSTM1W
                                        * dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXUseLo] * 4.44822 + 0.5);
                drSoln.iSTM1UsedMaxNewtons = (int)(drSoln.dStaticTension * drSoln.dSTM1W
                                        * dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXUseHi] * 4.44822 + 0.5);
                drSoln.iSTM1NewMinNewtons = (int)(drSoln.dStaticTension * drSoln.dSTM1W
                                        * dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXNewLo] * 4.44822 + 0.5);
                drSoln.iSTM1NewMaxNewtons = (int)(drSoln.dStaticTension * drSoln.dSTM1W
                                        * dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXNewHi] * 4.44822 + 0.5);
                // Span converted from inches to millimetres and rounded. For example, 19.596 ×
                // 25.4 = 497.74, which becomes 498.
                drSoln.iSTM1S = (int)(mydspanlength * 25.4 + 0.5);
                if (dfpl.IsSynch())
                    drSoln.dSTM1W = drSoln.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow.dTopWidth * 25.4;
                // Hz = sqrt(N / (0.00000004 × M / 10 × W × S²)), rounded the same way. Since S is
                // squared in the denominator, doubling the span halves each frequency.
                drSoln.iSTM1UsedMinHz = (int)(Math.Sqrt((double)drSoln.iSTM1UsedMinNewtons
                                        / (0.00000004 * drSoln.dSTM1M / 10 * drSoln.dSTM1W
                                        * drSoln.iSTM1S * drSoln.iSTM1S)) + 0.5);
                drSoln.iSTM1UsedMaxHz = (int)(Math.Sqrt((double)drSoln.iSTM1UsedMaxNewtons
                                        / (0.00000004 * drSoln.dSTM1M / 10 * drSoln.dSTM1W
                                        * drSoln.iSTM1S * drSoln.iSTM1S)) + 0.5);
                drSoln.iSTM1NewMinHz = (int)(Math.Sqrt((double)drSoln.iSTM1NewMinNewtons
                                        / (0.00000004 * drSoln.dSTM1M / 10 * drSoln.dSTM1W
                                        * drSoln.iSTM1S * drSoln.iSTM1S)) + 0.5);
                drSoln.iSTM1NewMaxHz = (int)(Math.Sqrt((double)drSoln.iSTM1NewMaxNewtons
                                        / (0.00000004 * drSoln.dSTM1M / 10 * drSoln.dSTM1W
                                        * drSoln.iSTM1S * drSoln.iSTM1S)) + 0.5);
                if (drSoln.iNumberOfBeltsTwo > 0)
                {
                    // The second belt always uses its strand count as width, with no synchronous
                    // branch. It shares the same span as belt one.
                    drSoln.dSTM2W = drSoln.CatalogHeaderRowBySelectedBelt2.BeltsTableRow.iNumberOfStrands;
                    drSoln.iSTM2UsedMinNewtons = (int)(drSoln.dStaticTension * drSoln.dSTM2W
                                        * dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXUseLo] * 4.44822 + 0.5);
                    drSoln.iSTM2UsedMaxNewtons = (int)(drSoln.dStaticTension * drSoln.dSTM2W
                                        * dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXUseHi] * 4.44822 + 0.5);
                    drSoln.iSTM2NewMinNewtons = (int)(drSoln.dStaticTension * drSoln.dSTM2W
                                        * dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXNewLo] * 4.44822 + 0.5);
                    drSoln.iSTM2NewMaxNewtons = (int)(drSoln.dStaticTension * drSoln.dSTM2W
                                        * dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXNewHi] * 4.44822 + 0.5);
                    drSoln.iSTM2S = (int)(mydspanlength * 25.4 + 0.5);
                    drSoln.iSTM2UsedMinHz = (int)(Math.Sqrt((double)drSoln.iSTM2UsedMinNewtons
                                        / (0.00000004 * drSoln.dSTM2M / 10 * drSoln.dSTM2W
                                        * drSoln.iSTM2S * drSoln.iSTM2S)) + 0.5);
                    drSoln.iSTM2UsedMaxHz = (int)(Math.Sqrt((double)drSoln.iSTM2UsedMaxNewtons
                                        / (0.00000004 * drSoln.dSTM2M / 10 * drSoln.dSTM2W
                                        * drSoln.iSTM2S * drSoln.iSTM2S)) + 0.5);
                    drSoln.iSTM2NewMinHz = (int)(Math.Sqrt((double)drSoln.iSTM2NewMinNewtons
                                        / (0.00000004 * drSoln.dSTM2M / 10 * drSoln.dSTM2W
                                        * drSoln.iSTM2S * drSoln.iSTM2S)) + 0.5);
                    drSoln.iSTM2NewMaxHz = (int)(Math.Sqrt((double)drSoln.iSTM2NewMaxNewtons
                                        / (0.00000004 * drSoln.dSTM2M / 10 * drSoln.dSTM2W
                                        * drSoln.iSTM2S * drSoln.iSTM2S)) + 0.5);
                }
            }
            // Runs whether or not the STM block above ran. dtop first holds a belt-length
            // threshold and is then reused to hold the chosen multiplier constant.
            if (!dfpl.IsSynch())
            {
                double dtop = 0;
                if (dfpl.IsEuropean())
                    dtop = 128.1496062992126;
                else
                    dtop = 210;
                // Belts at or below the threshold length use P_PBMult1, and longer belts use
                // P_PBMult2.
                if (drSoln.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow.dLength <= dtop)
                    dtop = dfpl.BeltEngFile.EngData.Constants[GenConst.P_PBMult1];
                else
                    dtop = dfpl.BeltEngFile.EngData.Constants[GenConst.P_PBMult2];
                // Each multiplier is 1 + constant × static tension × the matching range
                // multiplier, so zero tension yields exactly 1.
                drSoln.dNewMinPBMult = 1 + dtop * drSoln.dStaticTension *
                                        dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXNewLo];
                drSoln.dNewMaxPBMult = 1 + dtop * drSoln.dStaticTension *
                                        dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXNewHi];
                drSoln.dUsedMinPBMult = 1 + dtop * drSoln.dStaticTension *
                                        dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXUseLo];
                drSoln.dUsedMaxPBMult = 1 + dtop * drSoln.dStaticTension *
                                        dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXUseHi];
            }

            // ***** DIAGNOSTIC ***** //
            if (Util.TestFlag(drProblem.uiProblemFlags, DiF.DIAG_SHOW_TENS_DETAIL) && mybDoDiag)
            {
                // The message lists belt-two columns only when a second belt exists. Otherwise it
                // shows single-belt values.
                string sMsg = "Calculate STM Values \n\n";
                sMsg += "Equations: \n";
                sMsg += "  STM Newtons = (int)(StaticTension * STM Width * multiplier * 4.44822 + 0.5) \n";
                sMsg += "  STM Hz = (int) (Sqrt(STM Newtons / (.00000004 * STM M / 10.0 * STM Width * STM S * STM S)) + 0.5) \n\n";
                sMsg += String.Format("Span Length        = {0} \n", mydspanlength);
                sMsg += String.Format("Static Tension     = {0} \n", drSoln.dStaticTension);
                if (drSoln.iNumberOfBeltsTwo > 0)
                {
                    sMsg += String.Format("STM M (belt 1)     = {0}   STM M (belt 2)     = {1}\n", drSoln.dSTM1M,
                                        drSoln.dSTM2M);
                    sMsg += String.Format("STM Width (belt 1) = {0}   STM Width (belt 2) = {1}\n", drSoln.dSTM1W,
                                        drSoln.dSTM2W);
                    sMsg += String.Format("STM S (belt 1)     = {0}   STM S (belt 2)     = {1}\n", drSoln.iSTM1S,
                                        drSoln.iSTM2S);
                    sMsg += String.Format("Used Min Newtons B1= {0}   Used Min Newtons B2= {1}\n", drSoln.iSTM1UsedMinNewtons,
                                        drSoln.iSTM2UsedMinNewtons);
                    sMsg += String.Format("Used Max Newtons B1= {0}   Used Max Newtons B2= {1}\n", drSoln.iSTM1UsedMaxNewtons,
                                        drSoln.iSTM2UsedMaxNewtons);
                    sMsg += String.Format("New Min Newtons B1 = {0}   New Min Newtons B2 = {1}\n", drSoln.iSTM1NewMinNewtons,
                                        drSoln.iSTM2NewMinNewtons);
                    sMsg += String.Format("New Max Newtons B1 = {0}   New Max Newtons B2 = {1}\n", drSoln.iSTM1NewMaxNewtons,
                                        drSoln.iSTM2NewMaxNewtons);
                    sMsg += String.Format("Used Min Hz B1     = {0}   Used Min Hz B2     = {1}\n", drSoln.iSTM1UsedMinHz,
                                        drSoln.iSTM2UsedMinHz);
                    sMsg += String.Format("Used Max Hz B1     = {0}   Used Max Hz B2     = {1}\n", drSoln.iSTM1UsedMaxHz,
                                        drSoln.iSTM2UsedMaxHz);
                    sMsg += String.Format("New Min Hz B1      = {0}   New Min Hz B2      = {1}\n", drSoln.iSTM1NewMinHz,
                                        drSoln.iSTM2NewMinHz);
                    sMsg += String.Format("New Max Hz B1      = {0}   New Max Hz B2      = {1}\n\n",
                                        drSoln.iSTM1NewMaxHz, drSoln.iSTM2NewMaxHz);
                }
                else
                {
                    sMsg += String.Format("STM M              = {0} \n", drSoln.dSTM1M);
                    sMsg += String.Format("STM Width          = {0} \n", drSoln.dSTM1W);
                    sMsg += String.Format("STM S              = {0} \n", drSoln.iSTM1S);
                    sMsg += String.Format("Used Min Newtons   = {0} \n", drSoln.iSTM1UsedMinNewtons);
                    sMsg += String.Format("Used Max Newtons   = {0} \n", drSoln.iSTM1UsedMaxNewtons);
                    sMsg += String.Format("New Min Newtons    = {0} \n", drSoln.iSTM1NewMinNewtons);
                    sMsg += String.Format("New Max Newtons    = {0} \n", drSoln.iSTM1NewMaxNewtons);
                    sMsg += String.Format("Used Min Hz        = {0} \n", drSoln.iSTM1UsedMinHz);
                    sMsg += String.Format("Used Max Hz        = {0} \n", drSoln.iSTM1UsedMaxHz);
                    sMsg += String.Format("New Min Hz         = {0} \n", drSoln.iSTM1NewMinHz);
                    sMsg += String.Format("New Max Hz         = {0} \n\n", drSoln.iSTM1NewMaxHz);
                }
                sMsg += String.Format("Used Low Multiplier= {0} \n",
                                    dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXUseLo]);
                sMsg += String.Format("Used Hi Multiplier = {0} \n",
                                    dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXUseHi]);
                sMsg += String.Format("New Low Multiplier = {0} \n",
                                    dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXNewLo]);
                sMsg += String.Format("New Hi Multiplier  = {0} \n\n",
                                    dfpl.BeltEngFile.EngData.Constants[TensConst.P_STXNewHi]);
                sMsg += "Click OK to Continue with Diagnostics, Cancel to quit using Diagnostics for this design \n";
                // Cancel stops diagnostics for this design by clearing both mybDoDiag and the
                // problem's diagnostic flag.
                if (MessageBox.Show(sMsg, "", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                {
                    mybDoDiag = false;
                    // The flags are copied to a local because a property cannot be passed by ref.
                    // The cleared value is then written back.
                    ulong u = drProblem.uiProblemFlags;
                    Util.ClearFlag(ref u, DiF.DIAG_SHOW_TENS_DETAIL);
                    drProblem.uiProblemFlags = u;
                }
            }
            // ***** END of DIAGNOSTIC ***** //

            return true;
        }



        /// <summary>
        /// True when the first nine characters are four digits, a dash and four digits. Longer
        /// numbers pass if that prefix matches, so "1234-5678X" is true and "12345678" (eight
        /// characters) is false.
        /// </summary>
        bool PulleyIsStock(string prodno)
        {
            string pattern = "^[0-9]{4}-[0-9]{4}$";
            if(prodno.Length < 9)
                return false;
            // Only the first nine characters are matched, because the pattern is anchored at both
            // ends.
            string dash = prodno.Substring(0, 9);
            if (Regex.Match(dash, pattern).Success)
                return true;
            return false;
        }


        /// <summary>
        /// Runs the checks for one pulley and its bushing on the side chosen by bisDR. Results are
        /// OR-ed into puicritflgs (critical), puiprob (problems) and puinote (notes), and several
        /// drSoln bad-bush fields and mybPredOK may also change. It always returns true.
        /// </summary>
        bool SetPulleyFlags(DSProblemSolution.CatalogHeaderRow chp, DSProblemSolution.CatalogHeaderRow chb,
            DFProductLine dfpl, DSProblemSolution.DriveProblemsRow drProblem, DSProblemSolution.DriveSolutionsRow drSoln,
            ref ulong puicritflgs, ref ulong puinote, ref ulong puiprob, DSProblemSolution ps, bool bisDR)
        {
            // These two rows may be like drProblem with partial data instead of completed values -//
            DSProblemSolution.PulleysTableRow pulley = ps.PulleysTable.NewPulleysTableRow();
            // NewRow creates detached rows that are not added to the tables. When a lookup finds
            // nothing, later checks read this blank row's values.
            DSProblemSolution.BushingsTableRow bushing = ps.BushingsTable.NewBushingsTableRow();
            // ----------------------------------------------------------------------------------//
            bool tb = false;
            // tb records that the pulley was found in PulleysTable, and bb that its bushing was
            // found. These two decide which later checks run.
            bool bb = false;
            // dcenter, dspeed and ddmmwd are reused as scratch values. Each is reassigned several
            // times below, so read its value at the nearest preceding assignment.
            double dcenter;
            double dspeed;
            double ddmmwd;

            // The lookup only runs for stock-pattern numbers or numbers containing "EU". Any other
            // pulley gets the non-stock note immediately and tb stays false.
            if (PulleyIsStock(chp.sProductNumber) || chp.sProductNumber.Contains("EU"))
            {
                // A linear scan; the first row with an equal product number wins.
                foreach (DSProblemSolution.PulleysTableRow r in ps.PulleysTable)
                {
                    if (r.sProductNumber == chp.sProductNumber)
                    {
                        pulley = r;
                        tb = true;
                        break;
                    }
                }
                // For a pulley whose bushing product line is "NOBUSH", no bushing is looked up and
                // bb stays false.
                if (pulley.sBushingProductLine != "NOBUSH")
                {
                    foreach (DSProblemSolution.BushingsTableRow b in ps.BushingsTable)
                    {
                        if (b.sProductNumber == chb.sProductNumber)
                        {
                            bushing = b;
                            bb = true;
                            break;
                        }
                    }
                }
            }
            else
                Util.SetFlag(ref puinote, Nf.NOTE_NON_STOCK_PULLEY);
            // Picks this side's values: ddmmwd gets the RPM, dspeed the outside diameter, and
            // dcenter the pitch diameter for synchronous belts or dDRddia/dDNddia otherwise. The
            // driver RPM comes from drProblem, but the driven RPM comes from drSoln.
            if (bisDR)
            {
                ddmmwd = drProblem.dDRRPM;
                dspeed = drSoln.dDRodia;
                if (drSoln.bIsSynch)
                    dcenter = drSoln.dDRpdia;
                else
                    dcenter = drSoln.dDRddia;
            }
            else
            {
                ddmmwd = drSoln.dDNRPM;
                dspeed = drSoln.dDNodia;
                if (drSoln.bIsSynch)
                    dcenter = drSoln.dDNpdia;
                else
                    dcenter = drSoln.dDNddia;
            }
            // A 0.01 tolerance keeps a diameter that equals the catalog minimum from being
            // flagged.
            if (dcenter < dfpl.BeltEngFile.EngData.Constants[GenConst.P_MinPulleySize] - .01)
                Util.SetFlag(ref puiprob, PRo.SOLN_PROBLEM_SIZE_OUTSIDE_CATALOG);
            // The rim-speed check runs only when a maximum above 2 FPM was given.
            if (drProblem.dMaxRimSpeedFPM > 2)
            {
                // OD × RPM / 3.82 is rim speed in feet per minute (π × D × RPM / 12). For example,
                // OD 10 at 1750 RPM gives about 4581.
                dcenter = dspeed * ddmmwd / 3.82;
                // Above 6500 FPM there are three cases. A limit below 6501 is critical, and a
                // speed beyond a higher limit is also critical. A speed over 6500 but within a
                // higher limit is only a problem.
                if (dcenter > 6500)
                {
                    if (drProblem.dMaxRimSpeedFPM < 6501)
                        Util.SetFlag(ref puicritflgs, CIF.PRED_RIM_SPEED_EXCEEDS_6500);
                    else if (dcenter > drProblem.dMaxRimSpeedFPM)
                        Util.SetFlag(ref puicritflgs, CIF.PRED_RIM_SPEED_EXCEEDS_LIMIT);
                    else
                        Util.SetFlag(ref puiprob, PRo.SOLN_PROBLEM_RIM_SPEED_EXCEEDS_LIMIT);
                    // An over-6500 pulley is treated as non-stock. Its bushing is set to "None"
                    // and bb is cleared, so every bushing check below is skipped.
                    Util.SetFlag(ref puinote, Nf.NOTE_NON_STOCK_PULLEY);
                    if (bisDR)
                        drSoln.sSelectedDRBushing = "None";
                    else
                        drSoln.sSelectedDNBushing = "None";
                    bb = false;
                }
                else if (dcenter > drProblem.dMaxRimSpeedFPM && drProblem.dMaxRimSpeedFPM > 0)
                    Util.SetFlag(ref puiprob, PRo.SOLN_PROBLEM_CENTER_GROOVE_OD_EXCEEDS_RIM_SPEED);
            }
            if (Util.TestFlag(drProblem.uiProblemFlags, CIF.QUESTION_STEEL_REINF_BELT_PENDING | CIF.QUESTION_STEEL_REINF_BELT_CLOSED))
            {
                // This steel-reinforced speed limit is 15500 / sqrt(OD * top width), using the OD
                // of the side being checked. When the pulley was not found,
                // dMaxTopWidth comes from the blank row.
                dcenter = 15500 / Math.Sqrt(dspeed * pulley.dMaxTopWidth);
                // For example, OD 4 and top width 1 give 15500 / 2 = 7750, so an RPM above 7750 is
                // flagged.
                if(ddmmwd > dcenter)
                    Util.SetFlag(ref puiprob, PRo.SOLN_PROBLEM_SR_BELT);
            }
            // Size, material, bore and bushing checks run only for a pulley found in the catalog.
            // Otherwise the final else adds the non-stock note.
            if (tb)
            {
                // The catalog OD replaces the solution OD when it is known.
                if (pulley.dOutsideDiameter > 0)
                    dspeed = pulley.dOutsideDiameter;
                if (bisDR)
                    dcenter = drProblem.dDRMaxWidth;
                else
                    dcenter = drProblem.dDNMaxWidth;
                // A maximum width of 0 or less means no limit and skips the check.
                if (dcenter > 0 && pulley.dMaxTopWidth > dcenter)
                    Util.SetFlag(ref puiprob, PRo.SOLN_PROBLEM_TOP_WIDTH_EXCEEDS_MAX_DIM);
                if (bisDR)
                    dcenter = drProblem.dDRMaxDia;
                else
                    dcenter = drProblem.dDNMaxDia;
                // Needed envelope = OD plus the ride-out constant, raised to the flange diameter
                // if that is larger, plus 0.0312. For example, OD 6, ride-out 0.1 and flange 6.5
                // give 6.5312, so a maximum diameter of 6.5 is flagged.
                dspeed += dfpl.BeltEngFile.EngData.Constants[GenConst.P_RideOut];
                if (dspeed < pulley.dFlangeDiameter)
                    dspeed = pulley.dFlangeDiameter;
                dspeed += 0.0312;
                if (dcenter > 0 && dcenter < dspeed)
                    Util.SetFlag(ref puiprob, PRo.SOLN_PROBLEM_OD_EXCEEDS_MAX_DIM);
                // Each note below needs its question flagged and the catalog material or
                // application to differ. For example, a pulley already of material "SS" gets no
                // stainless note.
                if (Util.TestFlag(drProblem.uiProblemFlags, QVf.QUESTION_NON_STOCK_PULLEY_PENDING | QVf.QUESTION_NON_STOCK_PULLEY_CLOSED) && chp.sApplication != "ACHE")
                    Util.SetFlag(ref puinote, Nf.NOTE_NON_STOCK_PULLEY_REQ);
                if (Util.TestFlag(drProblem.uiProblemFlags, QVf.QUESTION_REQ_COATING_PENDING | QVf.QUESTION_REQ_COATING_CLOSED) && chp.sMaterial != "SS" && chp.sMaterial != "NP")
                    Util.SetFlag(ref puinote, Nf.NOTE_REQ_COATING_PULLEY);
                if (Util.TestFlag(drProblem.uiProblemFlags, QVf.QUESTION_STAINLESS_PENDING | QVf.QUESTION_STAINLESS_CLOSED) && chp.sMaterial != "SS")
                    Util.SetFlag(ref puinote, Nf.NOTE_STAINLESS_PULLEY);
                if (Util.TestFlag(drProblem.uiProblemFlags, QVf.QUESTION_NICKEL_PENDING | QVf.QUESTION_NICKEL_CLOSED) && chp.sMaterial != "NP")
                    Util.SetFlag(ref puinote, Nf.NOTE_NICKEL_PULLEY);
                // IC codes are compared upper-cased, and a match on either the pulley or the
                // bushing catalog row sets the note.
                if (chp.sICCodes.ToUpper() == "MTO-MIN NOT REQD" || chb.sICCodes.ToUpper() == "MTO-MIN NOT REQD")
                    Util.SetFlag(ref puinote, Nf.NOTE_MTO_CON_QTY);
                if (chp.sICCodes.ToUpper() == "MTO-MIN REQD" || chb.sICCodes.ToUpper() == "MTO-MIN REQD")
                    Util.SetFlag(ref puinote, Nf.NOTE_MTO_ALLOWED_MIN);
                // Synchronous pulleys compare belt width to pulley width with a 0.005 tolerance.
                // V-belt pulleys compare strands to grooves.
                if (drSoln.bIsSynch)
                {
                    if(drSoln.dBeltWidth < pulley.dWidth - .005)
                        Util.SetFlag(ref puinote, Nf.NOTE_PULLEY_WIDER_THAN_BELT);
                }
                else
                {
                    if(drSoln.iNumberOfStrands < pulley.iNumberOfGrooves)
                        Util.SetFlag(ref puinote, Nf.NOTE_PULLEY_WIDER_THAN_BELT);
                }
                if (bb)
                {
                    // Required torque = driver HP × 1.2 × 63025 / this side's RPM, in inch-pounds.
                    // For example, 10 HP at 1750 RPM gives about 432.2. A rated torque of 0 skips
                    // the check.
                    dcenter = drProblem.dDRHP * 1.2 * 63025 / ddmmwd;
                    if (bisDR)
                    {
                        if (bushing.dRatedTorque < dcenter && bushing.dRatedTorque > 0)
                        {
                            Util.SetFlag(ref puicritflgs, CIF.PRED_DR_BELOW_MIN_BUSH_TORQUE);
                            drSoln.bDRBadBush = true;
                            // mybPredOK is shared state; clearing it here reports the torque
                            // failure outside this method.
                            mybPredOK = false;
                        }
                        dcenter = drProblem.dDRShaftLength;
                    }
                    else
                    {
                        if (bushing.dRatedTorque < dcenter && bushing.dRatedTorque > 0)
                        {
                            Util.SetFlag(ref puicritflgs, CIF.PRED_DN_BELOW_MIN_BUSH_TORQUE);
                            drSoln.bDNBadBush = true;
                            mybPredOK = false;
                        }
                        dcenter = drProblem.dDNShaftLength;
                    }
                    // The shaft must reach 75% of the pulley depth. For example, a depth of 2
                    // flags shafts shorter than 1.5, and a zero shaft length or depth skips the
                    // check.
                    if (dcenter > 0 && pulley.dDepth > 0 && dcenter < pulley.dDepth * .75)
                        Util.SetFlag(ref puiprob, PRo.SOLN_PROBLEM_SHAFT_TOO_SHORT);
                    if (bisDR)
                        dcenter = drProblem.dDRShaftSize;
                    else
                        dcenter = drProblem.dDNShaftSize;
                    if (dcenter > 0)
                    {
                        // The shaft size must lie within the pulley's bore range, with a 0.001
                        // tolerance on each end. A shaft below the minimum bore means a non-stock
                        // bore, and one above the maximum is too large.
                        if (pulley.dMinBore - dcenter > .001)
                        {
                            Util.SetFlag(ref puiprob, PRo.SOLN_PROBLEM_PULLEY_BORE_NON_STOCK);
                            if (bisDR)
                                drSoln.bDRBadBush = true;
                            else
                                drSoln.bDNBadBush = true;
                        }
                        if (dcenter - pulley.dMaxBore > .001)
                        {
                            Util.SetFlag(ref puiprob, PRo.SOLN_PROBLEM_PULLEY_BORE_TOO_LARGE);
                            if (bisDR)
                                drSoln.bDRBadBush = true;
                            else
                                drSoln.bDNBadBush = true;
                        }
                        // A bushing bore that differs from the shaft size marks the bushing bad.
                        // When it does fit, the metric note is checked instead. The driver side
                        // tests the driving-metric question, and the driven side tests the
                        // driven-metric question.
                        if (!Util.NearEquals(bushing.dBore, dcenter, .001))
                        {
                            Util.SetFlag(ref puinote, Nf.NOTE_BUSHING_DOESNT_FIT);
                            if (bisDR)
                                drSoln.bDRBadBush = true;
                            else
                                drSoln.bDNBadBush = true;
                        }
                        else if (bisDR)
                        {
                            if (Util.TestFlag(drProblem.uiProblemFlags, QVf.QUESTION_DRIVING_DIMENSIONS_ARE_METRIC_PENDING | QVf.QUESTION_DRIVING_DIMENSIONS_ARE_METRIC_CLOSED) && !chb.bIsMetric)
                                Util.SetFlag(ref puinote, Nf.NOTE_METRIC_INCHWORMHOLE);
                        }
                        else
                        {
                            if (Util.TestFlag(drProblem.uiProblemFlags, QVf.QUESTION_DRIVEN_DIMENSIONS_ARE_METRIC_PENDING | QVf.QUESTION_DRIVEN_DIMENSIONS_ARE_METRIC_CLOSED) && !chb.bIsMetric)
                                Util.SetFlag(ref puinote, Nf.NOTE_METRIC_INCHWORMHOLE);
                        }
                    }
                    else
                    {
                        if (bisDR)
                            drSoln.bDRBadBush = true;
                        else
                            drSoln.bDNBadBush = true;
                    }
                    // The same material notes as for the pulley, this time tested against the
                    // bushing's catalog material.
                    if (Util.TestFlag(drProblem.uiProblemFlags, QVf.QUESTION_REQ_COATING_PENDING | QVf.QUESTION_REQ_COATING_CLOSED) && chb.sMaterial != "SS" && chb.sMaterial != "NP")
                        Util.SetFlag(ref puinote, Nf.NOTE_REQ_COATING_BUSHING);
                    if (Util.TestFlag(drProblem.uiProblemFlags, QVf.QUESTION_STAINLESS_PENDING | QVf.QUESTION_STAINLESS_CLOSED) && chb.sMaterial != "SS")
                        Util.SetFlag(ref puinote, Nf.NOTE_STAINLESS_BUSHING);
                    if (Util.TestFlag(drProblem.uiProblemFlags, QVf.QUESTION_NICKEL_PENDING | QVf.QUESTION_NICKEL_CLOSED) && chb.sMaterial != "NP")
                        Util.SetFlag(ref puinote, Nf.NOTE_NICKEL_BUSHING);
                    if (bushing.sKeywayType == "No Key")
                        Util.SetFlag(ref puinote, Nf.NOTE_NO_KEY_BUSHING);
                    if (bushing.sKeywayType == "Shallow Key")
                        Util.SetFlag(ref puinote, Nf.NOTE_SHALLOW_KEY_BUSHING);
                    // Combined pulley and bushing weight is tested against 44.092453 for European
                    // lines and against 50 otherwise. Both thresholds set the same note.
                    if (dfpl.IsEuropean())
                    {
                        if (chp.dTotalWeight + chb.dTotalWeight > 44.092453)
                            Util.SetFlag(ref puinote, Nf.NOTE_PULLEY_OVER_50);
                    }
                    else
                    {
                        if (chp.dTotalWeight + chb.dTotalWeight > 50)
                            Util.SetFlag(ref puinote, Nf.NOTE_PULLEY_OVER_50);
                    }
                    if (pulley.sBushingCrossSection == "W")
                        Util.SetFlag(ref puinote, Nf.NOTE_WEDGE_HOLED_PULLEY);
                    // Each bushing-type question whose product line does not match sets the same
                    // wrong-bushing-bore problem. For example, a taper-lock request is accepted
                    // with either "TL" or "EU-TL".
                    if (Util.TestFlag(drProblem.uiProblemFlags, QVf.QUESTION_TAPER_LOCK_PENDING | QVf.QUESTION_TAPER_LOCK_CLOSED) && pulley.sBushingProductLine != "TL" && pulley.sBushingProductLine != "EU-TL")
                        Util.SetFlag(ref puiprob, PRo.SOLN_PROBLEM_WRONG_BUSHING_BORE);
                    if (Util.TestFlag(drProblem.uiProblemFlags, QVf.QUESTION_QD_PENDING | QVf.QUESTION_QD_CLOSED) && pulley.sBushingProductLine != "QD")
                        Util.SetFlag(ref puiprob, PRo.SOLN_PROBLEM_WRONG_BUSHING_BORE);
                    if (Util.TestFlag(drProblem.uiProblemFlags, QVf.QUESTION_NO_BUSHING_PENDING | QVf.QUESTION_NO_BUSHING_CLOSED) && pulley.sBushingProductLine != "NOBUSH")
                        Util.SetFlag(ref puiprob, PRo.SOLN_PROBLEM_WRONG_BUSHING_BORE);
                }
                else
                {
                    // Without a found bushing, only the pulley's own weight is tested against the
                    // threshold.
                    if (dfpl.IsEuropean())
                    {
                        if (chp.dTotalWeight > 44.092453)
                            Util.SetFlag(ref puinote, Nf.NOTE_PULLEY_OVER_50);
                    }
                    else
                    {
                        if (chp.dTotalWeight > 50)
                            Util.SetFlag(ref puinote, Nf.NOTE_PULLEY_OVER_50);
                    }
                    if (Util.TestFlag(drProblem.uiProblemFlags, QVf.QUESTION_DRIVEN_CENTER_ONLY_PENDING | QVf.QUESTION_DRIVEN_CENTER_ONLY_CLOSED) && pulley.sBushingProductLine != "NOBUSH")
                        Util.SetFlag(ref puiprob, PRo.SOLN_PROBLEM_WRONG_BUSHING_BORE);
                    if (Util.TestFlag(drProblem.uiProblemFlags, QVf.QUESTION_NO_BUSHING_PENDING | QVf.QUESTION_NO_BUSHING_CLOSED) && pulley.sBushingProductLine != "NOBUSH")
                        Util.SetFlag(ref puiprob, PRo.SOLN_PROBLEM_WRONG_BUSHING_BORE);
                    // Unless the pulley was already noted as non-stock, the no-pulley-required and
                    // delete-all-items notes are both set.
                    if (!Util.TestFlag(puinote, Nf.NOTE_NON_STOCK_PULLEY))
                    {
                        Util.SetFlag(ref puinote, Nf.NOTE_NO_PULLEY_REQD);
                        Util.SetFlag(ref puinote, Nf.NOTE_DELETE_ALL_ITEMS_NOCHANGE);
                    }
                    if (bisDR)
                        dcenter = drProblem.dDRShaftSize;
                    else
                        dcenter = drProblem.dDNShaftSize;
                    if (dcenter > 0)
                    {
                        // Bore-range checks with the same 0.001 tolerance, but here no bad-bush
                        // field is set.
                        if (pulley.dMinBore - dcenter > .001)
                            Util.SetFlag(ref puiprob, PRo.SOLN_PROBLEM_PULLEY_BORE_NON_STOCK);
                        if (dcenter - pulley.dMaxBore > .001)
                            Util.SetFlag(ref puiprob, PRo.SOLN_PROBLEM_PULLEY_BORE_TOO_LARGE);
                    }
                }
            }
            else
                Util.SetFlag(ref puinote, Nf.NOTE_NON_STOCK_PULLEY);
            return true;
        }
    }
}
