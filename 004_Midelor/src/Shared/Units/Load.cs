using System;
using System.Xml.Serialization;

namespace Midelor.Shared.Units
{
    /// <summary>
    /// Load is a specific unit-bearing type that is meant to wrap a floating
    /// point value.  This class provides most of the basic functionality
    /// associated with supporting values over time.
    /// </summary>
    [Serializable()]
    public class Load : IUnits, IComparable
    {
        /// <summary>
        /// Value is the numeric value for the unit-bearing type.
        /// For example, '50' to represent '50 hp'.
        /// </summary>
        [XmlAttribute()]
        public double Value
        {
            get { return myValue; }
            set
            {
                // Plain double equality, so any tiny difference counts as a change and raises
                // ValueChanged and sets Modified.
                if (myValue != value)
                {
                    myValue = value;
                    if (ValueChanged != null)
                        ValueChanged(this, new System.EventArgs());
                    Modified = true;
                }
            }
        }
        protected double myValue;

        /// <summary>
        /// Units is the LoadUnitType that defines a Load.
        /// For example, horsepower or kilowatts.
        /// <seealso cref="Midelor.Shared.Units.LoadUnitType"/>
        /// </summary>
        [XmlAttribute()]
        public LoadUnitType Units
        {
            get { return myUnits; }
            set
            {
                // Changing Units alone does not convert Value; to keep the same load, use
                // SetUnitsTo or Convert.
                if (myUnits != value)
                {
                    myUnits = value;
                    if (UnitsChanged != null)
                        UnitsChanged(this, new System.EventArgs());
                    Modified = true;
                }
            }
        }
        protected LoadUnitType myUnits;

        /// <summary>
        /// Indicates whether to show units in the ToString() method.
        /// </summary>
        public bool ShowUnits
        {
            get { return mybShowUnits; }
            // Only affects the ToString overloads that read mybShowUnits; the overloads with an
            // explicit appendUnits ignore it.
            set { mybShowUnits = value; }
        }

        /// <summary>
        /// ValueChanged is the event triggered when Value changes.
        /// </summary>
        public event System.EventHandler ValueChanged;

        /// <summary>
        /// UnitsChanged is the event triggered when the Units change.
        /// </summary>
        public event System.EventHandler UnitsChanged;

        // Implementation of the IUnits interface.
        public double UnitsValue
        {
            get { return GetValue(); }
            set { SetValue(value); }
        }
        public object UnitsType
        {
            get { return GetUnits(); }
            set { SetUnits(value); }
        }
        public string UnitsTypeStr
        {
            get { return GetUnits().ToString(); }
            set { SetUnits(Enum.Parse(typeof(LoadUnitType), value)); }
        }

        /// <summary>
        /// Implementations of the IUnits interface methods.  Note that
        /// GetValue returns in the current base units, not meant to be consumed.
        /// </summary>
        public double GetValue() { return myValue; }
        public object GetUnits() { return myUnits; }
        public void SetValue(double value)
        {
            this.Value = value;
        }
        public void SetUnits(object units)
        {
            // Any object that is not a LoadUnitType is ignored without error.
            if (units is LoadUnitType)
                this.Units = (LoadUnitType)units;
        }
        public void Convert(object unitConversion)
        {
            if (unitConversion is LoadUnitType)
            {
                // ConvertTo passes an rpm of 1, so converting between power and torque units here
                // treats the shaft as turning at 1 rpm.
                SetValue(ConvertTo((LoadUnitType)unitConversion));
                SetUnits(unitConversion);
            }
        }

        /// <summary>
        /// ModifiedChanged is triggered when Modified changes.
        /// </summary>
        public event System.EventHandler ModifiedChanged;

        /// <summary>
        /// Indicates whether the value has changed from the value as it was saved.
        /// ValueChanged or UnitsChanged events will set this to true. (Or assignment
        /// to this property, itself).
        /// </summary>
        [XmlIgnore()]
        public bool Modified
        {
            get { return mybModified; }
            set
            {
                mybModified = value;
                // While suspended the flag is still stored; only the event is held back.
                if (ModifiedChanged != null && !mybSuspendRefresh)
                    ModifiedChanged(this, new System.EventArgs());
            }
        }
        protected bool mybModified;

        /// <summary>
        /// Indicates whether to show units in the ToString() method.
        /// </summary>
        protected bool mybShowUnits;

        protected void ChildModified(object sender, EventArgs e)
        {
            Modified = true;
        }

        public void SuspendRefresh()
        {
            mybSuspendRefresh = true;
        }
        /// <summary>
        /// Refresh resumes change notification and raises ModifiedChanged again.
        /// </summary>
        public void Refresh()
        {
            mybSuspendRefresh = false;
            // Reassigning the stored flag raises one ModifiedChanged so listeners catch up on
            // anything held back during suspension.
            Modified = mybModified;
        }
        protected bool mybSuspendRefresh;

        /// <summary>
        /// Constructor.  Initialize a newly created instance.
        /// </summary>
        public Load()
        {
            this.myValue = 0;
            this.myUnits = LoadUnitType.hp;
            this.mybShowUnits = true;
        }
        public Load(double value, LoadUnitType units)
        {
            this.myValue = value;
            this.myUnits = units;
            this.mybShowUnits = true;
        }
        /// <summary>
        /// ShowUnits is not copied; the copy always starts with ShowUnits true, whatever the source
        /// had.
        /// </summary>
        public Load(Load src) : this(src.Value, src.Units) {}
        
        /// <summary>
        /// Overrides the Equals method to compare the Value and Units implicitly.
        /// Uses near float comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            var l = obj as Load;
            // Loads count as equal only with the same units; use IsEquals to compare across units.
            return (l != null) && (Units == l.Units && Util.NearEquals(Value, l.Value));
        }
        public bool IsEquals(object obj)
        {
            // Convert to hp before comparing because going from 125hp to 125kw
            // then comparing to rounded off 167.307hp is a mismatch.
            var other = obj as Load;
            if (other != null)
            {
                var next = new Load(other);
                // The other load is converted at an rpm of 1, so any torque unit on either side is
                // read as torque at 1 rpm.
                next.SetUnitsTo(this.Units, 1.0);
                // The tolerance is 0.005 in this load's units, so it allows for rounding in stored
                // converted values.
                return Util.NearEquals(Value, next.Value, 0.005);
            }
            return false;
        }
        /// <summary>
        /// Overrides the GetHashCode to return the default object hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // Equals compares by value, but this hash is by reference, so two equal loads usually
            // hash differently. Dictionary and hash set lookups by an equal but separate Load will
            // miss.
            return base.GetHashCode();
        }

        /// <summary>
        /// ConvertTo will return the Value of this load as if it were
        /// measured in the LoadUnitType units.
        /// </summary>
        public double ConvertTo(LoadUnitType units, double rpm)
        {
            return LoadConverter.Convert(this, rpm, units);
        }
        public double ConvertTo(LoadUnitType units)
        {
            // Uses rpm 1, so the overload without rpm treats a torque unit as torque at 1 rpm.
            return LoadConverter.Convert(this, 1, units);
        }

        /// <summary>
        /// SetUnitsto will set the units after converting the current value
        /// to the given units.  Note:  This is different from just assigning
        /// the Units property to the new value.
        /// <seealso cref="Midelor.Shared.Units.Load.Units"/>
        /// </summary>
        public void SetUnitsTo(LoadUnitType units, double rpm)
        {
            if (myUnits != units)
            {
                // The fields are written directly, so ValueChanged and UnitsChanged never fire
                // here; only ModifiedChanged does.
                this.myValue = ConvertTo(units, rpm);
                this.myUnits = units;
                Modified = true;
            }
        }
        public Power ToPower(PowerUnitType powerUnits)
        {
            return ToPower(powerUnits, 1);
        }
        public Power ToPower(PowerUnitType powerUnits, double rpm)
        {
            // Goes through hp: the load is first turned into hp at the given rpm, then hp is
            // turned into the requested power unit.
            double newValue = PowerConverter.Convert(ConvertTo(LoadUnitType.hp, rpm), PowerUnitType.hp, powerUnits);
            return new Power(newValue, powerUnits);
        }
        public Torque ToTorque(TorqueUnitType torqueUnits)
        {
            return ToTorque(torqueUnits, 1);
        }
        public Torque ToTorque(TorqueUnitType torqueUnits, double rpm)
        {
            // Goes through Nm at the given rpm, then on to the requested torque unit.
            double newValue = TorqueConverter.Convert(ConvertTo(LoadUnitType.Nm, rpm), TorqueUnitType.Nm, torqueUnits);
            return new Torque(newValue, torqueUnits);
        }
        public override string ToString()
        {
            return ToString(myUnits, DefaultPrecision(myUnits), mybShowUnits);
        }
        public string ToString(int decimalPlaces)
        {
            // Passes rpm 0, so asking for display units other than the stored ones works only
            // between power units or between torque units; mixing the two throws.
            return ToString(this.Units, 0, decimalPlaces, mybShowUnits, true);
        }
        public string ToString(int decimalPlaces, bool appendUnits)
        {
            return ToString(this.Units, 0, decimalPlaces, appendUnits, true);
        }
        public string ToString(LoadUnitType displayUnits, int decimalPlaces, bool appendUnits)
        {
            return ToString(displayUnits, 0, decimalPlaces, appendUnits, true);
        }
        public string ToString(LoadUnitType displayUnits, double rpm, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
        {
            return Format(Value, this.Units, displayUnits, rpm, decimalPlaces, appendUnits, showZeroAsUnspecified);
        }
        static public string Format(double value, LoadUnitType units, LoadUnitType displayUnits,
            double rpm, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
        {
            // An rpm of zero is accepted only when both units are of the same kind.
            double convertedValue = LoadConverter.Convert(value, rpm, units, displayUnits);
            if (convertedValue <= 0 && showZeroAsUnspecified)
                return SharedResources.Unspecified;
            string str = ConverterTools.PositiveDblToString(convertedValue, decimalPlaces, false);
            if (appendUnits)
                str += " " + SharedResources.GetEnumString(displayUnits);
            return str;
        }

        /// <summary>
        /// Provides a way for other objects to have standardized precision
        /// which is based on the units in which the Load is concerned.
        /// </summary>
        static public int DefaultPrecision(LoadUnitType units)
        {
            int precision = 2;
            // Watts are shown with no decimals; every other unit gets two.
            if (units == LoadUnitType.W)
                precision = 0;
            else
                precision = 2;
            return precision;
        }

        //
        // Overloaded operators.  For the lazy.
        //
        /// <summary>
        /// Equal.
        /// </summary>
        public static bool operator ==(Load lhs, Load rhs)
        {
            // A null on the left is equal only to a null on the right.
            return ReferenceEquals(lhs, rhs) || (!ReferenceEquals(lhs, null) && lhs.Equals(rhs));
        }
        /// <summary>
        /// Not equal.
        /// </summary>
        public static bool operator !=(Load lhs, Load rhs)
        {
            return !(lhs == rhs);
        }
        /// <summary>
        /// Add Load to number.
        /// </summary>
        public static Load operator +(Load lhs, double rhs)
        {
            Load result = new Load(lhs);
            result.Value += rhs;
            return result;
        }
        /// <summary>
        /// Add Load to Load.
        /// </summary>
        public static Load operator +(Load lhs, Load rhs)
        {
            Load result = new Load(lhs);
            // The right operand is converted at rpm 1 before adding.
            return result + rhs.ConvertTo(result.Units);
        }
        /// <summary>
        /// Subtract a number from Load
        /// </summary>
        public static Load operator -(Load lhs, double rhs)
        {
            Load result = new Load(lhs);
            result.Value -= rhs;
            return result;
        }
        /// <summary>
        /// Subtract a Load from Load
        /// </summary>
        public static Load operator -(Load lhs, Load rhs)
        {
            Load result = new Load(lhs);
            return result - rhs.ConvertTo(result.Units);
        }
        /// <summary>
        /// Multiply a Load by a number
        /// </summary>
        public static Load operator *(Load lhs, double rhs)
        {
            Load result = new Load(lhs);
            result.Value *= rhs;
            return result;
        }
        /// <summary>
        /// Multiply a Load by a Load
        /// </summary>
        public static Load operator *(Load lhs, Load rhs)
        {
            Load result = new Load(lhs);
            return result * rhs.ConvertTo(result.Units);
        }
        /// <summary>
        /// Divide a Load by a number
        /// </summary>
        public static Load operator /(Load lhs, double rhs)
        {
            Load result = new Load(lhs);
            result.Value /= rhs;
            return result;
        }
        /// <summary>
        /// Divide a Load by a Load
        /// </summary>
        public static Load operator /(Load lhs, Load rhs)
        {
            Load result = new Load(lhs);
            return result / rhs.ConvertTo(result.Units);
        }

        /// <summary>
        /// Necessary to implement IComparable for sorting.
        /// <seealso cref="Midelor.Shared.Units.Load.CompareTo"/>
        /// </summary>
        int IComparable.CompareTo(object obj) { return CompareTo(obj); }
        /// <summary>
        /// This implements the method CompareTo prescribed by the IComparable
        /// interface. It allows the Sort method to work on collections of these
        /// objects.  Compares by converting both to kW.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            Load other = obj as Load;
            if (other != null)
            {
                // Both loads are converted to kw with rpm 1, so a torque unit is ranked as if it
                // turned at 1 rpm; the comparison uses exact doubles.
                return this.ConvertTo(LoadUnitType.kw).CompareTo(other.ConvertTo(LoadUnitType.kw));
            }
            else
            {
                throw new ArgumentException("Object is not a Load");
            }
        }
    }
}
