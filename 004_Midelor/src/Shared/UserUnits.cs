/*
 * Holds the display-unit choice for each belt-drive quantity (power, force, torque, lengths,
 * weight, speed, inertia, torsional stiffness) and turns raw numbers into formatted strings in
 * those units. UnitScheme fills every unit from one of two presets, metric or US customary, and
 * can be copied, cloned or compared field by field. Its Format methods take a value in a source
 * unit, usually inches, lbf, hp, lb or feet per minute, and pass it with the chosen target unit to
 * the Length, Force, Mass, Load, Speed and Torque formatters. UnitSchemeBase carries the name and
 * read-only flag that every scheme shares, plus name-based equality.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Xml.Serialization;
using Midelor.Shared.Units;
 
namespace Midelor.Shared
{
    /// <summary>
    /// A complete set of target units, one field per quantity, with the formatting helpers that
    /// apply them. The weight and install-weight units are kept in step, so a change to either one
    /// changes both.
    /// </summary>
    [Serializable ()]
    public class UnitScheme : UnitSchemeBase
    {
        
        /// <summary>
        /// A parameterless constructor for serialization. It builds the US customary preset under a
        /// temporary name, so a scheme deserialized without some unit values still has every field
        /// set.
        /// </summary>
        public UnitScheme()
            : this (false, "TempUS")
        {
        }

        /// <summary>
        /// Both branches of the preset constructor and the copy constructor overwrite these initial
        /// values, so a new scheme's starting units are the ones those constructors assign.
        /// </summary>
        private TorqueUnitType _BoltTorqueUnits = TorqueUnitType.LbIn;
        private SpeedUnitType _BeltSpeedUnits = SpeedUnitType.FeetPerMin;
        private LoadUnitType _DesignPowerUnits;
        private LoadUnitType _RatedPowerUnits;
        private ForceUnitType _BeltPullUnits;
        private LengthUnitType _CDUnits;
        private LengthUnitType _TWUnits;
        private MassUnitType _WeightUnits;
        private LengthUnitType _BoreUnits;
        private LengthUnitType _PitchDiameterUnits;
        private ForceUnitType _StaticTensionUnits;
        private LengthUnitType _DeflectionDistanceUnits;
        private ForceUnitType _DeflectionForceUnits;
        private InertiaUnitType _InertiaUnits;
        /// <summary>
        /// The spelling of this field is repeated in the copy constructor, CopyToMe, the equality
        /// operator and both preset checks, so renaming it means editing all of them.
        /// </summary>
        private TorsionalStiffnessUnitType _TorsionalStuffnessUnits;
        /// <summary>
        /// This is a force unit that tracks the mass unit in _WeightUnits. The WeightUnits and
        /// InstallWeightUnits setters keep the two paired as lb with lbf, or kg with kg.
        /// </summary>
        private ForceUnitType _InstallWeightUnits;

        /// <summary>
        /// This constructor does not chain to a base constructor, so UnitSchemeBase's default
        /// constructor runs first and sets a temporary name that is replaced here. Passing true
        /// selects the metric preset and false the US one; each branch assigns all sixteen unit
        /// fields.
        /// </summary>
        public UnitScheme(bool ismetric, string name)
        {
            _Name = name;
            if (ismetric)
            {
                _BeltPullUnits = ForceUnitType.N;
                _BoltTorqueUnits = TorqueUnitType.Nm;
                _BeltSpeedUnits = SpeedUnitType.MetersPerSec;
                _BoreUnits = LengthUnitType.mm;
                _CDUnits = LengthUnitType.mm;
                _DeflectionDistanceUnits = LengthUnitType.mm;
                _DeflectionForceUnits = ForceUnitType.kg;
                _DesignPowerUnits = LoadUnitType.kw;
                _WeightUnits = MassUnitType.kg;
                _PitchDiameterUnits = LengthUnitType.mm;
                _RatedPowerUnits = LoadUnitType.kw;
                _StaticTensionUnits = ForceUnitType.N;
                _TWUnits = LengthUnitType.mm;
                _InertiaUnits = InertiaUnitType.Kgmm;
                _TorsionalStuffnessUnits = TorsionalStiffnessUnitType.Nmperrad;
                // Both presets are marked read-only whatever the name is. Clone(true) or CopyToMe
                // can clear the flag on a copy.
                unitsreadonly = true;
                _InstallWeightUnits = ForceUnitType.kg;
            }
            else
            {
                _BeltPullUnits = ForceUnitType.lbf;
                _BoltTorqueUnits = TorqueUnitType.LbIn;
                _BeltSpeedUnits = SpeedUnitType.FeetPerMin;
                _BoreUnits = LengthUnitType.inch;
                _CDUnits = LengthUnitType.inch;
                _DeflectionDistanceUnits = LengthUnitType.inch;
                _DeflectionForceUnits = ForceUnitType.lbf;
                _DesignPowerUnits = LoadUnitType.hp;
                _WeightUnits = MassUnitType.lb;
                _InstallWeightUnits = ForceUnitType.lbf;
                _PitchDiameterUnits = LengthUnitType.inch;
                _RatedPowerUnits = LoadUnitType.hp;
                _StaticTensionUnits = ForceUnitType.lbf;
                _TWUnits = LengthUnitType.inch;
                _InertiaUnits = InertiaUnitType.lbinss;
                _TorsionalStuffnessUnits = TorsionalStiffnessUnitType.inlbperrad;
                unitsreadonly = true;
            }

        }
        /// <summary>
        /// Copies every unit field, the name and the read-only flag. The fields are enums and a
        /// string, so the copy shares no mutable state with the source.
        /// </summary>
        public UnitScheme(UnitScheme us)
        {

            _BeltPullUnits = us._BeltPullUnits;
            _BoltTorqueUnits = us._BoltTorqueUnits;
            _BeltSpeedUnits = us._BeltSpeedUnits;
            _BoreUnits = us._BoreUnits;
            _CDUnits = us._CDUnits;
            _DeflectionDistanceUnits = us._DeflectionDistanceUnits;
            _DeflectionForceUnits = us._DeflectionForceUnits;
            _DesignPowerUnits = us._DesignPowerUnits;
            _InstallWeightUnits = us._InstallWeightUnits;
            _WeightUnits = us._WeightUnits;
            _Name = us._Name;
            _PitchDiameterUnits = us._PitchDiameterUnits;
            _RatedPowerUnits = us._RatedPowerUnits;
            _StaticTensionUnits = us._StaticTensionUnits;
            _TWUnits = us._TWUnits;
            _InertiaUnits = us._InertiaUnits;
            _TorsionalStuffnessUnits = us._TorsionalStuffnessUnits;
            unitsreadonly = us.unitsreadonly;

        }

        /// <summary> Copy the given instance's properties to this instance </summary>
        /// <param name="us">The UnitScheme to copy from</param>
        public void CopyToMe(UnitScheme us)
        {
            // Does the same field-for-field copy as the copy constructor but into an existing
            // instance, so anything already holding this object sees the new units and name. A
            // null argument throws on the first read.
            _BeltPullUnits = us._BeltPullUnits;
            _BoltTorqueUnits = us._BoltTorqueUnits;
            _BeltSpeedUnits = us._BeltSpeedUnits;
            _BoreUnits = us._BoreUnits;
            _CDUnits = us._CDUnits;
            _DeflectionDistanceUnits = us._DeflectionDistanceUnits;
            _DeflectionForceUnits = us._DeflectionForceUnits;
            _DesignPowerUnits = us._DesignPowerUnits;
            _InstallWeightUnits = us._InstallWeightUnits;
            _WeightUnits = us._WeightUnits;
            _Name = us._Name;
            _PitchDiameterUnits = us._PitchDiameterUnits;
            _RatedPowerUnits = us._RatedPowerUnits;
            _StaticTensionUnits = us._StaticTensionUnits;
            _TWUnits = us._TWUnits;
            _InertiaUnits = us._InertiaUnits;
            _TorsionalStuffnessUnits = us._TorsionalStuffnessUnits;
            unitsreadonly = us.unitsreadonly;
        }

        /// <summary>
        /// Each property carries localized category, display name and description keys for a
        /// property grid. LocalizedEnumConverter controls how the enum choices are listed and shown
        /// there.
        /// </summary>
        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [LocalizedCategory("Misc_Container")]
        [LocalizedDisplayName("UnitScheme_TorsionalStiffnessUnits")]
        [LocalizedDescription("UnitScheme_TorsionalStiffnessDescription")]
        public TorsionalStiffnessUnitType TorsionalStiffnessUnits { get { return _TorsionalStuffnessUnits; } set { _TorsionalStuffnessUnits = value; } }
     
        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [LocalizedCategory("Misc_Container")]
        [LocalizedDisplayName("UnitScheme_InertiaUnits")]
        [LocalizedDescription("UnitScheme_InertiaUnitsDescription")]
        public InertiaUnitType InertiaUnits { get { return _InertiaUnits; } set { _InertiaUnits= value; } }

        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [LocalizedCategory("CategoryPower")]
        [LocalizedDisplayName("UnitScheme_DesignPowerUnits")]
        [LocalizedDescription("UnitScheme_DesignPowerUnitsDescription")]
        public LoadUnitType DesignPowerUnits { get { return _DesignPowerUnits; } set { _DesignPowerUnits = value; } }

        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [LocalizedCategory("CategoryPower")]
        [LocalizedDisplayName("UnitScheme_RatedPowerUnits")]
        [LocalizedDescription("UnitScheme_RatedPowerUnitsDescription")]
        public LoadUnitType RatedPowerUnits { get { return _RatedPowerUnits; } set { _RatedPowerUnits = value; } }

        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [LocalizedCategory("CategoryForce")]
        [LocalizedDisplayName("UnitScheme_BeltPullUnits")]
        [LocalizedDescription("UnitScheme_BeltPullUnitsDescription")]
        public ForceUnitType BeltPullUnits { get { return _BeltPullUnits; } set { _BeltPullUnits = value; } }

        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [LocalizedCategory("CategoryTorque")]
        [LocalizedDisplayName("UnitScheme_BoltTorqueUnits")]
        [LocalizedDescription("UnitScheme_BoltTorqueUnitsDescription")]
        public TorqueUnitType BoltTorqueUnits { get { return _BoltTorqueUnits; } set { _BoltTorqueUnits = value; } }

        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [LocalizedCategory("CategoryLength")]
        [LocalizedDisplayName("UnitScheme_CDUnits")]
        [LocalizedDescription("UnitScheme_CDUnitsDescription")]
        public LengthUnitType CDUnits { get { return _CDUnits; } set { _CDUnits = value; } }

        /// <summary>
        /// TWUnits, BoreUnits, PitchDiameterUnits and DeflectionDistanceUnits use ShortLengthList
        /// as the converter's type argument, while CDUnits uses EnumList, so the grid can offer
        /// these lengths a different set of choices.
        /// </summary>
        [TypeConverter(typeof(LocalizedEnumConverter<ShortLengthList>))]
        [LocalizedCategory("CategoryLength")]
        [LocalizedDisplayName("UnitScheme_TWUnits")]
        [LocalizedDescription("UnitScheme_TWUnitsDescription")]
        public LengthUnitType TWUnits { get { return _TWUnits; } set { _TWUnits = value; } }

        /// <summary>
        /// Setting the weight unit also resets the install-weight force unit, so the two cannot be
        /// changed independently through this property.
        /// </summary>
        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [LocalizedCategory("CategoryWeight")]
        [LocalizedDisplayName("UnitScheme_WeightUnits")]
        [LocalizedDescription("UnitScheme_WeightUnitsDescription")]
        public MassUnitType WeightUnits
        {
            get { return _WeightUnits; }
            set
            {
                // Only lb maps to lbf. Any other mass unit, such as kg, sets the install-weight
                // unit to kg.
                if (value == MassUnitType.lb)
                {
                    _InstallWeightUnits = ForceUnitType.lbf;
                }
                else
                {
                    _InstallWeightUnits = ForceUnitType.kg;
                }
                _WeightUnits = value;
            }
        }

        /// <summary>
        /// Hidden from property grids by Browsable(false), so users edit weight only through
        /// WeightUnits. This setter mirrors that one: lbf selects lb, and any other force unit
        /// selects kg.
        /// </summary>
        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [Browsable(false)]
        public ForceUnitType InstallWeightUnits
        {
            get { return _InstallWeightUnits; }
            set
            {
                if (value == ForceUnitType.lbf)
                {
                    _WeightUnits = MassUnitType.lb;
                }
                else
                {
                    _WeightUnits = MassUnitType.kg;
                }
                _InstallWeightUnits = value;
            }
        }

        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [LocalizedCategory("CategorySpeed")]
        [LocalizedDisplayName("UnitScheme_BeltSpeedUnits")]
        [LocalizedDescription("UnitScheme_BeltSpeedUnitsDescription")]
        public SpeedUnitType BeltSpeedUnits { get { return _BeltSpeedUnits; } set { _BeltSpeedUnits = value; } }

        [TypeConverter(typeof(LocalizedEnumConverter<ShortLengthList>))]
        [LocalizedCategory("CategoryLength")]
        [LocalizedDisplayName("UnitScheme_BoreUnits")]
        [LocalizedDescription("UnitScheme_BoreUnitsDescription")]
        public LengthUnitType BoreUnits { get { return _BoreUnits; } set { _BoreUnits = value; } }

        [TypeConverter(typeof(LocalizedEnumConverter<ShortLengthList>))]
        [LocalizedCategory("CategoryLength")]
        [LocalizedDisplayName("UnitScheme_PDUnits")]
        [LocalizedDescription("UnitScheme_PDUnitsDescription")]
        public LengthUnitType PitchDiameterUnits { get { return _PitchDiameterUnits; } set { _PitchDiameterUnits = value; } }

        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [LocalizedCategory("CategoryForce")]
        [LocalizedDisplayName("UnitScheme_TensionUnits")]
        [LocalizedDescription("UnitScheme_TensionUnitsDescription")]
        public ForceUnitType StaticTensionUnits { get { return _StaticTensionUnits; } set { _StaticTensionUnits = value; } }

        [TypeConverter(typeof(LocalizedEnumConverter<ShortLengthList>))]
        [LocalizedCategory("CategoryLength")]
        [LocalizedDisplayName("UnitScheme_DeflUnits")]
        [LocalizedDescription("UnitScheme_DeflUnitsDescription")]
        public LengthUnitType DeflectionDistanceUnits { get { return _DeflectionDistanceUnits; } set { _DeflectionDistanceUnits = value; } }

        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [LocalizedCategory("CategoryForce")]
        [LocalizedDisplayName("UnitScheme_DeflForceUnits")]
        [LocalizedDescription("UnitScheme_DeflForceUnitsDescription")]
        public ForceUnitType DeflectionForceUnits { get { return _DeflectionForceUnits; } set { _DeflectionForceUnits = value; } }
        
        /// <summary>
        /// Builds the copy through the copy constructor, so it has the same units, name and
        /// read-only flag. Passing true clears the flag, so a preset can be copied into an editable
        /// scheme.
        /// </summary>
        public override UnitSchemeBase Clone(bool unsetreadonly)
        {
            UnitScheme result = new UnitScheme(this);
            if (unsetreadonly)
                result.unitsreadonly = false;

            return result;
        }

        /// <summary>
        /// If obj's exact runtime type is not UnitScheme, the call goes to UnitSchemeBase.Equals.
        /// That method compares names when obj is exactly a UnitSchemeBase and falls back to
        /// reference equality otherwise, so a UnitScheme never compares equal by value to a
        /// UnitSchemeIQ. Reading obj.GetType() requires obj to be non-null.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!obj.GetType().Equals(typeof(UnitScheme)))
                return base.Equals(obj);
            UnitScheme x = (UnitScheme)obj;
            return (this == x);
        }

        /// <summary>
        /// Two nulls are equal and one null is unequal to anything. Otherwise this compares fifteen
        /// unit fields. It leaves out the name, the read-only flag and _InstallWeightUnits, which
        /// the weight setters keep tied to _WeightUnits, so schemes with different names but
        /// identical units compare equal.
        /// </summary>
        public static bool operator ==(UnitScheme us1, UnitScheme us2)
        {
            if ((object)us1 == null) return (object)us2 == null;
            if ((object)us2 == null) return false;
            if (us1._BeltPullUnits != us2._BeltPullUnits) return false;
            if (us1._BoltTorqueUnits != us2._BoltTorqueUnits) return false;
            if (us1._BeltSpeedUnits != us2._BeltSpeedUnits) return false;
            if (us1._BoreUnits != us2._BoreUnits) return false;
            if (us1._CDUnits != us2._CDUnits) return false;
            if (us1._DeflectionDistanceUnits != us2._DeflectionDistanceUnits) return false;
            if (us1._DeflectionForceUnits != us2._DeflectionForceUnits) return false;
            if (us1._DesignPowerUnits != us2._DesignPowerUnits) return false;
            if (us1._WeightUnits != us2._WeightUnits) return false;
            if (us1._PitchDiameterUnits != us2._PitchDiameterUnits) return false;
            if (us1._RatedPowerUnits != us2._RatedPowerUnits) return false;
            if (us1._StaticTensionUnits != us2._StaticTensionUnits) return false;
            if (us1._TWUnits != us2._TWUnits) return false;
            if (us1._InertiaUnits != us2._InertiaUnits) return false;
            if (us1._TorsionalStuffnessUnits != us2._TorsionalStuffnessUnits) return false;
            return true;
        }

        /// <summary>
        /// Returns true only for an exact match with the metric preset from the constructor,
        /// including the install-weight unit and a set read-only flag. A copy cloned with
        /// unsetreadonly true therefore reports false even when every unit is metric.
        /// </summary>
        public bool IsUnitSchemeMetric()
        {
            if (_BeltPullUnits == ForceUnitType.N)
                if (_BoltTorqueUnits == TorqueUnitType.Nm)
                    if (_BeltSpeedUnits == SpeedUnitType.MetersPerSec)
                        if (_BoreUnits == LengthUnitType.mm)
                            if (_CDUnits == LengthUnitType.mm)
                                if (_DeflectionDistanceUnits == LengthUnitType.mm)
                                    if (_DeflectionForceUnits == ForceUnitType.kg)
                                        if (_DesignPowerUnits == LoadUnitType.kw)
                                            if (_WeightUnits == MassUnitType.kg)
                                                if (_PitchDiameterUnits == LengthUnitType.mm)
                                                    if (_RatedPowerUnits == LoadUnitType.kw)
                                                        if (_StaticTensionUnits == ForceUnitType.N)
                                                            if (_TWUnits == LengthUnitType.mm)
                                                                if (_InertiaUnits == InertiaUnitType.Kgmm)
                                                                    if (_TorsionalStuffnessUnits == TorsionalStiffnessUnitType.Nmperrad)
                                                                        if (unitsreadonly)
                                                                            if (_InstallWeightUnits == ForceUnitType.kg)
                                                                                return true;
            return false;
        }

        /// <summary>
        /// Returns true only when all sixteen unit fields match the US preset. Unlike
        /// IsUnitSchemeMetric it does not look at the read-only flag, so an editable copy of the US
        /// preset still reports true.
        /// </summary>
        public bool IsUnitSchemeUS()
        {
            if (_BeltPullUnits == ForceUnitType.lbf)
                if (_BoltTorqueUnits == TorqueUnitType.LbIn)
                    if (_BeltSpeedUnits == SpeedUnitType.FeetPerMin)
                        if (_BoreUnits == LengthUnitType.inch)
                            if (_CDUnits == LengthUnitType.inch)
                                if (_DeflectionDistanceUnits == LengthUnitType.inch)
                                    if (_DeflectionForceUnits == ForceUnitType.lbf)
                                        if (_DesignPowerUnits == LoadUnitType.hp)
                                            if (_WeightUnits == MassUnitType.lb)
                                                if (_InstallWeightUnits == ForceUnitType.lbf)
                                                    if (_PitchDiameterUnits == LengthUnitType.inch)
                                                        if (_RatedPowerUnits == LoadUnitType.hp)
                                                            if (_StaticTensionUnits == ForceUnitType.lbf)
                                                                if (_TWUnits == LengthUnitType.inch)
                                                                    if (_InertiaUnits == InertiaUnitType.lbinss)
                                                                        if (_TorsionalStuffnessUnits == TorsionalStiffnessUnitType.inlbperrad)
                                                                            return true;
            return false;
        }

        /// <summary>
        /// Defined as the negation of the UnitScheme == operator, so the two always agree.
        /// </summary>
        public static bool operator !=(UnitScheme us1, UnitScheme us2)
        {
            return !(us1 == us2);
        }

        /// <summary>
        /// Calls UnitSchemeBase.ToString, which returns the scheme name.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }

        /// <summary>
        /// Uses UnitSchemeBase's hash, which passes through to object.GetHashCode.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Overloads without a units argument assume the value is in horsepower. rpm is passed
        /// through unchanged to Load.Format.
        /// </summary>
        public string FormatDesignPower(double value, double rpm)
        {
            return FormatDesignPower(value, LoadUnitType.hp, rpm);
        }

        /// <summary>
        /// Converts from units to the chosen design-power unit, with the precision
        /// Load.DefaultPrecision gives for that target unit.
        /// </summary>
        public string FormatDesignPower(double value, LoadUnitType units, double rpm)
        {
            return Load.Format(value, units, _DesignPowerUnits, rpm, Load.DefaultPrecision(_DesignPowerUnits), true, false);
        }

        public string FormatRatedPower(double value, double rpm)
        {
            return FormatRatedPower(value, LoadUnitType.hp, rpm);
        }

        public string FormatRatedPower(double value, LoadUnitType units, double rpm)
        {
            return Load.Format(value, units, _RatedPowerUnits, rpm, Load.DefaultPrecision(_RatedPowerUnits), true, false);
        }

        /// <summary>
        /// The shorter overloads fill in showTrailingZeroes as true and the source unit as lbf
        /// before reaching the three-argument form.
        /// </summary>
        public string FormatBeltPull(double value)
        {
            return FormatBeltPull(value, true);
        }

        public string FormatBeltPull(double value, bool showTrailingZeroes)
        {
            return FormatBeltPull(value, ForceUnitType.lbf, showTrailingZeroes);
        }

        /// <summary>
        /// The same pattern is used by FormatBoltTorque, FormatCD, FormatTW, FormatWeight,
        /// FormatPitchDiameter and FormatStaticTension. Each has one-argument and two-argument
        /// overloads that default the source unit to the US base unit, and a full form that calls
        /// the matching formatter with the scheme's target unit.
        /// </summary>
        public string FormatBeltPull(double value, ForceUnitType units, bool showTrailingZeroes)
        {
            return Force.Format(value, units, _BeltPullUnits, showTrailingZeroes);
        }

        public string FormatBoltTorque(double value)
        {
            return FormatBoltTorque(value, true);
        }

        public string FormatBoltTorque(double value, bool showTrailingZeroes)
        {
            return FormatBoltTorque(value, TorqueUnitType.LbIn, showTrailingZeroes);
        }

        public string FormatBoltTorque(double value, TorqueUnitType units, bool showTrailingZeroes)
        {
            return Torque.Format(value, units, _BoltTorqueUnits, showTrailingZeroes);
        }

        /// <summary>
        /// Always builds a range with the RangeOfValues resource, even when min equals or exceeds
        /// max. The min side is formatted without trailing zeroes, and the max side goes through
        /// FormatCD and keeps them.
        /// </summary>
        public string FormatCD(double min, double max)
        {
            return string.Format(SharedResources.RangeOfValues, Length.Format(min, LengthUnitType.inch, _CDUnits, false), FormatCD(max));
        }

        public string FormatCD(double value)
        {
            return FormatCD(value, true);
        }

        public string FormatCD(double value, bool showTrailingZeroes)
        {
            return FormatCD(value, LengthUnitType.inch, showTrailingZeroes);
        }

        public string FormatCD(double value, LengthUnitType units, bool showTrailingZeroes)
        {
            return Length.Format(value, units, _CDUnits, showTrailingZeroes);
        }

        public string FormatTW(double value)
        {
            return FormatTW(value, true);
        }

        public string FormatTW(double value, bool showTrailingZeroes)
        {
            return FormatTW(value, LengthUnitType.inch, showTrailingZeroes);
        }

        public string FormatTW(double value, LengthUnitType units, bool showTrailingZeroes)
        {
            return Length.Format(value, units, _TWUnits, showTrailingZeroes);
        }

        public string FormatWeight(double value)
        {
            return FormatWeight(value, true);
        }

        public string FormatWeight(double value, bool showTrailingZeroes)
        {
            return FormatWeight(value, MassUnitType.lb, showTrailingZeroes);
        }

        public string FormatWeight(double value, MassUnitType units, bool showTrailingZeroes)
        {
            return Mass.Format(value, units, _WeightUnits, showTrailingZeroes);
        }

        public string FormatBeltSpeed(double value)
        {
            // Belt-speed inputs are taken as feet per minute unless a unit is given.
            const SpeedUnitType units = SpeedUnitType.FeetPerMin;
            return FormatBeltSpeed(value, units);
        }

        public string FormatBeltSpeed(double value, SpeedUnitType units)
        {
            return Speed.Format(value, units, _BeltSpeedUnits);
        }

        /// <summary>
        /// Equal or reversed bounds collapse to a single value. For example min 1.0 and max 1.5
        /// give "min - max", while 1.5 and 1.0 print only 1.5. This overload joins with a literal
        /// hyphen, where the CD and tension ranges use the RangeOfValues resource.
        /// </summary>
        public string FormatBore(double min, double max)
        {
            if (min < max)
            {
                return string.Format("{0} - {1}", FormatBore(min), FormatBore(max));
            }
            else
            {
                return FormatBore(min);
            }
        }

        /// <summary>
        /// Works like the range overload above, but displays in displayUnits instead of the
        /// scheme's bore unit. The inputs are still read as inches.
        /// </summary>
        public string FormatBore(double min, double max, LengthUnitType displayUnits)
        {
            if (min < max)
            {
                return string.Format("{0} - {1}", FormatBore(min, LengthUnitType.inch, displayUnits), FormatBore(max, LengthUnitType.inch, displayUnits));
            }
            else
            {
                return FormatBore(min, LengthUnitType.inch, displayUnits);
            }
        }

        /// <summary>
        /// Displays the length in its own unit, so no conversion takes place and the scheme's bore
        /// unit is not used.
        /// </summary>
        public string FormatBore(Length len)
        {
            return FormatBore(len.Value, len.Units, len.Units);
        }

        public string FormatBore(double value)
        {
            return FormatBore(value, LengthUnitType.inch, _BoreUnits);
        }

        /// <summary>
        /// All bore formatting ends here. The decimal limits depend only on the display unit, not
        /// on the source unit.
        /// </summary>
        public string FormatBore(double value, LengthUnitType units, LengthUnitType displayUnits)
        {
            int formatMinDecimals;
            int formatMaxDecimals;

            // Inch bores show one to four decimals. Any other display unit shows zero or one, so a
            // millimetre bore prints as a whole number or with one decimal.
            if (displayUnits == LengthUnitType.inch)
            {
                formatMinDecimals = 1;
                formatMaxDecimals = 4;
            }
            else
            {
                formatMinDecimals = 0;
                formatMaxDecimals = 1;
            }
            return Length.Format(value, units, displayUnits, formatMinDecimals, formatMaxDecimals, true, true);
        }

        public string FormatPitchDiameter(double value)
        {
            return FormatPitchDiameter(value, true);
        }

        public string FormatPitchDiameter(double value, bool showTrailingZeroes)
        {
            return FormatPitchDiameter(value, LengthUnitType.inch, showTrailingZeroes);
        }

        public string FormatPitchDiameter(double value, LengthUnitType units, bool showTrailingZeroes)
        {
            return Length.Format(value, units, _PitchDiameterUnits, showTrailingZeroes);
        }

        /// <summary>
        /// A range is built only when min is below max; otherwise only min is shown. The min side
        /// is formatted without trailing zeroes, and the max side goes through FormatStaticTension
        /// and keeps them.
        /// </summary>
        public string FormatStaticTension(double min, double max)
        {
            if (min < max)
            {
                return string.Format(SharedResources.RangeOfValues, Force.Format(min, ForceUnitType.lbf, _StaticTensionUnits, false, false), FormatStaticTension(max));
            }
            else
            {
                return FormatStaticTension(min);
            }
        }

        public string FormatStaticTension(double value)
        {
            return FormatStaticTension(value, true);
        }

        public string FormatStaticTension(double value, bool showTrailingZeroes)
        {
            return FormatStaticTension(value, ForceUnitType.lbf, showTrailingZeroes);
        }

        public string FormatStaticTension(double value, ForceUnitType units, bool showTrailingZeroes)
        {
            return Force.Format(value, units, _StaticTensionUnits, showTrailingZeroes);
        }

        public string FormatDeflectionDistance(double value)
        {
            return FormatDeflectionDistance(value, LengthUnitType.inch);
        }

        /// <summary>
        /// In millimetres the deflection is converted and rounded to a whole number here. Units is
        /// then set to the display unit, so Length.Format does no second conversion.
        /// </summary>
        public string FormatDeflectionDistance(double value, LengthUnitType units)
        {
            if (_DeflectionDistanceUnits == LengthUnitType.mm)
            {
                // Math.Round with no mode uses banker's rounding. For example 0.25 inch converts
                // to 6.35 mm and rounds to 6, and a value exactly halfway, such as 6.5, rounds to
                // the even 6.
                value = Math.Round(LengthConverter.Convert(value, units, _DeflectionDistanceUnits));
                units = _DeflectionDistanceUnits;
            }
            return Length.Format(value, units, _DeflectionDistanceUnits, true);
        }

        /// <summary>
        /// Both bounds are formatted first so the method can tell when they would print the same.
        /// </summary>
        public string FormatDeflectionForce(double min, double max)
        {
            string minstr = Force.Format(min, ForceUnitType.lbf, _DeflectionForceUnits, false, false);
            string maxstr = Force.Format(max, ForceUnitType.lbf, _DeflectionForceUnits, false, false);
            // A range is built only when min is below max and the two strings differ. Otherwise
            // the single-value form is used, so bounds that print alike do not appear twice.
            if (min < max && !minstr.Equals(maxstr))
            {
                // Only the max side gets the unit name from SharedResources.GetEnumString before
                // the two are put into the RangeOfValues resource.
                maxstr = maxstr + " " + SharedResources.GetEnumString(_DeflectionForceUnits);
                return string.Format(SharedResources.RangeOfValues, minstr, maxstr);
            }
            else
            {
                return FormatDeflectionForce(min);
            }
        }

        public string FormatDeflectionForce(double value)
        {
            return FormatDeflectionForce(value, ForceUnitType.lbf);
        }

        /// <summary>
        /// Always formats with showTrailingZeroes false, and offers no overload to change it.
        /// </summary>
        public string FormatDeflectionForce(double value, ForceUnitType units)
        {
            return Force.Format(value, units, _DeflectionForceUnits, false);
        }
    }

    /// <summary>
    /// This is the base class for UnitScheme. Code that needs to work with saved unitschemes can cast objects to this type, whereas before it needed to know if you were using iq or not
    /// </summary>
    [Serializable(), XmlInclude(typeof(UnitScheme)), XmlInclude(typeof(UnitSchemeIQ))]
    public class UnitSchemeBase
    {
        /// <summary>
        /// The default constructor is meant for one thing, and one thing only: serialization.
        /// This constructor should not be explicitly used by program logic.
        /// <para>Use the constructor  that takes a unit name rather than the default constructor.</para>
        /// </summary>
        public UnitSchemeBase() : this("TempScheme")
        {
        }

        /// <summary>
        /// The name is the only state this constructor sets. The read-only flag keeps its default
        /// of false.
        /// </summary>
        public UnitSchemeBase(string name)
        {
            _Name = name;
        }
        /// <summary>
        /// Copies the name and the read-only flag. Clone uses this constructor.
        /// </summary>
        public UnitSchemeBase(UnitSchemeBase us)
        {
            _Name = us._Name;
            unitsreadonly = us.unitsreadonly;
        }

        /// <summary>
        /// The setter ignores the value it is given. It recalculates the flag from the name through
        /// SetReadOnly, so only schemes named like the SI or US Customary resources can become
        /// read-only this way.
        /// </summary>
        [Browsable(false)]
        public bool UnitsReadOnly { get { return unitsreadonly; } set { unitsreadonly = SetReadOnly(); } }

        /// <summary>
        /// Used by ToString, by name-based equality and by SetReadOnly.
        /// </summary>
        protected string _Name;
        [ObjectDisplayName()]
        [Browsable(false)]
        public string Name { get { return _Name; } set { _Name = value; } }

        /// <summary>
        /// Derived classes and Clone set this field directly, bypassing the name check in
        /// SetReadOnly.
        /// </summary>
        protected bool unitsreadonly;

        /// <summary>
        /// Shows the flag in the grid as localized true or false text. The setter ignores its value
        /// just as UnitsReadOnly's does.
        /// </summary>
        [LocalizedCategory("Misc_Container")]
        [LocalizedDisplayName("UnitScheme_ReadOnlyUnits")]
        [LocalizedDescription("UnitScheme_ReadOnlyUnitsDescription")]
        [ReadOnly(true)]
        public string ReadOnlyUnits { get { return ReadOnly(); } set { unitsreadonly = SetReadOnly(); } }

        /// <summary>
        /// Maps the flag to the localized StringTrue or StringFalse resource.
        /// </summary>
        private string ReadOnly()
        {
            if (unitsreadonly)
                return SharedResources.StringTrue;
            else
                return SharedResources.StringFalse;
        }
        /// <summary>
        /// Compares the name with the two localized preset names. It returns the result and leaves
        /// the stored flag unchanged.
        /// </summary>
        public bool SetReadOnly()
        {
            //if the unit scheme name is SI or US Customary then make it read only. Error trap for if they saved over the default name.
            if (_Name == SharedResources.UnitScheme_SI || _Name == SharedResources.UnitScheme_USCustomary)
                return true;
            else
                return false;
        }
        
        /// <summary>
        /// Derived classes override this so a clone keeps its runtime type. This base version
        /// copies only the name and flag.
        /// </summary>
        public virtual UnitSchemeBase Clone(bool unsetreadonly)
        {
            UnitSchemeBase result = new UnitSchemeBase(this);
            if (unsetreadonly)
                result.unitsreadonly = false;

            return result;
        }

        /// <summary>
        /// Value comparison applies only when obj is exactly a UnitSchemeBase. Any other type falls
        /// back to reference equality through object.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!obj.GetType().Equals(typeof(UnitSchemeBase)))
                return base.Equals(obj);
            UnitSchemeBase x = (UnitSchemeBase)obj;
            return (this == x);
        }

        /// <summary>
        /// Two nulls are equal and one null is unequal to anything.
        /// </summary>
        public static bool operator ==(UnitSchemeBase us1, UnitSchemeBase us2)
        {
            if ((object)us1 == null) return (object)us2 == null;
            if ((object)us2 == null) return false;
            // The names matter only when both are non-empty. For example "SI" and "" compare
            // equal, while "SI" and "US" do not. An empty name therefore matches every other
            // scheme.
            if (us1.Name.Length > 0 && us2.Name.Length > 0 && us1._Name != us2._Name) return false;
            return true;
        }

        public static bool operator !=(UnitSchemeBase us1, UnitSchemeBase us2)
        {
            return !(us1 == us2);
        }

        /// <summary>
        /// UnitScheme's ToString defers to this, so every scheme displays as its name.
        /// </summary>
        public override string ToString()
        {
            return _Name;
        }

        /// <summary>
        /// Passes through to object.GetHashCode.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
