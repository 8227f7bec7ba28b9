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
    }
}
