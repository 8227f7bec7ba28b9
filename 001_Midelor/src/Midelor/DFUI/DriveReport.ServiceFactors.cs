/*
 * Chooses which service factor values from Problem apply to this drive report, from the mix of
 * solutions and whether the problem is a peak problem; it also sets mApplicableSFString as a side
 * effect.
 */
using System.Collections.Generic;
using Midelor.Shared;

namespace Midelor.DFUI
{
    internal partial class DriveReport : ReportBase
    {
        private List<double> GetApplicableServiceFactors()
        {
            #region Code to quantify solution mix

            bool bAsync = false;
            bool bSync = false;

            var applicableSFs = new List<double>();

            // In energy-savings mode only syncSoln is checked, so exactly one flag gets set.
            if (isEnergySavings)
            {
                if (syncSoln.bIsSynch)
                    bAsync = true;
                else
                    bSync = true;
            }
            else
            {
                foreach (int num in SolutionNumbers)
                {
                    if (FindSolutionBySolutionNumber(num).bIsSynch)
                        bAsync = true;
                    else
                        bSync = true;

                    // Once both flags are set, more solutions cannot change the result, so the
                    // scan stops.
                    if (bSync && bAsync)
                        break;
                }
            }

            // A peak problem overrides the solution mix and yields SB then LowSpd factors.
            if (IsPeakProblem)
            {
                mApplicableSFString = "";
                applicableSFs.Add(Problem.SB_SF.SF);
                applicableSFs.Add(Problem.LowSpd_SF.SF);
            }
            else if (bSync && bAsync)
            {
                // Only the mixed case sets a non-empty label string.
                mApplicableSFString = SharedResources.ApplicableSF2;
                applicableSFs.Add(Problem.VB_SF.SF);
                applicableSFs.Add(Problem.SB_SF.SF);
            }
            else if (!bSync && bAsync)
            {
                mApplicableSFString = "";
                applicableSFs.Add(Problem.SB_SF.SF);
            }
            else if (bSync && !bAsync)
            {
                mApplicableSFString = "";
                applicableSFs.Add(Problem.VB_SF.SF);
            }

            #endregion

            // With no solution numbers and no peak problem, the list comes back empty.
            return applicableSFs;
        }

        private bool TestFlag(ulong flags, ulong flag)
        {
            // Example: flags 0b0110 with flag 0b0100 gives true; a zero flag always gives false.
            return ((flags & flag) != 0);
        }
    }
}
