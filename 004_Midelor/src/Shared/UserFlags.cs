using System;

namespace Midelor.Shared
{
    /// <summary>
    /// Single bits up to 16384 are individual permissions. The role members are combined masks,
    /// e.g. Standard = 65544 = 65536 + 8, which includes ProblemDrives. A HasFlag test against a
    /// role therefore also needs every bit inside it.
    /// </summary>
    [Serializable(), Flags]
    public enum UserFlags : long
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
        UnlimitedDeveloper = 1773999,

        // The site-key switches (Program.SaveRegistrationInfo) set only the ten bits below: the
        // levels of switches 5, 1, 2, 3 and the features of switches 30-34 and 36. Every other
        // member is a mask of them, so CheckUserLevel (all bits present) tests the switches held.
        // The lowest level (switch 5) carries the Standard role and the PA level (switch 3) the PA
        // role, which IsSolutionVisible and the Options grid test.
        UserShiske = 1L << 32 | Standard,
        UserWhiskey = 1L << 33,
        UserVodka = 1L << 34,
        AllUnlocked = 1L << 35 | PA,
        DesignOptions = 1L << 36,
        print_ODR = 1L << 37,
        Dyn = 1L << 38,
        AdvDiag = 1L << 39,
        Mach = 1L << 40,
        CostEng = 1L << 41,

        // Who a user is: every registered user, the BrateTia (TBW) and Midelor MI partners.
        StandardUser = UserShiske,
        User = UserShiske,
        DF_User = UserShiske,
        TBW_User = UserShiske | UserWhiskey,
        Midelor_MI_User = UserShiske | UserVodka,
        DiagPAUser = AllUnlocked | AdvDiag,
        Admin = AllUnlocked | AdvDiag | CostEng,
        Internal = AllUnlocked | AdvDiag,

        // Partner users: batch through the partner, list cost, the first pricing scheme, no
        // international product numbers on the report.
        BrateTiaBatchMode = UserWhiskey,
        UseListCost = UserVodka,
        DefaultPricingScheme = UserWhiskey | UserVodka,
        INT_EUROPE2 = UserVodka,

        // Features of the level and feature switches.
        SimulinkExcel = AllUnlocked,
        LimitedMode = CostEng,
        PA1Level = AllUnlocked,
        DiagPA1Level = AllUnlocked | AdvDiag,
        ShowCriticalNotes = AdvDiag,
        DiagDump = AdvDiag,
        DesignFlex = DesignOptions,
        Flat_Design = DesignOptions,
        RptPrivate = Mach,
        HTD_AddOn = Mach,
        FSAccess = AllUnlocked,
        ReportExtendedDrive = DesignOptions,
        Engineering_CostPricingManagement = CostEng,
        COSTANAL = CostEng,
        ERT = AdvDiag,
        TENDAT = AllUnlocked | AdvDiag,
        TDE = AllUnlocked,
        ManageSurveys = AllUnlocked,
        ManagePowerTest = AllUnlocked | AdvDiag,
        ManageBatchPowerTest = AllUnlocked | CostEng,
        UnlockCost = AllUnlocked | CostEng,
        UnlockProblems = AllUnlocked,
        AllowNotes = AllUnlocked | AdvDiag,
        UnlockOtherSolutions = AllUnlocked | AdvDiag | CostEng
    }
}
