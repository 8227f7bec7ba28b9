/*
 * Holds a density value together with its unit, converting through DensityConverter for
 * comparison, arithmetic and display. The Value and Units setters raise ValueChanged or
 * UnitsChanged only on a real change and then set Modified. SuspendRefresh holds back Modified's
 * event until Refresh fires it once. Arithmetic operators return a new object in the left
 * operand's units. The Format overloads convert to the display unit, limit decimals for values
 * above 99.99999 and append the unit name.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Midelor.Shared.Units
{
    // This is the object to use for giving a density value and
    // accessing it in various unit conversions

    [Serializable]
    public class Density : IUnits, IComparable
    {
        protected double myValue;
        protected DensityUnitType myUnits;
        /// <summary>
        /// Set by the Value and Units setters and by SetUnitsTo. Nothing in this class clears it,
        /// so callers reset Modified themselves.
        /// </summary>
        protected bool mybModified;
        /// <summary>
        /// While true, only ModifiedChanged is withheld; ValueChanged and UnitsChanged still fire.
        /// </summary>
        protected bool mybSuspendRefresh;

        public event EventHandler ValueChanged;
        public event EventHandler UnitsChanged;

        /// <summary>
        /// Untyped accessor. Setting it goes through Value, so the change events and Modified
        /// behave as for a direct assignment.
        /// </summary>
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
            set
            {
                // Enum.Parse throws for a name that is not a DensityUnitType member. A parsed
                // value always passes the type check in SetUnits.
                SetUnits(Enum.Parse(typeof(DensityUnitType), value));
            }
        }

        public double GetValue()
        {
            return myValue;
        }

        public object GetUnits()
        {
            return myUnits;
        }

        public void SetValue(double value)
        {
            this.Value = value;
        }

        public void SetUnits(object units)
        {
            // Any other object, including null, is ignored without error.
            if (units is DensityUnitType)
                this.Units = (DensityUnitType)units;
        }

        public void Convert(object unitConversion)
        {
            if (unitConversion is DensityUnitType)
            {
                // The converted value is computed from the current Units before either setter
                // runs. The value is stored first, so ValueChanged handlers still see the old
                // Units.
                SetValue(ConvertTo((DensityUnitType)unitConversion));
                SetUnits(unitConversion);
            }
        }

        public event EventHandler ModifiedChanged;
        [XmlIgnore]
        public bool Modified
        {
            get
            {
                return this.mybModified;
            }
            set
            {
                mybModified = value;

                // Fires on every assignment, even when the flag keeps its value, unless suspended.
                if (this.ModifiedChanged != null && !mybSuspendRefresh)
                    this.ModifiedChanged(this, new System.EventArgs());
            }
        }

        // Suspend event handling while loading/setting values that may trigger the event handlers
        public void SuspendRefresh()
        {
            this.mybSuspendRefresh = true;
        }

        public void Refresh()
        {
            // Must be cleared before the reassignment below, or the Modified setter would still
            // withhold the event.
            this.mybSuspendRefresh = false;
            // Force an event firing
            this.Modified = mybModified;
        }

        /// <summary>
        /// Constructors write the fields directly, so no events fire and Modified starts false. The
        /// default here is 0 lb/in³.
        /// </summary>
        public Density()
        {
            this.myValue = 0;
            this.myUnits = DensityUnitType.lbpercubicin;
        }

        public Density(double value, DensityUnitType units)
        {
            this.myValue = value;
            this.myUnits = units;
        }

        /// <summary>
        /// Copies only the value and units; event subscribers and the Modified flag are not carried
        /// over.
        /// </summary>
        public Density(Density src)
            : this(src.Value, src.Units)
        {
        }

        // must mark xml attributes with [XmlAttribute]! otherwise it won't deserialize right!
        [XmlAttribute]
        public double Value
        {
            get
            {
                return this.myValue;
            }
            set
            {
                // Exact comparison: assigning the same value raises nothing and leaves Modified
                // unchanged.
                if (this.myValue != value)
                {
                    this.myValue = value;
                    if (this.ValueChanged != null)
                        this.ValueChanged(this, new System.EventArgs());

                    Modified = true;
                }
            }
        }

        [XmlAttribute]
        public DensityUnitType Units
        {
            get
            {
                return this.myUnits;
            }
            set
            {
                if (this.myUnits != value)
                {
                    this.myUnits = value;
                    if (this.UnitsChanged != null)
                        this.UnitsChanged(this, new System.EventArgs());

                    Modified = true;
                }
            }
        }

        public double ConvertTo(DensityUnitType units)
        {
            return DensityConverter.Convert(this, units);
        }

        /// <summary>
        /// Converts in place by writing the fields directly. Unlike Convert, it raises neither
        /// ValueChanged nor UnitsChanged, only ModifiedChanged through Modified. For example, 1
        /// g/cm³ becomes 0.036127292 lb/in³.
        /// </summary>
        public void SetUnitsTo(DensityUnitType units)
        {
            if (this.myUnits != units)
            {
                this.myValue = ConvertTo(units);
                this.myUnits = units;
                this.Modified = true;
            }
        }

        public override string ToString()
        {
            // showZeroAsUnspecified is true here, so a value of 0 or below prints
            // SharedResources.Unspecified instead of a number.
            return ToString(this.Units, DefaultPrecision(this.Units), true, true, true);
        }

        public string ToString(int decimalPlaces)
        {
            return ToString(this.Units, decimalPlaces, true, true, false);
        }

        public string ToString(int decimalPlaces, bool appendUnits, bool showTrailingZeroes)
        {
            return ToString(this.Units, decimalPlaces, appendUnits, true, showTrailingZeroes);
        }

        public string ToString(DensityUnitType displayUnits)
        {
            // Converts to displayUnits, but takes the precision from the stored Units and leaves
            // out the unit name.
            return ToString(displayUnits, DefaultPrecision(this.Units), false, true, false);
        }

        public string ToString(int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            return ToString(this.Units, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }

        public string ToString(DensityUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            return Format(this.Value, this.Units, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }

        public string ToString(DensityUnitType displayUnits, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            return Format(this.Value, this.Units, displayUnits, DefaultPrecision(displayUnits), appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }

        public static string Format(double value, DensityUnitType units, DensityUnitType displayUnits, bool showTrailingZeroes)
        {
            bool appendUnits = true;
            bool showZeroAsUnspecified = false;
            // The 99.99999 test here looks at the value in its source units. The seven-argument
            // overload repeats the test after conversion.
            int precision = DefaultPrecision(displayUnits);
            // Limit decimal places for larger values
            if (value > 99.99999 && precision > 1)
                precision = 1;
            return Format(value, units, displayUnits, precision, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }

        public static string Format(double value, DensityUnitType units, DensityUnitType displayUnits, bool appendUnits, bool showTrailingZeroes)
        {
            bool showZeroAsUnspecified = false;
            int precision = DefaultPrecision(displayUnits);
            // Limit decimal places for larger values
            if (value > 99.99999 && precision > 1)
                precision = 1;
            return Format(value, units, displayUnits, precision, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }

        public static string Format(double value, DensityUnitType units, DensityUnitType displayUnits, int decimalPlaces, bool showTrailingZeroes)
        {
            bool appendUnits = true;
            bool showZeroAsUnspecified = false;
            return Format(value, units, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }

        public static string Format(double value, DensityUnitType units, DensityUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            // Conversion happens before the zero test and the decimal cap, so both apply to the
            // displayed number. For example, 150 g/cm³ asked for with 2 places is shown with one
            // decimal.
            double displayvalue = DensityConverter.Convert(value, units, displayUnits);
            if (displayvalue <= 0 && showZeroAsUnspecified)
                return SharedResources.Unspecified;

            // Limit decimal places for larger values
            if (displayvalue > 99.99999 && decimalPlaces > 1)
                decimalPlaces = 1;

            string s = ConverterTools.PositiveDblToString(displayvalue, decimalPlaces, false, showTrailingZeroes);
            if (appendUnits)
                s = s + " " + SharedResources.GetEnumString(displayUnits);
            return s;
        }

        /// <summary>
        /// Passes the minimum and maximum decimal places straight to ConverterTools, with no
        /// 99.99999 cap and no trailing-zero option.
        /// </summary>
        public static string Format(double value, DensityUnitType units, DensityUnitType displayUnits, int minDecimalPlaces, int maxDecimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
        {

            double displayvalue = DensityConverter.Convert(value, units, displayUnits);
            if (displayvalue <= 0 && showZeroAsUnspecified)
                return SharedResources.Unspecified;

            string s = ConverterTools.PositiveDblToString(displayvalue, minDecimalPlaces, maxDecimalPlaces, false);
            if (appendUnits)
                s = s + " " + SharedResources.GetEnumString(displayUnits);
            return s;
        }

        /// <summary>
        /// Returns 2 for every unit; the parameter does not affect the result.
        /// </summary>
        public static int DefaultPrecision(DensityUnitType units)
        {
            int precision = 2;
            return precision;
        }

        #region Operators
        
        public bool IsGreaterThan(Density t)
        {
            bool result = false;
            // The other density is converted into this object's units and must exceed it by more
            // than 0.0001 of those units. For example, 1.00005 against 1.0 is not greater.
            if ( myValue > t.ConvertTo(this.Units) + .0001  )
            {
                result = true;
            }
            return result;
        }

        public bool IsSmallerThan(Density t)
        {
            bool result = false;
            // Mirrors IsGreaterThan: values within 0.0001 of each other are neither smaller nor
            // greater.
            if ( myValue < t.ConvertTo(this.Units) - .0001 )
            {
                result = true;
            }
            return result;
        }

		public override bool Equals(object obj)
		{
			Density rhs = obj as Density;
			// Compares units and values without converting, so two densities in different units
			// are never equal, unlike under CompareTo.
			return rhs != null && (Units == rhs.Units && Util.NearEquals(Value, rhs.Value));
		}

		public override int GetHashCode()
		{
			// The value times 1000, truncated to int, plus the unit's enum number. For example, a
			// value of 1.2345 contributes 1234.
			return (int)(myValue * 1000) + (int)myUnits;
		}

		public static bool operator==(Density lhs, Density rhs)
		{
			// The object casts force a reference comparison, which covers the both-null case
			// without recursing into this operator. A null rhs then fails inside Equals.
			return (object)lhs == (object)rhs || ((object)lhs != null && lhs.Equals(rhs));
		}

		public static bool operator!=(Density lhs, Density rhs)
		{
			return !(lhs == rhs);
		}

		public static Density operator+(Density lhs, double rhs)
		{
			// Works on a copy in lhs units, so the operands are left untouched. The copy has no
			// subscribers, and its Modified becomes true when the value changes.
			Density result = new Density(lhs);
			result.Value += rhs;
			return result;
		}

		public static Density operator+(Density lhs, Density rhs)
		{
			Density result = new Density(lhs);
			// rhs is converted into lhs units first, so 2 g/cm³ + 0.036127292 lb/in³ gives 3
			// g/cm³.
			return result + rhs.ConvertTo(result.Units);
		}

		public static Density operator-(Density lhs, double rhs)
		{
			Density result = new Density(lhs);
			result.Value -= rhs;
			return result;
		}

		public static Density operator-(Density lhs, Density rhs)
		{
			Density result = new Density(lhs);
			return result - rhs.ConvertTo(result.Units);
		}

		public static Density operator*(Density lhs, double rhs)
		{
			Density result = new Density(lhs);
			result.Value *= rhs;
			return result;
		}

		public static Density operator*(Density lhs, Density rhs)
		{
			Density result = new Density(lhs);
			// Multiplies the value by rhs converted to lhs units; the result keeps the lhs units.
			return result * rhs.ConvertTo(result.Units);
		}

		public static Density operator/(Density lhs, double rhs)
		{
			Density result = new Density(lhs);
			result.Value /= rhs;
			return result;
		}

		public static Density operator/(Density lhs, Density rhs)
		{
			Density result = new Density(lhs);
			return result / rhs.ConvertTo(result.Units);
		}

		#endregion // Operators

		#region IComparable interface

		int IComparable.CompareTo(object obj)
		{
			return CompareTo(obj);
		}

		public int CompareTo(object obj)
		{
			// Null sorts before any Density.
			if (obj == null)
				return 1;

			Density rhs = obj as Density;
			if (rhs != null)
				return ConvertTo(DensityUnitType.gpercubiccm).CompareTo(rhs.ConvertTo(DensityUnitType.gpercubiccm));

			// Any object that is not a Density is rejected.
			throw new ArgumentException("Object is not a Density");
		}

		#endregion
	}
}
