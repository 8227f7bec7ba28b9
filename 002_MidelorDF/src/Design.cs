namespace Midelor.DF
{
    using System;
    using Midelor.DF.Notes;
    using Midelor.Shared;
    using System.ComponentModel;

    /// <summary>
    /// member of BeltDriveInputs
    /// </summary>
    [Serializable]
    public enum SpeedRatioType
    {
        /// <summary>
        /// Says which pair of values defines the speed ratio: the two speeds, the two pulley sizes,
        /// or the ratio itself.
        /// </summary>
        KnownRPMs,
        KnownSizes,
        KnownRatio
    }

    /// <summary>
    /// Defines what goes into the speed ratio box.
    /// </summary>
    [Serializable, Obsolete]
    [Flags]
    public enum SpeedInputMethod1 : int
    {
        /// <summary>
        /// A zero value means no bits are set, so it cannot be tested with HasFlag.
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [Browsable(false)]
        KnownSizes = 0,
        MinRPM = 1,
        MaxRPM = 2,
        AvgRPM = 4,
        Tol = 8,
        Ratio=16
    }

    /// <summary>
    /// Specifies how the speed ratio is entered.
    /// </summary>
    [Serializable]
    public enum SpeedInputMethod
    {
        NomWithTol,
        Ratio,
        MinMax,
        MinPlusTol,
        MaxMinusTol,
        /// <summary>
        /// Hidden from property grids. It is used when the pulleys are known rather than entered by
        /// the user.
        /// </summary>
        [Browsable(false)]
        KnownSizes,
        Specific
    }

    /// <summary>
    /// Specifies how the center distance should be defined.
    /// </summary>
    [Serializable, Obsolete]
    [Flags]
    public enum CDInputMethod1
    {
        MinCD = 1,
        MaxCD = 2,
        AvgCD = 4,
        Tol = 8,
        /// <summary>
        /// Hidden from property grids. It is a bit value separate from the four input bits.
        /// </summary>
        [Browsable(false)]
        KnownDriveComponents = 16
    }

    /// <summary>
    /// Specifies how the center distance should be defined.
    /// </summary>
    [Serializable]
    public enum CDInputMethod
    {
        MinMax,
        NomWithTol,
        MinPlusTol,
        MaxMinusTol,
        [Browsable(false)]
        KnownDriveComponents,
        Specific
    }

    #region From GearBox.cs


    [Serializable]
    public enum ElectricMotorStandardType
    {
        /// <summary>
        /// Zero is the default for a new drive. The old-file import maps a zero motor field to this
        /// value.
        /// </summary>
        [Browsable(false)]
        Unknown = 0,
        Nema,
        DinExternallyCooled,
        DinInternallyCooled,
        Din42,
        NonNEMA, Ems2007, MotorStandards56C, MotorStandardsAll
    }

    /// <summary>
    /// Member of the DriveCharacteristics structure.  Used to identify the design life
    /// </summary>
    [Serializable]
    public enum DesignLife
    {
        /// <summary>
        /// Values are stored by name in XML, so renaming a member breaks files that were already
        /// saved.
        /// </summary>
        Life6K = 0,
        Life12K,
        Life25K
    }

    /// <summary>
    /// Used for SolutionGridRow
    /// </summary>
    
    [Serializable]
    public enum DriveProblemStatus
    {
        /// <summary>
        /// The negative values sort below OK, so a check for OK or better is a plain comparison
        /// with zero.
        /// </summary>
        Blank = -2,
        Incomplete = -1,
        OK = 0,
        Good = 1,
        Complete = 2
    }

    /// <summary>
    /// Defines DriveProblemStatus, SurveyStatus and lends meaning to Survey.TestSolutions
    /// </summary>
    [Serializable]
    public enum SolutionGridColumn
    {
        /// <summary>
        /// The values are column positions in the solution grid.
        /// </summary>
        SolnNumber = 0,
        Selected = 1,
        Notes = 2,
        ProdLine=3,
        Belt=4,
        DriveR=5,
        DriveN=6,
        dNRPM = 7,
        deltaRPM=8,
        ODR=9,
        RelCost=10,
        CD=11,
        deltaCD=12,
        BeltPull=13,
        Width=14,
        Noise=15,
        Freq=16,
        /// <summary>
        /// TorsStiff and ResFreq share 15 and 16 with Noise and Freq. They are the same column
        /// slot, and ToString on either number may give either name.
        /// </summary>
        TorsStiff=15,
        ResFreq=16,
        BWRatio=17
    }

    /// <summary>
    /// Defines the order of the solutions in the solution list.
    /// </summary>
    [Serializable]
    public enum SortCriteria
    {
        /// <summary>
        /// Members through NoiseFrequency count up from 0, giving 0 to 5. TorsStiff then continues
        /// at 6, so inserting a member above it shifts the earlier values but not 6 to 8.
        /// </summary>
        RelativeCost = 0,
        DrivenRpm,
        CD,
        ShaftPull,
        Noise,
        NoiseFrequency,
        TorsStiff = 6,
        ResFreq = 7,
        BWRatio = 8
    }

    #endregion
}

namespace Midelor.DF.Notes
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Critical notes flags for Drive.
    /// </summary>
    [Serializable, Flags]
    public enum DriveCriticalFlag : ulong
    {
        /// <summary>
        /// A ulong with one bit per note, so notes combine. There is room for up to 64 flags.
        /// </summary>
        Over6500 = 1UL << 0,
        WayOverdesigned = 1UL << 1,
        SBFlangesIntersect = 1UL << 2,
        PulleyIntersect = 1UL << 3,
        DRBushingTorqueExceeded = 1UL << 4,
        DNBushingTorqueExceeded = 1UL << 5,
        HPUnderdesignedNoHP = 1UL << 6,
        HPUnknown = 1UL << 7,
        BeltOverMaxSpeed = 1UL << 8,
        RimSpeedOverSpecified = 1UL << 9,
        NarrowPulleyMustHaveFlange = 1UL << 10,
        SmallerPulleyMustHaveFlange = 1UL << 11,
        SmallerPulleyMustBeNarrower = 1UL << 12
    }

    /// <summary>
    /// Non-Critical Notes flags for Drive
    /// </summary>
    [Serializable, Flags]
    public enum DriveNonCriticalFlag : ulong
    {
        NemaViolation = 1UL << 0,
        NoTakeup = 1UL << 1,
        SBNeedOneFlange = 1UL << 2,
        TooOverdesigned = 1UL << 3,
        PulleysMayIntersect = 1UL << 4,
        PastGrayRPM = 1UL << 5,
        Underdesigned = 1UL << 6,
        SBNarrowPulleyMustHaveFlange = 1UL << 7,
        SmallerPulleyMustBeNarrower = 1UL << 8
    }

    /// <summary>
    /// Critical notes flags for Driving Pulley.
    /// </summary>
    [Serializable, Flags]
    public enum DrCriticalFlag : int
    {
        None = 0,
        /// <summary>
        /// The bit order must match the order of the note texts, since a note's index follows from
        /// its bit.
        /// </summary>
        TooSmallForXsect = 1,   // order here with Notes idx dependence is crucial
        ShaftTooShort = 2,
        WrongBush = 4,
        Diameter = 8,
        Wider = 16,
        ShaftTooBig = 32,
        ShaftTooSmall = 64,
        RimSpeedOver6500 = 128,
        RimSpeedOverSpecified = 256,
        DynamicBalancingRequired = 512
    }

    /// <summary>
    /// Non-critical notes flags for Driving pulley
    /// </summary>
    [Serializable, Flags]
    public enum DrNonCriticalFlag: ulong
    {
        None = 0,
        /// <summary>
        /// Each value is one bit. 2048 is skipped, so the bits after it do not follow their
        /// neighbours without a gap.
        /// </summary>
        RequiresBoring = 1,
        SpecialOrder = 2,
        ShallowKeyway = 4,
        NoKeyway = 8,
        Heavy = 16,
        WiderThanBelt = 32,
        MPBShaftSizeWarning = 64,
        NonStockUserEntered = 128,
        BushingLargerThanShaft = 256,
        PulleyFixed = 512,
        NonACHEPulley = 1024,
        /// <summary>
        /// 2048 is not used, so NonCorrosionResistant is 4096.
        /// </summary>
        NonCorrosionResistant = 4096,
        NonSS = 8192,
        NonNP = 16384,
        SpecialOrderBushing = 32768,
        NonSSBushing = 65536,
        NonNPBushing = 131072,
        NonSSorNPBushing = 262144,
        NonMetricBushing = 524288,
        PulleyNeedsFlange = 1048576,
        MTO = 2097152,
        MTOMinReqd = 4194304,
        CH_DR_Chain_Conversion = 8388608
    }

    /// <summary>
    /// Critical notes flags for Driven Pulley.
    /// </summary>
    [Serializable, Flags]
    public enum DnCriticalFlag : int
    {
        None = 0,
        /// <summary>
        /// Same bit layout as DrCriticalFlag, and the order must match the note texts.
        /// </summary>
        TooSmallForXsect = 1,   // order here with Notes idx dependence is crucial
        ShaftTooShort = 2,
        WrongBush = 4,
        Diameter = 8,
        Wider = 16,
        ShaftTooBig = 32,
        ShaftTooSmall = 64,
        RimSpeedOver6500 = 128,
        RimSpeedOverSpecified = 256,
        DynamicBalancingRequired = 512
    }

    /// <summary>
    /// Non-critical notes flags for Driven pulley
    /// </summary>
    [Serializable, Flags]
    public enum DnNonCriticalFlag : ulong
    {
        None = 0,
        RequiresBoring = 1,
        SpecialOrder = 2,
        ShallowKeyway = 4,
        NoKeyway = 8,
        Heavy = 16,
        WiderThanBelt = 32,
        MPBShaftSizeWarning = 64,
        NonStockUserEntered = 128,
        BushingLargerThanShaft = 256,
        PulleyFixed = 512,
        NonACHEPulley = 1024,
        /// <summary>
        /// 2048 is not used here either, which keeps this layout the same as DrNonCriticalFlag.
        /// </summary>
        NonCorrosionResistant = 4096,
        NonSS = 8192,
        NonNP = 16384,
        SpecialOrderBushing = 32768,
        NonSSBushing = 65536,
        NonNPBushing = 131072,
        NonSSorNPBushing = 262144,
        NonMetricBushing = 524288,
        PulleyNeedsFlange = 1048576,
        MTO = 2097152,
        MTOMinReqd = 4194304,
        CH_DN_Chain_Conversion = 8388608
    }
}

namespace Midelor.DF
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Midelor.DF.Notes;
    using Midelor.Shared;
    using System.ComponentModel;

    /// <summary>
    /// Specifies the correct panel applying to the change.
    /// </summary>
    public enum DriveChangeCaller
    {
        CNInput,
        CNBelt,
        CNMotor,
        CNDrive,
        CNPulley,
        All
    }

    /// <summary>
    /// Specifies which caller is initiating a DriveChange event.
    /// </summary>
    [Flags]
    public enum DriveChangeCategory
    {
        /// <summary>
        /// The values are bits, so one change can report several categories, for example Belt |
        /// Speed = 0x11.
        /// </summary>
        None = 0x00,
        Belt = 0x01,
        Drive = 0x02,
        DR = 0x04,
        DN = 0x08,
        Speed = 0x10,
        CD = 0x20,
        Info = 0x40,
        Notes = 0x80,
        KnownComponents = 0x100
    }

    /// <summary>
    /// Describes the belt type
    /// </summary>
    [Serializable]
    public enum BeltType
    {
        Sync,
        V,
        RollerChain,
        CompetitiveSync,
        LightPowerAndPrecision,
        Unknown,
        Cog_Belt
    }

    /// <summary>
    /// Describes the applications that could be solved by DF3, including gearbox.
    /// </summary>
    [Serializable, Flags]
    public enum DriveProblemFlags : ulong
    {
        /// <summary>
        /// BUSHING TYPE: Do not care
        /// </summary>
        BushDontCare = 1UL << 10,   //  1024

        /// <summary>
        /// BUSHING TYPE: TLs acceptable
        /// <para> BushTL | BushQD | BushMPB: TL, QD, MPB</para>
        /// <para> BushTL | BushQD: TL, QD</para>
        /// <para> BushTL | BushMPB: TL, MPB</para>
        /// <para> BushQD | BushMPB: QD, MPB</para>
        /// </summary>
        BushTL = 1UL << 11,         //  2048

        /// <summary>
        /// QD bushings are acceptable. It combines with BushTL and BushMPB as listed above.
        /// </summary>
        BushQD = 1UL << 12,         //  4096

        /// <summary>
        /// When BushMPB and some option flag is specified, then that option flag is
        /// considered NOT optional. MPB must have all Option Flag specifications.
        /// </summary>
        BushNoMPB = 1UL << 13,      //  8192
        /// <summary>
        /// These ask for metric bushings on the driving and driven side separately.
        /// </summary>
        BushDRMetric = 1UL << 14,   // 16384
        BushDNMetric = 1UL << 15,   // 32768

        /// <summary>
        /// DRIVE PARAMETERS: Use 12000 Hour Design Life
        /// </summary>
        Use12KLife = 1UL << 16,     // 65536

        /// <summary>
        /// DRIVE PARAMETERS: Use 6000 Hour Design Life
        /// </summary>
        Use6KLife = 1UL << 17,      // 131072

        /// <summary>
        /// BELT TYPE: Only solve for Roller Chain
        /// </summary>
        CalcRCHPOnly = 1UL << 18,   // 262144 

        /// <summary>
        /// DRIVE PARAMETERS: Include Mechatronics
        /// </summary>
        UseMechatronics = 1UL << 19, // 524288

        /// <summary>
        /// MATERIALS: PULLEY RUST PROOFED
        /// </summary>
        MaterialRustProof = 1UL << 20,   // 1048576

        /// <summary>
        /// MATERIALS: PULLEY NICKEL PLATED
        /// </summary>
        MaterialNickelPlate = 1UL << 21, // 2097152

        /// <summary>
        /// MATERIALS: PULLEY STAINLESS STEEL
        /// </summary>
        MaterialStainless = 1UL << 22,   // 4194304

        /// <summary>
        /// DRIVE PARAMETERS: USE HVAC RATINGS
        /// </summary>
        UseHVACRatings = 1UL << 23,      // 8388608

        /// <summary>
        /// BUSHING TYPE: MPB - (PLATFORM) acceptable
        /// </summary>
        BushMPB = 1UL << 24,             // 16777216

        /// <summary>
        /// In Manual Input, consider using singles.
        /// </summary>
        AppConsiderSingles = 1UL << 30,       // 1073741824 not-actually used
        /// <summary>
        /// From bit 31 upward the values need the ulong base type. Bit 32 and above do not fit in
        /// 32 bits.
        /// </summary>
        AppACHESpkts = 1UL << 31,             // 2147483648 not-actually used
        AppACHEBelts = 1UL << 32,             // 4294967296 not-actually used
        /// <summary>
        /// Bits 0 to 9 and 25 to 29 are not used in this enum.
        /// </summary>
        AppRollerChain = 1UL << 33,           // 8589934592   as in roller chain
        AppGearBox = 1UL << 34,               //17179869184
        AppKnownBeltLength = 1UL << 35,       //34359738368 not-actually used
        AppKnownBeltWidth = 1UL << 36,        //68719476736 not-actually used
        AppKnownDriveR = 1UL << 37,           //137438953472 
        AppKnownDriveN = 1UL << 38,           //274877906944
        AppUseLowSpeedSF = 1UL << 39,         // 549755813888
        AppUseNEMA = 1UL << 40,               //1099511627776 
        AppUseNEMAFrame = 1UL << 41,          //2199023255552
        AppGoSurvey = 1UL << 42,              //4398046511104
        AppRollerChainSavingsOverRide = 1UL << 43,   //8796093022208
        AppNEMASavingsOverRide = 1UL << 44,     //17592186044416
        AppConsiderPowerBand = 1UL << 45,       // 35184372088832
        AppDRUseABSheaves = 1UL << 46,        // 70368744177664 
        AppDNUseABSheaves = 1UL << 47,        // 140737488355328
        AppUseDynamicBalanceEquation = 1UL << 48,    // 281474976710656  
        AppDRIsVP = 1UL << 49,             // 562949953421312  
        AppDNIsVP = 1UL << 50,             // 1125899906842624
        AppUseLightDutyPulleys = 1UL << 51,      // 2251799813685248
        AppUseMediumDutyPulleys = 1UL << 52,    // 4503599627370496
        AppBatchProcessMode = 1UL << 53,      // 9007199254740992
        AppBETAmode = 1UL << 54,              // 18014398509481984
        AppKnownDrive = 1UL << 55,              // 36028797018963968
        IsDoneCalculating = 1UL << 58
    }

    [Serializable, Flags]
    public enum DesignTypeFlags : ulong
    {

        /// <summary>
        /// Each value is one bit, so a design can carry several types at once, for example
        /// NewDesign | ProblemSolved.
        /// </summary>
        NewDesign = 1UL << 0,

        KnownDrive = 1UL << 1,     //  aka Find Belts With Drive or demand drive

        FindTension = 1UL << 2,

        BMMS = 1UL << 3,

        CalcDrive = 1UL << 4,      // aka Find best drives with known belt 

        FindCD = 1UL << 5,

        /// <summary>
        /// Completed solution of problem without modification of specs
        /// </summary>
        ProblemSolved = 1UL << 6,

        /// <summary>
        /// Optimized solution of problem (used found output data and handicaps on belt, pullies, center distance)
        /// </summary>
        BIROptimized = 1UL << 7,

        /// <summary>
        /// Solution for a Diagnostic Dump, Engineering-only data
        /// </summary>
        DiagDump = 1UL << 8, 

        /// <summary>
        /// Only calculate roller chain hp replacement for a conventional belt drive
        /// </summary>
        CalcRollerChainReplacement = 1UL << 9, 

        Synchronous = 1UL << 56, FirstTimeDesign = 1UL << 57,   // free bits: 10-55 are DriveProblemFlags in ProblemFlags
        Standard = 1UL << 59, BandVBelt = 1UL << 60,

        /// <summary>
        /// Covers bits 0, 2, 3, 4 and 5, which is 1+4+8+16+32 = 61. KnownDrive (bit 1) and bits 6
        /// to 9 are not included.
        /// </summary>
        AllFlags = (1UL << 0) | (1UL << 2) |
           (1UL << 3) | (1UL << 4) | (1UL << 5)
    }

    [Serializable, Flags]
    public enum PulleyFlags : ulong
    {
        /// <summary>
        /// Zero means no pulley preference was given. The other members are bits that can be
        /// combined.
        /// </summary>
        Unspecified = 0,
        Standard = 1UL << 0,
        Stainless = 1UL << 1,
        NickelPlated = 1UL << 2,
        VBLightDuty = 1UL << 3,
        VBMultiDuty = 1UL << 4
    }

    [Serializable, Flags]
    public enum BushingTypeFlags : ulong
    {
        /// <summary>
        /// Zero means no bushing preference was given. QD, TL and MPB can be combined to accept
        /// several types.
        /// </summary>
        Unspecified = 0,
        QD = 1UL << 0,
        TL = 1UL << 1,
        MPB = 1UL << 2
    }
}
