using System;

namespace Midelor.DataMgmt
{
    // The engine's flag words. Inputs are the problem's uiProblemFlags, which 002 builds from
    // DesignTypeFlags | DriveProblemFlags (Design.cs); outputs are the solution's words that
    // 002's NoteList reads (DriveCriticalFlag, DriveNonCriticalFlag, DriveNoteFlag,
    // DrCriticalFlag, DrNonCriticalFlag, SolutionFlags). A bit here must be the bit of the 002
    // member of the same meaning. An input the program never sends is 0 as a mask and -1 as a
    // bit index: it never tests true.

    /// <summary>
    /// Bushing and belt choice masks of uiProblemFlags (tested with a (uint) cast; BW_KNOWN,
    /// above 32 bits, with a (ulong) cast).
    /// </summary>
    public enum DF_Problem_Flags : ulong
    {
        BUSH_AUTO = 1u << 10,       // DriveProblemFlags.BushDontCare
        BUSH_TAPER = 1u << 11,      // DriveProblemFlags.BushTL
        BUSH_QD = 1u << 12,         // DriveProblemFlags.BushQD
        ALLOW_NOBUSH = 0,
        LDICE_HI = 0,
        BELT_PREF = 0,
        BW_KNOWN = 1UL << 36,       // DriveProblemFlags.AppKnownBeltWidth
        ALLOW_1RIB = 0,
        ALLOW_NARROW = 0
    }

    /// <summary>
    /// Bit indexes of uiProblemFlags for the rating choices.
    /// </summary>
    public enum DFProblemFlags
    {
        TwelveDegree = 16,          // DriveProblemFlags.Use12KLife
        Unsteady = 17,              // DriveProblemFlags.Use6KLife
        HVAC = 23,                  // DriveProblemFlags.UseHVACRatings
        Fixed = 36,                 // DriveProblemFlags.AppKnownBeltWidth
        Adjustable = -1
    }

    /// <summary>
    /// Bit indexes: prp* are inputs in uiProblemFlags; drbCC* go to uiCriticalFlags
    /// (DriveCriticalFlag), dbb* to uiDriveProblemFlags (DriveNonCriticalFlag, SolutionFlags) and
    /// drbNC*/dbNC* to uiDriveNotes (DriveNoteFlag; bits 40 and up have no note in 002).
    /// </summary>
    public enum Defines
    {
        prpSkip = -1,
        prpSelDriveSame = -1,
        prpKnownBeltExists = 55,    // DriveProblemFlags.AppKnownDrive
        prpMaxCCUsed = -1,
        prpNotTorqueSensing = -1,
        prpTorqueBasedDesign = -1,
        prpTorqueBasedDelivery = -1,
        prpTorqueMeasPower = -1,

        drbCCDrPostCorHPOver = 1,                       // WayOverdesigned
        drbCCCritActCCInterferePulleyFlanges = 2,       // SBFlangesIntersect
        drbCCActCCInterferePulleys = 3,                 // PulleyIntersect
        drbCCUnableToDeterminePCHP = 7,                 // HPUnknown
        drbCCBeltSpeedExceeded = 8,                     // BeltOverMaxSpeed
        drbCCDrPNotWideEnough = 10,                     // NarrowPulleyMustHaveFlange
        drbCCPulleyFlangeProblemYesNo = 11,             // SmallerPulleyMustHaveFlange
        drbCCPulleyFaceWidthEqualBeltYesNo = 12,        // SmallerPulleyMustBeNarrower

        dbbDrivePulleyLessThanNEMAMinimum = 0,          // NemaViolation
        dbbTakeupCCNotAchievable = 1,                   // NoTakeup
        dbbPulleyFaceWidthAndFlanges = 2,               // SBNeedOneFlange
        dbbDrPostCorHPOver225Times = 3,                 // TooOverdesigned
        dbbInstCCInterferePulleys = 4,                  // PulleysMayIntersect
        dbbDrRPMExceedsUpperLimit = 5,                  // PastGrayRPM
        dbbDrActual_LessThanEqualHalfAdjusted = 6,      // Underdesigned
        dbbFacevToloNarrowProblem = 7,                  // SBNarrowPulleyMustHaveFlange
        dbbFACTORY_USED_POST_DATE = 63,                 // SolutionFlags.DontShowDrivePrice

        drbNCPulleyProblemDriveHP_29AndNotMeetMinimumNEMA = 0,  // NonNemaDrive
        drbNCSpecialOrderBelt = 1,                      // SpecialOrder
        drbNCBeltWeightExceedsLimit = 2,                // BeltHeavy
        drbNCAccurateMeasureHiHPwithBool = 3,           // Overdesigned
        drbNCMatchedBeltsRequired = 5,                  // MatchedBelts
        drbNCAnUnderDesignResult = 6,                   // UnderDHP
        drbNCDrivePulleyBelowNEMAMinimum = 7,           // NonNEMAUnderNEMA
        dbNCSafetyFactorResult = 11,                    // SFLessThanOne
        drbNCSyncBeltWidthNotSameAsInputBeltWidth = 14, // BeltWidthUserEntered
        drbNCFlangenessShouldBeInstalledOnPulley = 17,  // SBNeedTwoFlange
        drbNCSmallWayBearingSpeed = 18,                 // SBDROverRPM
        drbNCMicroVMultiPiece = 23,                     // PolyFlexNote
        drbNCMITminExactMatch = 24,                     // MinTenUsed
        drbNCInstCCDoesNotMeetMinCCMaintenance = 25,    // NoInstall
        drbNCBothDrivenBushingsNotSameDivision = 26,    // MisMatchedBushings
        drbNCAlternateBeltChoices = 27,                 // NonACHEBelt
        drbNCMultiStrandLowerDesignThanStandard = 29,   // UserRequestedNonPwrBand
        drbNCSyncKBelt_NotEqualTo_SolutionBelt = 31,    // NotRequestedWidth
        drbNCSingleStrandHigherDesignThanStandard = 32, // UserRequestedPwrBandOnly
        drbNCForSecondaryDriveUsePredatorThenBushing = 34,  // PredatorOK
        drbNCPeakValuesUsedForSheaveSelection = 35,     // PeakValuesUsed
        drbNCNEMAMinimumNotFound = 36,                  // NoNemaInfo
        drbNCCenterDistanceDiaRatioTooCloseForFlanged = 37, // AllignmentCritical
        drbNCMadeToOrderNoMinimum = 38,                 // MTO
        drbNCPossibleMinimumOrderRequired = 39,         // MTOMinReqd
        drbNCTorquePowerConverted = 40,
        drbNCExpCollectDim = 41,
        drbNCDriveRatioNot1 = 42,
        drbNCDriveProblemMightNeedAnotherBelt = 43,
        drbNCMaxCCDoesNotMeetMinOrActCCReq = 44,
        drbNCBeltEstLifeMinimum = 45,
        drbNCAvailable3deltaMetricPulleyIfNeeded = 46
    }

    /// <summary>
    /// Material, metric and pulley-kind masks of uiProblemFlags.
    /// </summary>
    public static class DF_Values
    {
        public const ulong DF_METRIC = 1UL << 14;            // DriveProblemFlags.BushDRMetric
        public const ulong DF_METRIC_DN = 1UL << 15;         // DriveProblemFlags.BushDNMetric
        public const ulong DF_WATERTIGHT_OEM = 1UL << 20;    // DriveProblemFlags.MaterialRustProof
        public const ulong DF_FERROUS = 1UL << 21;           // DriveProblemFlags.MaterialNickelPlate
        public const ulong DF_STAINLESS = 1UL << 22;         // DriveProblemFlags.MaterialStainless
        public const ulong DF_ADHE = 1UL << 31;              // DriveProblemFlags.AppACHESpkts
        public const ulong DF_ADJUSTABLE_PITCH = 1UL << 49;  // DriveProblemFlags.AppDRIsVP
        public const ulong DF_FIXED_CENTER = 0;
        public const ulong DF_FLANGE_ONLY = 0;
        public const ulong DF_LARGE_LOCKING_CLAMPING = 0;
        public const ulong DF_VERSA_JOIN_QD = 0;
    }

    /// <summary>
    /// Pulley note masks of uiDRNotes/uiDNNotes (DrNonCriticalFlag); bits 23 and up have no note
    /// in 002.
    /// </summary>
    public static class Nf
    {
        public const ulong NOTE_BUSHING_DOESNT_FIT = 1;               // RequiresBoring
        public const ulong NOTE_NON_STOCK_PULLEY = 2;                 // SpecialOrder
        public const ulong NOTE_SHALLOW_KEY_BUSHING = 4;              // ShallowKeyway
        public const ulong NOTE_NO_KEY_BUSHING = 8;                   // NoKeyway
        public const ulong NOTE_PULLEY_OVER_50 = 16;                  // Heavy
        public const ulong NOTE_PULLEY_WIDER_THAN_BELT = 32;          // WiderThanBelt
        public const ulong NOTE_NO_PULLEY_REQD = 512;                 // PulleyFixed
        public const ulong NOTE_NON_STOCK_PULLEY_REQ = 1024;          // NonACHEPulley
        public const ulong NOTE_REQ_COATING_PULLEY = 4096;            // NonCorrosionResistant
        public const ulong NOTE_STAINLESS_PULLEY = 8192;              // NonSS
        public const ulong NOTE_NICKEL_PULLEY = 16384;                // NonNP
        public const ulong NOTE_STAINLESS_BUSHING = 65536;            // NonSSBushing
        public const ulong NOTE_NICKEL_BUSHING = 131072;              // NonNPBushing
        public const ulong NOTE_REQ_COATING_BUSHING = 262144;         // NonSSorNPBushing
        public const ulong NOTE_METRIC_INCHWORMHOLE = 524288;         // NonMetricBushing
        public const ulong NOTE_MTO_CON_QTY = 2097152;                // MTO
        public const ulong NOTE_MTO_ALLOWED_MIN = 4194304;            // MTOMinReqd
        public const ulong NOTE_WEDGE_HOLED_PULLEY = 1UL << 23;
        public const ulong NOTE_DELETE_ALL_ITEMS_NOCHANGE = 1UL << 24;
    }

    /// <summary>
    /// Pulley problem masks of uiDRProblemFlags/uiDNProblemFlags (DrCriticalFlag).
    /// </summary>
    public static class PRo
    {
        public const ulong SOLN_PROBLEM_SIZE_OUTSIDE_CATALOG = 1;               // TooSmallForXsect
        public const ulong SOLN_PROBLEM_SHAFT_TOO_SHORT = 2;                    // ShaftTooShort
        public const ulong SOLN_PROBLEM_WRONG_BUSHING_BORE = 4;                 // WrongBush
        public const ulong SOLN_PROBLEM_OD_EXCEEDS_MAX_DIM = 8;                 // Diameter
        public const ulong SOLN_PROBLEM_TOP_WIDTH_EXCEEDS_MAX_DIM = 16;         // Wider
        public const ulong SOLN_PROBLEM_PULLEY_BORE_TOO_LARGE = 32;             // ShaftTooBig
        public const ulong SOLN_PROBLEM_PULLEY_BORE_NON_STOCK = 64;             // ShaftTooSmall
        public const ulong SOLN_PROBLEM_CENTER_GROOVE_OD_EXCEEDS_RIM_SPEED = 128;   // RimSpeedOver6500
        public const ulong SOLN_PROBLEM_RIM_SPEED_EXCEEDS_LIMIT = 256;          // RimSpeedOverSpecified
        public const ulong SOLN_PROBLEM_SR_BELT = 512;                          // DynamicBalancingRequired
    }

    /// <summary>
    /// Masks of uiCriticalFlags (DriveCriticalFlag); the QUESTION_* inputs are never sent.
    /// </summary>
    public static class CIF
    {
        public const ulong PRED_RIM_SPEED_EXCEEDS_6500 = 1UL << 0;     // Over6500
        public const ulong PRED_DR_BELOW_MIN_BUSH_TORQUE = 1UL << 4;   // DRBushingTorqueExceeded
        public const ulong PRED_DN_BELOW_MIN_BUSH_TORQUE = 1UL << 5;   // DNBushingTorqueExceeded
        public const ulong PRED_RIM_SPEED_EXCEEDS_LIMIT = 1UL << 9;    // RimSpeedOverSpecified
        public const ulong QUESTION_STEEL_REINF_BELT_PENDING = 0;
        public const ulong QUESTION_STEEL_REINF_BELT_CLOSED = 0;
    }

    /// <summary>
    /// Question masks of uiProblemFlags; the program asks none of them, so none is ever set.
    /// </summary>
    public static class QVf
    {
        public const ulong QUESTION_DRIVEN_CENTER_ONLY_PENDING = 0;
        public const ulong QUESTION_DRIVEN_CENTER_ONLY_CLOSED = 0;
        public const ulong QUESTION_DRIVEN_DIMENSIONS_ARE_METRIC_PENDING = 0;
        public const ulong QUESTION_DRIVEN_DIMENSIONS_ARE_METRIC_CLOSED = 0;
        public const ulong QUESTION_DRIVING_DIMENSIONS_ARE_METRIC_PENDING = 0;
        public const ulong QUESTION_DRIVING_DIMENSIONS_ARE_METRIC_CLOSED = 0;
        public const ulong QUESTION_NICKEL_PENDING = 0;
        public const ulong QUESTION_NICKEL_CLOSED = 0;
        public const ulong QUESTION_NON_STOCK_PULLEY_PENDING = 0;
        public const ulong QUESTION_NON_STOCK_PULLEY_CLOSED = 0;
        public const ulong QUESTION_NO_BUSHING_PENDING = 0;
        public const ulong QUESTION_NO_BUSHING_CLOSED = 0;
        public const ulong QUESTION_QD_PENDING = 0;
        public const ulong QUESTION_QD_CLOSED = 0;
        public const ulong QUESTION_REQ_COATING_PENDING = 0;
        public const ulong QUESTION_REQ_COATING_CLOSED = 0;
        public const ulong QUESTION_STAINLESS_PENDING = 0;
        public const ulong QUESTION_STAINLESS_CLOSED = 0;
        public const ulong QUESTION_TAPER_LOCK_PENDING = 0;
        public const ulong QUESTION_TAPER_LOCK_CLOSED = 0;
    }

    /// <summary>
    /// Diagnostic masks of uiProblemFlags.
    /// </summary>
    public static class DiF
    {
        public const ulong DIAG_SHOW_TENS_DETAIL = 1UL << 8;     // DesignTypeFlags.DiagDump
    }
}
