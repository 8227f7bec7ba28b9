using System;

namespace Midelor.Shared
{
    /// <summary>
    /// Single bits up to 16384 are individual permissions. The role members are combined masks,
    /// e.g. Standard = 65544 = 65536 + 8, which includes ProblemDrives. A HasFlag test against a
    /// role therefore also needs every bit inside it.
    /// </summary>
    [Serializable(), Flags]
    public enum UserFlags : int
    {
        None = 0,
        HighRimSpeed = 1,
        WowWowPricing = 2,
        CriticalDrives = 4,
        ProblemDrives = 8,
        OEMDatabase = 16,
        DiagnosticMode = 32,
        NonStockDrives = 64,
        Mechatronics = 128,
        ODRByPass = 256,
        NoModifyPrices = 512,
        NoMaterial = 1024,
        NoSpecials = 2048,
        UseDynamicBalance = 4096,
        IsBrateTia = 8192,
        IsMotion = 16384,
        [ListAttribute("UserTypeList")]
        Standard = 65544,
        Field = 196616,
        [ListAttribute("UserTypeList")]
        BatchProcessing = 524288,
        DataAnaylsis = 1048576,
        [ListAttribute("UserTypeList")]
        PA = 201101,
        [ListAttribute("UserTypeList")]
        DiagPA = 1773997,
        [ListAttribute("UserTypeList")]
        UnlimitedDeveloper = 1773999
    }
}
