using System;

namespace Midelor.WWDFService
{
    class AppXfer
    {
        /// <summary>
        /// What CalculateInstallTU returns: 1 = both the install and the take-up allowance fit in
        /// the centre-distance range, 2 = the install allowance goes below the minimum, 3 = the
        /// take-up goes above the maximum, 4 = neither fits. CalculateBeltLength accepts a length
        /// at 1 (nolen, nominal) and, failing that, at 2 (inrange).
        /// </summary>
        public static class TakeupType
        {
            public const int nolen = 1;
            public const int nominal = 1;
            public const int inrange = 2;
        }
    }
}
