/*
 * Manages named unit schemes. UnitSchemeCollection keeps a plain list of UnitScheme objects and
 * looks them up by name. It can hand back either the stored object or a clone of it. UnitSchemeIQ
 * records a chosen unit and a number of decimal places for each of seven kinds of quantity, plus
 * two deflection units. SetPrecision keeps each decimal count and its matching numeric format
 * string in step, and every constructor, setter and XML load goes through it. UnitSchemeList is a
 * CollectionBase of UnitSchemeBase items that can be indexed by position or by name, and it
 * rejects anything that is not a UnitSchemeBase.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Midelor.Shared.Extensions;
using Midelor.Shared.Units;
using System.Xml;
using System.ComponentModel;
using System;

namespace Midelor.Shared
{
   #region [UnitSchemeCollection]
   /// <summary>
   /// Any class that stores or uses more than one unit scheme (of any type) at one time needs, as part of the application configuration,
   /// to keep track of those schemes. This includes UnitSchemeIQ definitions because the scheme references Units, which are now stored in the
   /// App configuration. Therefore, all units schemes need to be managed in a central place for the entire application.
   /// This class has a List item in which unit schemes may be stored. One should be set to Default scheme.
   /// </summary>
    [Serializable]
    public class UnitSchemeCollection
    {
        /// <summary>
        /// Public list that callers add to directly. Lookups scan it in order and return the first
        /// scheme whose name matches.
        /// </summary>
        public List<UnitScheme> Schemes = new List<UnitScheme>();

        public UnitSchemeCollection() { }

        /// <summary>
        /// Builds a new collection from usc by asking each scheme for Clone(false) and adding the
        /// result, rather than adding usc's own references. Order is preserved.
        /// </summary>
        public UnitSchemeCollection(UnitSchemeCollection usc)
        {
            for (int i = 0; i < usc.Schemes.Count; i++)
            {
                UnitScheme usclone = usc.Schemes[i].Clone(false) as UnitScheme;
                this.Schemes.Add(usclone);
            }
        }

        /// <summary>
        /// List.IndexOf uses each element's Equals, so for scheme types that override Equals, a
        /// different instance with the same contents can match. Returns -1 when nothing matches.
        /// </summary>
        public int FindSchemeIndex(UnitScheme scheme)
        {
            return Schemes.IndexOf(scheme);
        }

        /// <summary>
        /// Uses string.Equals, which is ordinal and case-sensitive, so "SI" and "si" are different.
        /// Returns the first match, or -1.
        /// </summary>
        public int FindSchemeIndex(string name)
        {
            for (int i = 0; i < Schemes.Count; i++)
            {
                if (Schemes[i].Name.Equals(name)) return i;
            }

            return -1;
        }

        /// <summary>
        /// Returns a Clone(false) of the first scheme with this name, so edits to the result leave
        /// the stored scheme alone. Returns null when the name is not found.
        /// </summary>
        public UnitScheme FindScheme(string name)
        {
            for (int i = 0; i < Schemes.Count; i++)
            {
                if (Schemes[i].Name.Equals(name)) return (Schemes[i].Clone(false) as UnitScheme);
            }

            return null;
        }

        /// <summary>
        /// Unlike FindScheme, returns the stored instance itself, so changes made through the
        /// result show up in the collection.
        /// </summary>
        public UnitScheme GetScheme(string name)
        {
            for (int i = 0; i < Schemes.Count; i++)
            {
                if (Schemes[i].Name.Equals(name)) return Schemes[i];
            }

            return null;
        }
    }
    #endregion

    #region [UnitSchemeIQ]

    /// <summary>
    /// The classes implement the ability to store a collection (or Scheme) of units and Precisions plus a Name,
    /// and serialization of the complete scheme.
    /// The precisions use a XmlIgnore attribute for XML serialization,
    /// which will stop the primary properties to be serialized,
    /// and a 'dummy' property is stored in the serialization.
    /// A critical item is that all properties must have both a get and set.
    /// The read-only state (set in _unitsreadonly) is instead controlled at the UserControl level
    /// (ie; it is not a property of the UnitSchemeIQ class).
    /// </summary>
    [Serializable]
    public class UnitSchemeIQ : UnitSchemeBase
    {
        #region [UnitSchemeIQ Fields]
        /// <summary>
        /// Unit chosen for each kind of quantity. The two deflection fields reuse the length and
        /// force enums but have no decimal count or format string of their own.
        /// </summary>
        private LengthUnitType _lUnits;
        private ForceUnitType _fUnits;
        private PowerUnitType _pUnits;
        private TorqueUnitType _tUnits;
        private PressureUnitType _psUnits;
        private TemperatureUnitType _tmpUnits;
        private DensityUnitType _dUnits;
        private LengthUnitType _deflUnits;		//Cantilever Beam Deflection calculator support
        private ForceUnitType _deflForceUnits;	//Cantilever Beam Deflection calculator support

        //these are the number of places to round to
        private Int32 _lDecimals;
        private Int32 _fDecimals;
        private Int32 _pDecimals;
        private Int32 _tDecimals;
        private Int32 _psDecimals;
        private Int32 _tmpDecimals;
        private Int32 _dDecimals;

        //these are the precision strings of decimals, etc. to use for displaying each type
        private String _lPrecision;
        private String _fPrecision;
        private String _pPrecision;
        private String _tPrecision;
        private String _psPrecision;
        private String _tmpPrecision;
        private String _dPrecision;
        #endregion

        #region [Construction]
        /// <summary>
        /// The default is the US customary layout under the fixed name "TempUS", not the localized
        /// US customary name used by the bool constructor.
        /// </summary>
        public UnitSchemeIQ()
            : this(false, "TempUS")
        {
        }

        /// <summary>
        /// Picks the scheme name from SharedResources to match the unit system, then delegates to
        /// the main constructor.
        /// </summary>
        public UnitSchemeIQ(bool ismetric)
            : this(ismetric, ismetric ? SharedResources.UnitScheme_SI : SharedResources.UnitScheme_USCustomary)
        {
        }

        /// <summary>
        /// Both branches mark the scheme as read-only. Only the Clone(true) path or a direct change
        /// to unitsreadonly clears the flag.
        /// </summary>
        public UnitSchemeIQ(bool ismetric, string name)
        {
            this._Name = name;
            if (ismetric)
            {
                this._lUnits = LengthUnitType.mm;
                this._fUnits = ForceUnitType.N;
                this._pUnits = PowerUnitType.kw;
                this._tUnits = TorqueUnitType.Nm;
                this._psUnits = PressureUnitType.MPa;
                this._tmpUnits = TemperatureUnitType.C;
                this._dUnits = DensityUnitType.gpercubiccm;
                this._deflUnits = LengthUnitType.mm;
                this._deflForceUnits = ForceUnitType.N;

                //make the defaults read-only
                this.unitsreadonly = true;
            }
            else
            {
                this._lUnits = LengthUnitType.inch;
                this._fUnits = ForceUnitType.lbf;
                this._pUnits = PowerUnitType.hp;
                this._tUnits = TorqueUnitType.LbFt;
                this._psUnits = PressureUnitType.psi;
                this._tmpUnits = TemperatureUnitType.F;
                this._dUnits = DensityUnitType.lbpercubicin;
                this._deflUnits = LengthUnitType.inch;
                this._deflForceUnits = ForceUnitType.lbf;

                //make the defaults read-only
                this.unitsreadonly = true;
            }

            // Goes through SetPrecision so every format string is built alongside its count. For
            // example, length with 2 decimals gets "#0.00" and force with 1 gets "#0.0".
            this.SetPrecision(UnitPrecisionType.length, 2);
            this.SetPrecision(UnitPrecisionType.force, 1);
            this.SetPrecision(UnitPrecisionType.power, 1);
            this.SetPrecision(UnitPrecisionType.torque, 1);
            this.SetPrecision(UnitPrecisionType.pressure, 2);
            this.SetPrecision(UnitPrecisionType.temperature, 1);
            this.SetPrecision(UnitPrecisionType.density, 2);
        }

        /// <summary>
        /// Copies the units, the name and the read-only flag field by field.
        /// </summary>
        public UnitSchemeIQ(UnitSchemeIQ us)
        {
            this._lUnits = us._lUnits;
            this._fUnits = us._fUnits;
            this._pUnits = us._pUnits;
            this._tUnits = us._tUnits;
            this._psUnits = us._psUnits;
            this._tmpUnits = us._tmpUnits;
            this._dUnits = us._dUnits;
            this._Name = us._Name;
            this._deflForceUnits = us._deflForceUnits;
            this._deflUnits = us._deflUnits;

            // Only the decimal counts are copied; each format string is rebuilt from its count. A
            // source string of "0.000" (count 3) therefore becomes "#0.000" in the copy.
            this.SetPrecision(UnitPrecisionType.length, us._lDecimals);
            this.SetPrecision(UnitPrecisionType.force, us._fDecimals);
            this.SetPrecision(UnitPrecisionType.power, us._pDecimals);
            this.SetPrecision(UnitPrecisionType.torque, us._tDecimals);
            this.SetPrecision(UnitPrecisionType.pressure, us._psDecimals);
            this.SetPrecision(UnitPrecisionType.temperature, us._tmpDecimals);
            this.SetPrecision(UnitPrecisionType.density, us._dDecimals);


            this.unitsreadonly = us.unitsreadonly;
        }
        #endregion
        #region [UnitSchemeIQ Properties]

        [XmlElement("CurrentLengthUnits")]
        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [LocalizedCategory("CategoryLength")]
        [DisplayName("Length Units")]
        [Description("Default units of measure used for Length")]
        public LengthUnitType LengthUnits
        {
            get { return _lUnits; }
            set { this._lUnits = value; }
        }

        /// <summary>
        /// The setter routes through SetPrecision, so writing the count, including during XML
        /// deserialization, also regenerates LengthPrecisionStr.
        /// </summary>
        [XmlElement("LengthPrecisionDec")]
        [LocalizedCategory("CategoryLength")]
        [DisplayName("Precision")]
        [Description("Number of decimal places used for Length values")]
        public int LengthPrecision
        {
            get { return _lDecimals; }
            set { SetPrecision(UnitPrecisionType.length, value); }
        }

        /// <summary>
        /// Has a getter only and is marked XmlIgnore. The string is never stored; it is rebuilt
        /// from the serialized count when that count is set.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public string LengthPrecisionStr
        {
            get { return _lPrecision; }
        }

        [XmlElement("CurrentForceUnits")]
        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [LocalizedCategory("CategoryForce")]
        [DisplayName("Units")]
        [Description("Default units of measure used for Force")]
        public ForceUnitType ForceUnits
        {
            get { return _fUnits; }
            set { this._fUnits = value; }
        }

        [XmlElement("ForcePrecisionDec")]
        [LocalizedCategory("CategoryForce")]
        [DisplayName("Precision")]
        [Description("Number of decimal places used for Force values")]
        public int ForcePrecision
        {
            get { return _fDecimals; }
            set { SetPrecision(UnitPrecisionType.force, value); }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public string ForcePrecisionStr
        {
            get { return _fPrecision; }
        }

        [XmlElement("CurrentPowerUnits")]
        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [LocalizedCategory("CategoryPower")]
        [DisplayName("Units")]
        [Description("Default units of measure used for Power")]
        public PowerUnitType PowerUnits
        {
            get { return _pUnits; }
            set { this._pUnits = value; }
        }

        [XmlElement("PowerPrecisionDec")]
        [LocalizedCategory("CategoryPower")]
        [DisplayName("Precision")]
        [Description("Number of decimal places used for Power values")]
        public int PowerPrecision
        {
            get { return _pDecimals; }
            set { SetPrecision(UnitPrecisionType.power, value); }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public string PowerPrecisionStr
        {
            get { return _pPrecision; }
        }

        [XmlElement("CurrentTorqueUnits")]
        [Category("Torque Units")]
        [DisplayName("Units")]
        [Description("Default units of measure used for Torque")]
        public TorqueUnitType TorqueUnits
        {
            get { return _tUnits; }
            set { this._tUnits = value; }
        }

        [XmlElement("TorquePrecisionDec")]
        [Category("Torque Units")]
        [DisplayName("Precision")]
        [Description("Number of decimal places used for Torque values")]
        public int TorquePrecision
        {
            get { return _tDecimals; }
            set { SetPrecision(UnitPrecisionType.torque, value); }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public string TorquePrecisionStr
        {
            get { return _tPrecision; }
        }

        [XmlElement("CurrentPressureUnits")]
        [Category("Pressure Units")]
        [DisplayName("Units")]
        [Description("Default units of measure used for Pressure")]
        public PressureUnitType PressureUnits
        {
            get { return _psUnits; }
            set { this._psUnits = value; }
        }

        [XmlElement("PressurePrecisionDec")]
        [Category("Pressure Units")]
        [DisplayName("Precision")]
        [Description("Number of decimal places used for Pressure values")]
        public int PressurePrecision
        {
            get { return _psDecimals; }
            set { SetPrecision(UnitPrecisionType.pressure, value); }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public string PressurePrecisionStr
        {
            get { return _psPrecision; }
        }

        [XmlElement("CurrentTemperatureUnits")]
        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [Category("Temperature Units")]
        [DisplayName("Units")]
        [Description("Default units of measure used for Temperature")]
        public TemperatureUnitType TemperatureUnits
        {
            get { return _tmpUnits; }
            set { this._tmpUnits = value; }
        }

        [XmlElement("TemperaturePrecisionDec")]
        [Category("Temperature Units")]
        [DisplayName("Precision")]
        [Description("Number of decimal places used for Temperature values")]
        public int TemperaturePrecision
        {
            get { return _tmpDecimals; }
            set { SetPrecision(UnitPrecisionType.temperature, value); }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public string TemperaturePrecisionStr
        {
            get { return _tmpPrecision; }
        }

        [XmlElement("CurrentDensityUnits")]
        [TypeConverter(typeof(LocalizedEnumConverter<EnumList>))]
        [Category("Density Units")]
        [DisplayName("Units")]
        [Description("Default units of measure used for Density")]
        public DensityUnitType DensityUnits
        {
            get { return _dUnits; }
            set { this._dUnits = value; }
        }

        [XmlElement("DensityPrecisionDec")]
        [Category("Density Units")]
        [DisplayName("Precision")]
        [Description("Number of decimal places used for Density values")]
        public int DensityPrecision
        {
            get { return _dDecimals; }
            set { SetPrecision(UnitPrecisionType.density, value); }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public string DensityPrecisionStr
        {
            get { return _dPrecision; }
        }

        //Cantilever Beam Deflection calculator support
        [XmlElement("DeflectionDistanceUnits")]
        [Category("Other Units")]
        [DisplayName("Deflection Distance Units")]
        [Description("Default units of measure for Deflection Distance")]
        public LengthUnitType DeflectionUnits
        {
            get { return _deflUnits; }
            set { this._deflUnits = value; }
        }

        [XmlElement("DeflectionForceUnits")]
        [Category("Other Units")]
        [DisplayName("Deflection Force Units")]
        [Description("Default units of measure for Deflection Force")]
        public ForceUnitType DeflectionForceUnits
        {
            get { return _deflForceUnits; }
            set { this._deflForceUnits = value; }
        }
        #endregion

        #region [UnitSchemeIQ Methods]

        #region [Precision]
        /// <summary>
        /// Selects which count and format-string pair SetPrecision writes. The deflection units
        /// have no entry here.
        /// </summary>
        public enum UnitPrecisionType { length, force, power, torque, pressure, temperature, density };

        /// <summary>
        /// Builds a .NET custom numeric format such as "#0.000" from a decimal count and stores
        /// both values in the pair chosen by pType. For example, formatting 12.34567 with "#0.000"
        /// gives "12.346".
        /// </summary>
        public void SetPrecision(UnitPrecisionType pType, int decimals)
        {
            string precision = "#0";

            //if they are not asking for 0 decimals to display, then build the string. Otherwise it's just an integer value.
            if (decimals > 0)
            {
                // Only a positive count adds a decimal point and that many "0" placeholders. A
                // count of 0 or below leaves "#0", while the count itself is stored unchanged.
                precision += ".";
                for (int i = 0; i < decimals; i++)
                    precision += "0";
            }

            // Each case writes a string and its count together, so the two values for one quantity
            // never go out of step.
            switch (pType)
            {
                case UnitPrecisionType.length:
                    _lPrecision = precision;
                    _lDecimals = decimals;
                    break;
                case UnitPrecisionType.force:
                    _fPrecision = precision;
                    _fDecimals = decimals;
                    break;
                case UnitPrecisionType.power:
                    _pPrecision = precision;
                    _pDecimals = decimals;
                    break;
                case UnitPrecisionType.torque:
                    _tPrecision = precision;
                    _tDecimals = decimals;
                    break;
                case UnitPrecisionType.pressure:
                    _psPrecision = precision;
                    _psDecimals = decimals;
                    break;
                case UnitPrecisionType.temperature:
                    _tmpPrecision = precision;
                    _tmpDecimals = decimals;
                    break;
                case UnitPrecisionType.density:
                    _dPrecision = precision;
                    _dDecimals = decimals;
                    break;
                // Only reached for values outside the defined enum members. In that case nothing
                // is stored.
                default:
                    break;
            }
        }

        //Exposes functionality to allow for the string property of this class to be set explicitly
        //without worrying about where the decimal is.
        public void SetPrecision(UnitPrecisionType pType, string precision)
        {
            // Takes a ready-made format string and derives the count from the characters after the
            // separator. "#0.000" gives 6 - 2 - 1 = 3, and "0,00" gives 2. The string is stored as
            // given, not rebuilt.
            int decimals = 0;
            // A separator must sit after position 0 to count. ".00" and a string with no separator
            // both give 0. A "." found in that way takes priority over ",".
            if (precision.IndexOf(".") > 0)
            { decimals = precision.Length - precision.IndexOf(".") - 1; }
            else if (precision.IndexOf(",") > 0)
            { decimals = precision.Length - precision.IndexOf(",") - 1; }

            // Writes the same fields as the integer overload, so later reads through the count
            // properties see the derived value.
            switch (pType)
            {
                case UnitPrecisionType.length:
                    _lPrecision = precision;
                    _lDecimals = decimals;
                    break;
                case UnitPrecisionType.force:
                    _fPrecision = precision;
                    _fDecimals = decimals;
                    break;
                case UnitPrecisionType.power:
                    _pPrecision = precision;
                    _pDecimals = decimals;
                    break;
                case UnitPrecisionType.torque:
                    _tPrecision = precision;
                    _tDecimals = decimals;
                    break;
                case UnitPrecisionType.pressure:
                    _psPrecision = precision;
                    _psDecimals = decimals;
                    break;
                case UnitPrecisionType.temperature:
                    _tmpPrecision = precision;
                    _tmpDecimals = decimals;
                    break;
                case UnitPrecisionType.density:
                    _dPrecision = precision;
                    _dDecimals = decimals;
                    break;
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Chooses by the boxed enum's runtime type, checking in this order. A deflection unit is a
        /// LengthUnitType or ForceUnitType, so it gets the length or force count. Any other object,
        /// null included, gives 0.
        /// </summary>
        public Int32 GetPrecisionDecFromUnitType(object u)
        {
            if (u is LengthUnitType) return this.LengthPrecision;
            if (u is ForceUnitType) return this.ForcePrecision;
            if (u is PowerUnitType) return this.PowerPrecision;
            if (u is TorqueUnitType) return this.TorquePrecision;
            if (u is PressureUnitType) return this.PressurePrecision;
            if (u is TemperatureUnitType) return this.TemperaturePrecision;
            if (u is DensityUnitType) return this.DensityPrecision;
            return 0;
        }

        /// <summary>
        /// Same dispatch as GetPrecisionDecFromUnitType. The fallback "#0" is what SetPrecision
        /// builds for 0 decimals, so the two lookups agree on unknown types.
        /// </summary>
        public string GetPrecisionStrFromUnitType(object u)
        {
            if (u is LengthUnitType) return this.LengthPrecisionStr;
            if (u is ForceUnitType) return this.ForcePrecisionStr;
            if (u is PowerUnitType) return this.PowerPrecisionStr;
            if (u is TorqueUnitType) return this.TorquePrecisionStr;
            if (u is PressureUnitType) return this.PressurePrecisionStr;
            if (u is TemperatureUnitType) return this.TemperaturePrecisionStr;
            if (u is DensityUnitType) return this.DensityPrecisionStr;
            return "#0";
        }

        /// <summary>
        /// Reads each value by the same element name that the XmlElement attributes use for
        /// serialization, so it accepts what XmlSerializer writes for this class. Values whose
        /// elements are missing keep their current settings, so it can apply a partial node over
        /// existing settings.
        /// </summary>
        public void LoadFromXmlNode(XmlNode xnode)
        {
            XmlNode node;

            // Each search is limited to xnode's own subtree, so a scheme that shares a document
            // with other schemes reads only its own values.
            node = xnode.SelectSingleNode(".//CurrentLengthUnits");
            // When the element is absent, the current field value is passed back in. When the text
            // does not parse, DeserializeNodeValue returns default(T), which is the enum member
            // with value 0.
            _lUnits = (node.IsNotNull()) ? XmlHelper.DeserializeNodeValue<LengthUnitType>(node) : _lUnits;

            node = xnode.SelectSingleNode(".//LengthPrecisionDec");
            // Precision goes through SetPrecision rather than a field write, so the format string
            // is regenerated. A missing node re-applies the current count, which also rebuilds a
            // string set earlier through the string overload.
            SetPrecision(UnitPrecisionType.length, (node.IsNotNull()) ? XmlHelper.DeserializeNodeValue<int>(node) : _lDecimals);

            node = xnode.SelectSingleNode(".//CurrentForceUnits");
            _fUnits = (node.IsNotNull()) ? XmlHelper.DeserializeNodeValue<ForceUnitType>(node) : _fUnits;

            node = xnode.SelectSingleNode(".//ForcePrecisionDec");
            SetPrecision(UnitPrecisionType.force, (node.IsNotNull()) ? XmlHelper.DeserializeNodeValue<int>(node) : _fDecimals);

            node = xnode.SelectSingleNode(".//CurrentPowerUnits");
            _pUnits = (node.IsNotNull()) ? XmlHelper.DeserializeNodeValue<PowerUnitType>(node) : _pUnits;

            node = xnode.SelectSingleNode(".//PowerPrecisionDec");
            SetPrecision(UnitPrecisionType.power, (node.IsNotNull()) ? XmlHelper.DeserializeNodeValue<int>(node) : _pDecimals);

            node = xnode.SelectSingleNode(".//CurrentTorqueUnits");
            _tUnits = (node.IsNotNull()) ? XmlHelper.DeserializeNodeValue<TorqueUnitType>(node) : _tUnits;

            node = xnode.SelectSingleNode(".//TorquePrecisionDec");
            SetPrecision(UnitPrecisionType.torque, (node.IsNotNull()) ? XmlHelper.DeserializeNodeValue<int>(node) : _tDecimals);

            node = xnode.SelectSingleNode(".//CurrentPressureUnits");
            _psUnits = (node.IsNotNull()) ? XmlHelper.DeserializeNodeValue<PressureUnitType>(node) : _psUnits;

            node = xnode.SelectSingleNode(".//PressurePrecisionDec");
            SetPrecision(UnitPrecisionType.pressure, (node.IsNotNull()) ? XmlHelper.DeserializeNodeValue<int>(node) : _psDecimals);

            node = xnode.SelectSingleNode(".//CurrentTemperatureUnits");
            _tmpUnits = (node.IsNotNull()) ? XmlHelper.DeserializeNodeValue<TemperatureUnitType>(node) : _tmpUnits;

            node = xnode.SelectSingleNode(".//TemperaturePrecisionDec");
            SetPrecision(UnitPrecisionType.temperature, (node.IsNotNull()) ? XmlHelper.DeserializeNodeValue<int>(node) : _tmpDecimals);

            node = xnode.SelectSingleNode(".//CurrentDensityUnits");
            _dUnits = (node.IsNotNull()) ? XmlHelper.DeserializeNodeValue<DensityUnitType>(node) : _dUnits;

            node = xnode.SelectSingleNode(".//DensityPrecisionDec");
            SetPrecision(UnitPrecisionType.density, (node.IsNotNull()) ? XmlHelper.DeserializeNodeValue<int>(node) : _dDecimals);

            // Deflection units are loaded last and have no precision element to read.
            node = xnode.SelectSingleNode(".//DeflectionDistanceUnits");
            _deflUnits = (node.IsNotNull()) ? XmlHelper.DeserializeNodeValue<LengthUnitType>(node) : _deflUnits;

            node = xnode.SelectSingleNode(".//DeflectionForceUnits");
            _deflForceUnits = (node.IsNotNull()) ? XmlHelper.DeserializeNodeValue<ForceUnitType>(node) : _deflForceUnits;
        }
        #endregion

        #region [Standard Properties]
        /// <summary>
        /// Relies on the copy constructor, so the clone's format strings are rebuilt from the
        /// counts. Passing true makes the clone editable; false keeps the source's read-only flag.
        /// </summary>
        public override UnitSchemeBase Clone(bool unsetreadonly)
        {
            UnitSchemeIQ obj = new UnitSchemeIQ(this);
            if (unsetreadonly) obj.unitsreadonly = false;
            return obj;
        }

        /// <summary>
        /// Gives value equality for UnitSchemeIQ by handing off to the == operator.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Compares exact runtime types, so a subclass instance falls back to base.Equals
            // instead of field comparison.
            if (!obj.GetType().Equals(typeof(UnitSchemeIQ))) return base.Equals(obj);
            UnitSchemeIQ rhs = (UnitSchemeIQ)obj;

            return this == rhs;
        }

        /// <summary>
        /// Compares names, then every unit, count and format string. The read-only flag is not
        /// compared, so a Clone(true) is still equal to its source.
        /// </summary>
        public static bool operator ==(UnitSchemeIQ us1, UnitSchemeIQ us2)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(us1, us2))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)us1 == null) || ((object)us2 == null))
            {
                return false;
            }

            // Names only decide the result when both are non-empty. A scheme named "" with the
            // same settings as one named "SI" compares equal.
            if (us1.Name.Length > 0 && us2.Name.Length > 0 && us1._Name != us2._Name) return false;
            // Each later check returns false at the first field that differs. This includes the
            // format strings, so equal counts with different strings, such as "0.00" and "#0.00",
            // are not equal.
            if (us1._lUnits != us2._lUnits) return false;
            if (us1._fUnits != us2._fUnits) return false;
            if (us1._pUnits != us2._pUnits) return false;
            if (us1._tUnits != us2._tUnits) return false;
            if (us1._psUnits != us2._psUnits) return false;
            if (us1._tmpUnits != us2._tmpUnits) return false;
            if (us1._dUnits != us2._dUnits) return false;
            if (us1._lDecimals != us2._lDecimals) return false;
            if (us1._fDecimals != us2._fDecimals) return false;
            if (us1._pDecimals != us2._pDecimals) return false;
            if (us1._tDecimals != us2._tDecimals) return false;
            if (us1._psDecimals != us2._psDecimals) return false;
            if (us1._tmpDecimals != us2._tmpDecimals) return false;
            if (us1._dDecimals != us2._dDecimals) return false;
            if (us1._lPrecision != us2._lPrecision) return false;
            if (us1._fPrecision != us2._fPrecision) return false;
            if (us1._pPrecision != us2._pPrecision) return false;
            if (us1._tPrecision != us2._tPrecision) return false;
            if (us1._psPrecision != us2._psPrecision) return false;
            if (us1._tmpPrecision != us2._tmpPrecision) return false;
            if (us1._dPrecision != us2._dPrecision) return false;
            if (us1._deflForceUnits != us2._deflForceUnits) return false;
            if (us1._deflUnits != us2._deflUnits) return false;

            return true;
        }

        /// <summary>
        /// Defined as the negation of ==, so both operators follow the same name and field rules.
        /// </summary>
        public static bool operator !=(UnitSchemeIQ us1, UnitSchemeIQ us2)
        {
            return (!(us1 == us2));
        }

        public override string ToString()
        {
            return base.ToString();
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
    #endregion

    #region [UnitSchemeList]
    /// <summary>
    /// Typed collection over CollectionBase. CollectionBase calls OnValidate on inserts and
    /// replacements made through List, so every stored item is a UnitSchemeBase.
    /// </summary>
    [Serializable]
	public class UnitSchemeList : System.Collections.CollectionBase, ICloneable
	{
		public UnitSchemeBase this[int index]
		{
			get { return (UnitSchemeBase)List[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// The getter returns null when no scheme has this name. The setter either replaces or
		/// appends, without checking that the value's own Name matches the key.
		/// </summary>
		public UnitSchemeBase this [ string name ]
		{
			get { int Index = FindSchemeIndex ( name ) ;
				  if ( Index > -1 )
					return List[Index] as UnitSchemeBase ;
				  return null ;
				}
			set { int Index = FindSchemeIndex ( name ) ;
				  // For example, list["SI"] = x with no "SI" present appends x even if x.Name is
				  // something else, so a later lookup by "SI" can still miss.
				  if ( Index > -1 )
					List[Index] = value ;
				  else
					List.Add ( value ) ;
				}
		}

		public UnitSchemeList ( ) {  }

		/// <summary>
		/// Adds a Clone(false) of each source scheme, keeping each one's read-only flag and the
		/// list order.
		/// </summary>
		public UnitSchemeList ( UnitSchemeList schemeList )
		{
			  foreach ( UnitSchemeBase us in schemeList )
				 this.Add ( us.Clone(false) ) ;
		}

		/// <summary>
		/// The cast is valid because OnValidate only admits UnitSchemeBase items. The match is
		/// ordinal and case-sensitive; returns the first index found, or -1.
		/// </summary>
		public int FindSchemeIndex ( string name )
		{
			for ( int i = 0 ; i < List.Count ; i++ )
				if ( (List[ i ] as UnitSchemeBase).Name.Equals ( name ) ) return i ;

			return - 1 ;
		}

		/// <summary>
		/// Explicit ICloneable member that returns the same copy as the typed Clone.
		/// </summary>
		object ICloneable.Clone ( )
		{
			return this.Clone ( ) ;
		}

		/// <summary>
		/// Makes a new list through the copy constructor, so the schemes are cloned rather than
		/// shared.
		/// </summary>
		public UnitSchemeList Clone ( )
		{
			return new UnitSchemeList ( this ) ;
		}

		/// <summary>
		/// Returns the position of the new item. Duplicate names are allowed here; only the string
		/// indexer's setter replaces an item with the same name.
		/// </summary>
		public int Add ( UnitSchemeBase value )
		{
			return List.Add ( value ) ;
		}

		/// <summary>
		/// IndexOf, Remove and Contains go through the items' Equals. For UnitSchemeIQ this means
		/// field equality, so Remove drops the first equal scheme, which may not be the same
		/// instance.
		/// </summary>
		public int IndexOf ( UnitSchemeBase value )
		{
			return List.IndexOf ( value ) ;
		}

		public void Insert(int index, UnitSchemeBase value)
		{
			List.Insert(index, value);
		}

		public void Remove(UnitSchemeBase value)
		{
			List.Remove(value);
		}

		public bool Contains(UnitSchemeBase value)
		{
			return List.Contains(value);
		}

		/// <summary>
		/// Throws ArgumentException for null or any other type, so the collection only ever holds
		/// UnitSchemeBase items.
		/// </summary>
		protected override void OnValidate(Object value) 
		{
			if (!(value is UnitSchemeBase))
			throw new ArgumentException("value must be of type UnitScemeBase.", "value");
		}
	}
    #endregion
}
