/*
 * Fixed string keys that identify each program. DesignIQBeta is joined at compile time and equals
 * "DIQBETA". As consts, their values are copied into every assembly that uses them, so a change
 * reaches a caller only when the caller is rebuilt.
 */
using System;

namespace Midelor.Shared
{
    public static class ProgramKeys
    {
        public const String AllPrograms = "AA - All Programs";
        public const String DesignIQ = "DIQ";
        public const String DesignIQBeta = DesignIQ + "BETA";
        public const String DesignFlex = "DFPro";
        public const String DesignFlexWeb = "DFWeb";
        public const String DesignFlexMobile = "DFMobile";
        public const String BrateTia = "TBW";
        public const String SyncProfLibrary = "SPR";
        public const String PTWorks = "PTW";
        public const String Texrope = "TEXROPE";
        public const String ABDS = "ABDS";
        public const String PelreniaDIQCom = "PELRENIA";
        public const String Unlaub = "UNLAUB";
        public const String ProfileVT = "PVT";
        public const String MotionCalculator = "MOTCAL";
    }
}
