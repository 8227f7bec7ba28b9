/*
 * Defines the unit enums for the measured quantities, each listing its units. Most carry a
 * LocalizedEnumConverter TypeConverter. ListAttribute tags put members under named lists, and a
 * member may carry no tag or several. IUnits describes a value paired with its unit, exposed both
 * through methods and through properties. The unit goes through it as object, so implementers and
 * callers have to cast to the specific enum.
 */
using System;
using System.ComponentModel;

namespace Midelor.Shared.Units
{
    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter<ShortMassList>))]
    public enum MassUnitType
    {
        /// <summary>
        /// Implicit values: lb is 0 and kg is 1; kg is also a member of ForceUnitType, but the two
        /// are distinct types.
        /// </summary>
        [ListAttribute("ShortMassList")]
        lb,
        [ListAttribute("ShortMassList")]
        kg
    }

    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter<ShortForceList>))]
    public enum ForceUnitType
    {
        [ListAttribute("ShortForceList")]
        lbf = 0,
        [ListAttribute("ShortForceList")]
        N,
        [ListAttribute("ShortForceList")]
        kg
    }

    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter<ShortPowerList>))]
    public enum LoadUnitType
    {
        /// <summary>
        /// Mixes power and torque units. The untagged W, ps and the last five take implicit values,
        /// so the order fixes them: W is 2, ps is 7, and W_rad_sec through ft_lbs_sec are 10
        /// through 14.
        /// </summary>
        [ListAttribute("ShortPowerList")]
        hp = 0,
        [ListAttribute("ShortPowerList")]
        kw,
        W,
        [ListAttribute("TorquePowerList")]
        Nm,
        [ListAttribute("TorquePowerList")]
        KgM,
        [ListAttribute("TorquePowerList")]
        LbIn,
        [ListAttribute("TorquePowerList")]
        LbFt,
        ps,
        [ListAttribute("TorquePowerList")]
        BHP,
        [ListAttribute("TorquePowerList")]
        edgeKw,
        W_rad_sec, hp_rpm, kW_RPM, hp_100rpm, ft_lbs_sec
    }

    /// <summary>
    /// Uses the non-generic LocalizedEnumConverter, unlike the other enums here, which name a list
    /// type.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum TorqueUnitType
    {
        [ListAttribute("ShortTorqueList")]
        Nm = 0,
        [ListAttribute("ShortTorqueList")]
        LbFt,
        [ListAttribute("ShortTorqueList")]
        LbIn,
        [ListAttribute("ShortTorqueList")]
        KgM
    }

    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
    public enum TemperatureUnitType
    {
        C = 0,
        F
    }

    /// <summary>
    /// ft and m carry no ShortLengthList tag, unlike inch and mm.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter<ShortLengthList>))]
    public enum LengthUnitType
    {
        [ListAttribute("ShortLengthList")]
        inch = 0,
        [ListAttribute("ShortLengthList")]
        mm,
        ft,
        m
    }

    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter<PowerList>))]
    public enum PowerUnitType
    {
        [ListAttribute("PowerList")]
        hp = 0,
        [ListAttribute("PowerList")]
        kw,
        W,
        ps
    }

    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
    public enum TimeUnitType
    {
        sec = 0,
        min,
        hr,
        day
    }

    /// <summary>
    /// A Flags enum whose values are powers of two, so units combine bitwise: outside|pitch is 5.
    /// Normal is 64, leaving 16 and 32 unassigned. outside and pitch each carry two list tags.
    /// </summary>
    [Serializable]
    [Flags]
    public enum DiameterType
    {
        [ListAttribute("VDatum")]
        [ListAttribute("VOutside")]
        outside = 1,
        [ListAttribute("VDatum")]
        datum = 2,
        [ListAttribute("VDatum")]
        [ListAttribute("VOutside")]
        pitch = 4,
        [ListAttribute("Sync")]
        teeth = 8,
        Normal = 64
    }

    /// <summary>
    /// Starts at 1, so default(SpeedUnitType), which is 0, is no named member.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
    public enum SpeedUnitType
    {
        MetersPerSec = 1,
        MMPerSec,
        MetersPerMin,
        KmPerHour,
        InPerSec,
        FeetPerMin,
        FeetPerSec,
        MilesPerHour
    }

    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
    public enum AngularRotationUnitType
    {
        rad = 0,
        deg,
        pi
    }

    /// <summary>
    /// Also starts at 1, so a zero value names no unit.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
    public enum AngularSpeedUnitType
    {
        RadPerSec = 1,
        RevolutionsPerMin,
        RevolutionsPerSec,
        RadPerMin,
        ArcMinuteSpeed,
        DegPerSec,
        DegPerMin,
    }

    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
    public enum AccelerationUnitType
    {
        MetersPerSecSq = 0,
        MMPerSecSq,
        MetersPerMinSq,
        Gravity,
        InPerSecSq,
        FeetPerSecSq,
        FeetPerMinSq
    }

    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
    public enum AngularAccelerationUnitType
    {
        RadPerSecSq = 0,
        DegPerSecSq,
        RevPerSecSq,
        RadPerMinSq,
        DegPerMinSq,
        RevPerMinSq
    }

    [Serializable]
    public enum TorsionalStiffnessUnitType
    {
        inlbperrad = 0,
        Nmperrad
    }

    [Serializable]
    public enum LinearStiffnessUnitType
    {
        lbfpermm = 0,
        Npermm
    }

    [Serializable]
    public enum InertiaUnitType
    {
        lbinss = 0,
        Kgmm
    }

    [Serializable]
    public enum PressureUnitType
    {
        MPa = 0,
        psi
    }

    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
    public enum DensityUnitType
    {
        gpercubiccm = 0,
        lbpercubicin
    }

    /// <summary>
    /// Value-with-units contract; units are typed as object so one interface serves every unit
    /// enum, and callers cast the result.
    /// </summary>
    public interface IUnits
    {
        Double GetValue();
        object GetUnits();

        void SetValue(Double value);
        void SetUnits(object units);

        Double UnitsValue { get; set; }
        object UnitsType { get; set; }

        /// <summary>
        /// A string form of the unit, alongside the object-typed UnitsType.
        /// </summary>
        String UnitsTypeStr { get; set; }

        /// <summary>
        /// The conversion target is passed as object, like the units themselves.
        /// </summary>
        void Convert(object unitConversion);
    }
}
