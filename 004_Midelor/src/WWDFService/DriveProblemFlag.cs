using System;

namespace Midelor.WWDFService
{
    /// <summary>
    /// Error masks the report tests in uiCriticalFlags/uiDriveProblemFlags. The engine never sets
    /// them, so they are 0 and never test true.
    /// </summary>
    [Flags]
    public enum DriveProblemFlag : uint
    {
        ERR_RPP_Too_Small = 0,
        ERR_Small_Pulley_Forces_Belt_Choice = 0,
        ERR_Too_Narrow_While_Selecting_Smallest_Width = 0
    }
}
