using System;
using System.Collections.Generic;
using System.Linq;
using Midelor.DF;
using Midelor.Shared;
using Midelor.WWDFService;

namespace Midelor.DFUI
{
    /// <summary>
    /// Picks a batch drive's solutions: orders the solutions the batch may use by the drive's
    /// sort criterion and puts their numbers in the drive's SelectedSolutions, the best first.
    /// A drive for a test run keeps every usable solution in that order; otherwise only the best
    /// one is selected.
    /// </summary>
    public class SortSolutions
    {
        public SortSolutions(DriveProblemBase drv, bool isForTest)
        {
            DSProblemSolution set = drv.DSProblemSolution;
            DSProblemSolution.DriveProblemsRow problem = set.DriveProblems.Count > 0 ? set.DriveProblems[0] : null;
            double targetCD = problem != null ? problem.dCenterDistance : drv.CD.Value;
            double targetRPM = problem != null ? problem.dDNCenterRPM : drv.DrivenRPM;
            SortCriteria criteria = drv.SolutionSortCriteria;

            IEnumerable<DSProblemSolution.DriveSolutionsRow> usable = set.DriveSolutions.Cast<DSProblemSolution.DriveSolutionsRow>().Where(IsUsableInBatch);
            // A stiffer drive and a higher resonant frequency are better; for the rest less is better.
            bool descending = criteria == SortCriteria.TorsStiff || criteria == SortCriteria.ResFreq;
            Func<DSProblemSolution.DriveSolutionsRow, double> key = row => SortValue(row, criteria, targetCD, targetRPM);
            IOrderedEnumerable<DSProblemSolution.DriveSolutionsRow> ordered = descending ? usable.OrderByDescending(key) : usable.OrderBy(key);
            List<int> selection = ordered.ThenBy(row => row.dTotalPrice).ThenBy(row => row.iSolutionNumber)
                .Select(row => row.iSolutionNumber).ToList();
            if (!isForTest && selection.Count > 1)
            {
                selection.RemoveRange(1, selection.Count - 1);
            }
            drv.SelectedSolutions = selection;
        }

        private static double SortValue(DSProblemSolution.DriveSolutionsRow row, SortCriteria criteria, double targetCD, double targetRPM)
        {
            switch (criteria)
            {
                case SortCriteria.DrivenRpm: return Math.Abs(row.dDNRPM - targetRPM);
                case SortCriteria.CD: return Math.Abs(row.dActualCenterDistance - targetCD);
                case SortCriteria.ShaftPull: return row.dBeltPull;
                case SortCriteria.Noise: return row.dNoise;
                case SortCriteria.NoiseFrequency: return row.dNoiseFrequency;
                case SortCriteria.TorsStiff: return row.dCorrectedTorsionalStiffness;
                case SortCriteria.ResFreq: return row.dResonantFrequency;
                case SortCriteria.BWRatio: return row.dVelLoopToFreq;
                default: return row.dTotalPrice;
            }
        }

        /// <summary>
        /// The batch rule of Batch.IsSolutionVisible: no critical flag, stock pulleys on both
        /// shafts, and tension constraints only for users allowed to see them (TDE).
        /// </summary>
        private static bool IsUsableInBatch(DSProblemSolution.DriveSolutionsRow row)
        {
            if (row.uiCriticalFlags != 0)
                return false;
            if (row.sSelectedDRPulley.Contains("None") || row.sSelectedDNPulley.Contains("None"))
                return false;
            if (row.sSelectedDRPulley.Contains("Special Order") || row.sSelectedDNPulley.Contains("Special Order"))
                return false;
            bool tensionConstraints = row.uiDriveProblemFlags != 0 || row.uiDRProblemFlags != 0 || row.uiDNProblemFlags != 0;
            return !tensionConstraints || Util.CheckEnumFlag(Program.ProgramSettings.UserType, UserFlags.TDE);
        }
    }
}
