/*
 * Declares the enums whose member names pick engineering constants, plus a static class of size
 * limits. Pulley and bushing members are looked up by their exact member name as both database
 * columns and dictionary keys, so renaming a member changes which column is read. HPConst,
 * TensConst, PulConst, GenConst and StrConst fix every value explicitly, counting up from 0 with
 * no gaps. BushConst relies on declaration order instead.
 */
using System;

namespace Midelor.DataMgmt.Catalog
{
    /// <summary>
    /// Size limits visible only inside this assembly; const values are copied into the callers when
    /// they are compiled.
    /// </summary>
    static class ConstSz
    {
        internal const Int32 MAX_STR_CONST = 16;
        internal const Int32 MAX_GENERAL_CONST = 32;
        internal const Int32 MAX_BELT_LENGTHS = 250;
        internal const Int32 MAX_WIDTH_STRANDS = 40;
        internal const Int32 MAX_WIDTH_CONSTANT = 32;
        internal const Int32 MAX_BREAK_POINTS = 32;
        internal const Int32 MAX_SIZE_DIAMETER_TEETH = 100;
        internal const Int32 MAX_WIDTH_GROOVES = 64;
    }

    /// <summary>
    /// Values are written out from 0 through 39, so moving members around leaves each value
    /// unchanged.
    /// </summary>
    public enum HPConst : int
    {
        P_FATCON1 = 0,
        P_C1HP = 1,
        P_FATCON2 = 2,
        P_C2HP = 3,
        P_FATCON3 = 4,
        P_CLCM = 5,
        P_PCHPK7 = 6,
        P_FATCON4 = 7,
        P_Pitch = 8,
        P_EXF1 = 9,
        P_BLCF = 10,
        P_EXF2 = 11,
        P_ALCF = 12,
        P_SRFact = 13,
        P_ThetaMult = 14,
        P_PCHP1 = 15,
        P_FactGMult = 16,
        P_PCHP2 = 17,
        P_PCHP3 = 18,
        P_PCHPK6 = 19,
        P_WCFa = 20,
        P_WCFb = 21,
        P_WCFc = 22,
        P_12K1 = 23,
        P_12K2 = 24,
        P_12K3 = 25,
        P_12K4 = 26,
        P_6K1 = 27,
        P_6K2 = 28,
        P_6K3 = 29,
        P_6K4 = 30,
        P_SFAddOn = 31,
        P_Qo = 32,
        P_PBBoostMultiplier = 33,
        P_HVAC_K1 = 34,
        P_HVAC_K2 = 35,
        P_HVAC_K3 = 36,
        P_HVAC_K4 = 37,
        P_HVAC_K6 = 38,
        P_HVAC_K7 = 39
    }

    /// <summary>
    /// Explicit values 0 through 19, so a member's value stays the same when the declaration order
    /// changes.
    /// </summary>
    public enum TensConst : int
    {
        P_StatTenMult = 0,
        P_LCF = 1,
        P_MinTen = 2,
        P_TISCSet = 3,
        P_DF = 4,
        P_DefDistDivider = 5,
        P_TSSConst1 = 6,
        P_TSSConst2 = 7,
        P_Ten1 = 8,
        P_Ten2 = 9,
        P_TTConst1 = 10,
        P_BPConst1 = 11,
        P_RPM1 = 12,
        P_NemaTable = 13,
        P_STXNewLo = 14,
        P_STXNewHi = 15,
        P_STXUseLo = 16,
        P_STXUseHi = 17,
        P_DF_PB = 18,
        P_MaxTensile = 19
    }

    /// <summary>
    /// Each name is read as a column of EngConst_Pulley and used as a key by PULLEY_DATA_TYPE;
    /// adding a member without a matching column gives it 0.0 in Load.
    /// </summary>
    public enum PulConst : int
    {
        P_PDOD = 0,
        P_A_PD_Adj = 1,
        P_A_OD_Adj = 2,
        P_A_Adj_At = 3,
        P_LargestFlanged = 4,
        P_Flin1 = 5,
        P_Flin2 = 6,
        P_FlangeMaxOD = 7,
        P_UseDatum = 8,
        P_PitchPreferred = 9,
        P_DDOD = 10,
        P_DDPD = 11,
        P_ABStdDDOD = 12,
        P_ABStdDDPD = 13,
        P_Wr2 = 14,
        P_VBIsVariablePitch = 15,
        P_VBIsLightDuty = 16
    }

    /// <summary>
    /// No explicit values, so members number 0 through 21 in order, and inserting one shifts every
    /// later value. The names must match the EngConst_Bushing columns exactly, including the
    /// lowercase p of p_TestConstant, because the column check compares strings case-sensitively.
    /// </summary>
    enum BushConst : int
    {
        P_NoBolts,
        P_BoltSize,
        P_BoltTorque_Lb_In,
        P_T_Lb_Ft,
        P_T_Lb_In,
        P_T_Cap_Ft_Lb,
        P_LargestThruBore,
        P_OutsideDia,
        P_FlangeThickness,
        P_BoltCircle,
        P_IndustryMinBore,
        P_IndustryMaxBore,
        P_MidelorReboreMinBore,
        P_CatalogMinBore,
        P_CatalogMaxBore,
        P_ReboreMaxStKW,
        P_ReboreMaxShKW,
        P_ReboreMaxBore,
        P_IndustryMaxStKW,
        P_IndustryMaxShKW,
        P_IndustryMaxNKW,
        p_TestConstant
    }

    /// <summary>
    /// Explicit values 0 through 40 keep each value fixed if members are reordered.
    /// </summary>
    public enum GenConst : int
    {
        P_PBMult1 = 0,
        P_H_Noise = 1,
        P_PBMult2 = 2,
        P_N1_Noise = 3,
        P_N2_Noise = 4,
        P_MinPulleySize = 5,
        P_Metric = 6,
        P_exf7 = 7,
        P_exf8 = 8,
        P_exf9 = 9,
        P_exf10 = 10,
        P_Pulley1 = 11,
        P_RideOut = 12,
        P_BeltMass = 13,
        P_NEMARequired = 14,
        P_NotForNewDesign = 15,
        P_SmallPitch = 16,
        P_MinRPMAllowed = 17,
        P_PB_BeltMass = 18,
        P_MatchedBelts = 19,
        P_Preferred = 20,
        P_FakePulleys = 21,
        P_PAOnly = 22,
        P_RollerChainReplace = 23,
        P_STM_Adjustment = 24,
        P_PB_STM_Adjustment = 25,
        P_MaxBeltSpeed = 26,
        P_AllowShowPrice = 27,
        P_NemaApplicable = 28,
        P_BeltModulus = 29,
        P_CanUseMechatronics = 30,
        P_StandardTopWidth = 31,
        P_HasSingles = 32,
        P_HasPowerBands = 33,
        P_HasJoinedBelts = 34,
        P_MaxODR3_5 = 35,
        P_MaxODR3_0 = 36,
        P_PCCUnderDesignOverSF = 37,
        P_Predator = 38,
        P_Micro_V = 39,
        P_Polyflex = 40
    }

    /// <summary>
    /// Explicit values 0 through 12 keep each member's number independent of its position.
    /// </summary>
    public enum StrConst : int
    {
        P_HPEq = 0,
        P_TensionEq = 1,
        P_CDEq = 2,
        P_ShaftPullEq = 3,
        P_TUInstEq = 4,
        P_DiameterEq = 5,
        P_SFEq = 6,
        P_NoiseEq = 7,
        P_LifeEq = 8,
        P_NickName = 9,
        P_HPEq_Alternate = 10,
        P_ImageFile = 11,
        P_WebSite = 12
    }
}
