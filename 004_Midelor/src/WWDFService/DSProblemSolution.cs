using System;

namespace Midelor.WWDFService
{
    public partial class DSProblemSolution
    {
        /// <summary>
        /// Masks of DriveProblems.uiProblemFlags that the engine tests; each is the bit of 002's
        /// DesignTypeFlags/DriveProblemFlags member of the same meaning (0: the program never
        /// sends it).
        /// </summary>
        [Flags]
        public enum UIFlags : ulong
        {
            uiPF_FixDR = 0,
            uiPF_RollerChain = 1UL << 9,        // DesignTypeFlags.CalcRollerChainReplacement
            uiPF_ForceADjDr = 1UL << 46,        // DriveProblemFlags.AppDRUseABSheaves
            uiPF_ForceADjDn = 1UL << 47         // DriveProblemFlags.AppDNUseABSheaves
        }

        public partial class DriveSolutionsRow
        {
            /// <summary>
            /// The problem this solution answers (the DriveProblems row of the same iProblemNumber),
            /// or null.
            /// </summary>
            public DriveProblemsRow DriveProblemsRow
            {
                get
                {
                    foreach (DriveProblemsRow p in ((DSProblemSolution)Table.DataSet).DriveProblems)
                        if (p.iProblemNumber == iProblemNumber)
                            return p;
                    return null;
                }
            }
        }
    }
}
