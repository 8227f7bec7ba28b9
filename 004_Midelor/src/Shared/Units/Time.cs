using System;
using System.Text;
using System.Xml.Serialization;

namespace Midelor.Shared.Units
{
	#region Time Class

	/// <summary>
	/// Time class holds data value and units for a time quantity.
	/// </summary>
	[Serializable]
	public class Time : IUnits, IComparable
	{
		#region Data
		/// <summary>
		/// myValue: the numeric data
		/// </summary>
		protected Double myValue;

		/// <summary>
		/// myUnits: the units associated with the data value.
		/// </summary>
		protected TimeUnitType myUnits;

		protected bool mybModified;
		protected bool mybSuspendRefresh;
		#endregion

		#region Events
		public event EventHandler ValueChanged;
		public event EventHandler UnitsChanged;

		#endregion

		#region IUnits interface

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
			// Enum.Parse throws for a name that is not a TimeUnitType member; a parsed value
			// always passes the type check in SetUnits.
			set { SetUnits(Enum.Parse(typeof(TimeUnitType), value)); }
		}


		public double GetValue()
		{
			return this.myValue;
		}

		public object GetUnits()
		{
			return this.myUnits;
		}

		public void SetValue(double value)
		{
			this.Value = value;
		}

		public void SetUnits(object units)
		{
			// Units of any other type are silently ignored rather than rejected.
			if (units is TimeUnitType)
				this.Units = (TimeUnitType)units;
		}

		public void Convert(object unitConversion)
		{
			if (unitConversion is TimeUnitType)
			{
				// The value is converted before the units change; swapping the two calls would
				// convert from the new units and give a wrong number.
				this.SetValue(this.ConvertTo((TimeUnitType)unitConversion));
				this.SetUnits(unitConversion);
			}
		}

		#endregion
		#region Events

		public event EventHandler ModifiedChanged;

		/// <summary>
		/// Set to true when the value has changed, but no one has been notified.
		/// </summary>
		[XmlIgnore]
		public bool Modified
		{
			get { return mybModified; }
			set
			{
				mybModified = value;
				// While refresh is suspended the flag still updates but no event fires; Refresh
				// re-assigns the stored flag to raise one event for whatever happened meanwhile.
				if (ModifiedChanged != null && !mybSuspendRefresh)
					ModifiedChanged(this, new EventArgs());
			}
		}
		public void SuspendRefresh() { this.mybSuspendRefresh = true; }
		public void Refresh()
		{
			this.mybSuspendRefresh = false;
			this.Modified = mybModified;
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor defines zero value in hours.
		/// </summary>
		public Time()
		{
			this.myValue = 0.0;
			this.myUnits = TimeUnitType.hr;
		}

		/// <summary>
		/// Alternate constructor sets value and units
		/// </summary>
		/// <param name="value">the numeric data</param>
		/// <param name="units">units of the data</param>
		public Time(double value, TimeUnitType units)
		{
			this.myValue = value;
			this.myUnits = units;
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="src"></param>
		public Time(Time src)
			: this(src.Value, src.Units)
		{
		}

		#endregion
		#region Properties
		/// <summary>
		/// Numeric data value
		/// </summary>
		[XmlAttribute]
		public double Value
		{
			get { return myValue; }
			set
			{
				if (myValue != value)
				{
					myValue = value;
					if (ValueChanged != null) ValueChanged(this, new EventArgs());
					// ValueChanged fires before Modified is set, so its handlers see the old
					// Modified flag.
					this.Modified = true;
				}
			}
		}
		/// <summary>
		/// Units of the data value
		/// </summary>
		[XmlAttribute]
		public TimeUnitType Units
		{
			get { return myUnits; }
			set
			{
				if (myUnits != value)
				{
					myUnits = value;
					if (UnitsChanged != null) UnitsChanged(this, new EventArgs());
					this.Modified = true;
				}
			}
		}
		#endregion

		#region Converters

		/// <summary>
		/// Convert to specified units and return the resulting value
		/// </summary>
		/// <param name="units">units to convert to</param>
		/// <returns>converted number in new units</returns>
		public Double ConvertTo(TimeUnitType units)
		{
			return TimeConverter.Convert(this, units);
		}

		/// <summary>
		/// Convert data to specified units, internally adjusting data value
		/// and setting units.
		/// </summary>
		/// <param name="units">units to convert to</param>
		public void SetUnitsTo(TimeUnitType units)
		{
			if (this.myUnits != units)
			{
				// Changes the value and units directly, so no ValueChanged or UnitsChanged events
				// fire, only ModifiedChanged.
				this.myValue = this.ConvertTo(units);
				this.myUnits = units;
				this.Modified = true;
			}
		}
		#endregion
		#region Formatters

		public override string ToString()
		{
			// The parameterless form appends units, shows zero as unspecified and keeps trailing
			// zeroes, unlike the decimal-place overloads, which show zero as a number.
			return ToString(this.Units,
				DefaultPrecision(this.Units),
				true,
                true,
                true);
		}

		public string ToString(int decimalPlaces)
		{
			return ToString(this.Units,
				decimalPlaces,
				true, 
                true,
                false);
		}

		public string ToString(int decimalPlaces, bool appendUnits, bool showTrailingZeroes)
		{
			return ToString(this.Units,
				decimalPlaces,
				appendUnits, 
                true,
                showTrailingZeroes);
		}

		public string ToString(TimeUnitType displayUnits)
		{
			// Precision is taken from the stored units rather than the display units, and units
			// are never appended, so the output is a bare number.
			return ToString(displayUnits,
				DefaultPrecision(this.Units),
				false,
                true,
                false);
		}

		public string ToString(int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
		{
			return ToString(this.Units,
				decimalPlaces,
				appendUnits,
				showZeroAsUnspecified,
                showTrailingZeroes);
		}

		public string ToString(TimeUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
		{
			return Format(this.Value,
				this.Units,
				displayUnits,
				decimalPlaces,
				appendUnits,
				showZeroAsUnspecified,
                showTrailingZeroes);
		}

        public string ToString(TimeUnitType displayUnits, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            return Format(this.Value,
                this.Units,
                displayUnits,
                Time.DefaultPrecision(displayUnits),
                appendUnits,
                showZeroAsUnspecified,
                showTrailingZeroes);
        }

		static public string Format(double value, TimeUnitType units, TimeUnitType displayUnits, bool showTrailingZeroes)
		{
            bool bAppendUnits = true;
			bool bShowZeroAsUnspecified = false;
			Int32 precisionDisplay = Time.DefaultPrecision(displayUnits);

			//clamp our precision if it's too big for our unit
			if (value > 99.99999 && precisionDisplay > 1)
				precisionDisplay = 1;
			return Time.Format(value,
				units,
				displayUnits,
				precisionDisplay,
				bAppendUnits,
				bShowZeroAsUnspecified,
                showTrailingZeroes);
		}
		static public string Format(double value, TimeUnitType units, TimeUnitType displayUnits, bool appendUnits, bool showTrailingZeroes)
		{
			bool bShowZeroAsUnspecified = false;

			Int32 precisionDisplay = Time.DefaultPrecision(displayUnits);
			//clamp our precision if it's too big for our unit
			if (value > 99.99999 && precisionDisplay > 1)
				precisionDisplay = 1;
			return Time.Format(value,
				units,
				displayUnits,
				precisionDisplay,
				appendUnits,
				bShowZeroAsUnspecified,
                showTrailingZeroes);
		}
		static public string Format(double value, TimeUnitType units, TimeUnitType displayUnits,
			int decimalPlaces, bool showTrailingZeroes)
		{
            bool bAppendUnits = true;
			bool bShowZeroAsUnspecified = false;
			return Time.Format(value,
				units,
				displayUnits,
				decimalPlaces,
				bAppendUnits,
				bShowZeroAsUnspecified,
                showTrailingZeroes);
		}
		static public string Format(double value, TimeUnitType units, TimeUnitType displayUnits,
			int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
		{
			double displayValue = TimeConverter.Convert(value, units, displayUnits);
			// Negative values are treated the same as zero here, so any value at or below zero
			// prints as the unspecified text when that option is on.
			if (displayValue <= 0.0 && showZeroAsUnspecified)
				return SharedResources.Unspecified;
			//clamp precision if it's too big
			if (displayValue > 99.99999 && decimalPlaces > 1)
				decimalPlaces = 1;
			String str = ConverterTools.PositiveDblToString(displayValue, decimalPlaces, false, showTrailingZeroes);

			if (appendUnits)
				str += " " + SharedResources.GetEnumString(displayUnits);

			return str;
		}

		static public string Format(double value, TimeUnitType units, TimeUnitType displayUnits,
			int minDecimalPlaces, int maxDecimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
		{
			double displayValue = TimeConverter.Convert(value, units, displayUnits);
			if (displayValue <= 0.0 && showZeroAsUnspecified)
				return SharedResources.Unspecified;
			String str = ConverterTools.PositiveDblToString(displayValue, minDecimalPlaces, maxDecimalPlaces, false);

			if (appendUnits)
				str += " " + SharedResources.GetEnumString(displayUnits);

			return str;
		}

		/// <summary>
		/// Returns the recommended decimal precision for the specified units.
		/// </summary>
		/// <param name="units">time units</param>
		/// <returns>number of decimal places to use for the units.</returns>
		static public int DefaultPrecision(TimeUnitType units)
		{
			// Every time unit currently gets two decimal places, so the units argument has no
			// effect on the result.
			return (int)2;
		}
		#endregion
		#region Comparisons/math functions

		public bool IsGreaterThan(Time t)
		{
			bool result = false;
            // compare the Values, within a +/- 0.0001 tolerance
			if (this.Value > t.ConvertTo(this.Units) + 0.0001)
				result = true;
			return result;
		}
		public bool IsSmallerThan(Time t)
		{
            // compare the Values, within a +/- 0.0001 tolerance
			bool result = false;
            // Mirrors the greater-than test, so two values within 0.0001 of each other are neither
            // greater nor smaller.
            if (this.Value < t.ConvertTo(this.Units) - 0.0001)
                result = true;
            return result;
		}

		public override bool Equals(object obj)
		{
			//check for same object
			Time t = obj as Time;
			if (t == null)
				return false;
			//compare the Values themselves
			return (this.Units == t.Units && Util.NearEquals(this.Value, t.Value));
		}

		public override int GetHashCode()
		{
			// The hash truncates the value scaled by 1000 and adds the enum ordinal; values that
			// are near-equal but straddle a thousandth can still hash differently.
			return (int)(myValue * 1000) + (int)this.myUnits;
		}

		public static bool operator ==(Time lhs, Time rhs)
		{
			// A reference check comes first so two nulls compare equal; a null left operand with a
			// non-null right one is not equal.
			if (Object.ReferenceEquals(lhs, rhs))
				return true;
			if (Object.ReferenceEquals(lhs, null))
				return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(Time lhs, Time rhs)
		{
			return !(lhs == rhs);
		}

		public static Time operator +(Time lhs, double rhs)
		{
			Time result = new Time(lhs);
			// Arithmetic always works on a copy, so the operands are never changed and the copy
			// raises no events, having no subscribers.
			result.Value += rhs;
			return result;
		}
		public static Time operator +(Time lhs, Time rhs)
		{
			Time result = new Time(lhs);
			// The result keeps the left operand's units; the right operand is converted into them
			// before adding, so 1 hr + 30 min gives 1.5 hr.
			return result + rhs.ConvertTo(result.Units);
		}
		public static Time operator -(Time lhs, double rhs)
		{
			Time result = new Time(lhs);
			result.Value -= rhs;
			return result;
		}
		public static Time operator -(Time lhs, Time rhs)
		{
			Time result = new Time(lhs);
			return result - rhs.ConvertTo(result.Units);
		}

		public static Time operator *(Time lhs, double rhs)
		{
			Time result = new Time(lhs);
			result.Value *= rhs;
			return result;
		}
		public static Time operator *(Time lhs, Time rhs)
		{
			Time result = new Time(lhs);
			// Multiplying or dividing two times returns a Time in the left operand's units rather
			// than a squared or unitless quantity, e.g. 2 hr * 30 min gives 1 hr.
			return result * rhs.ConvertTo(result.Units);
		}
		public static Time operator /(Time lhs, double rhs)
		{
			Time result = new Time(lhs);
			result.Value /= rhs;
			return result;
		}
		public static Time operator /(Time lhs, Time rhs)
		{
			Time result = new Time(lhs);
			return result / rhs.ConvertTo(result.Units);
		}
		#endregion
		#region IComparable Members

		int IComparable.CompareTo(object obj)
		{
			return this.CompareTo(obj);
		}
		public int CompareTo(object obj)
		{
			if (obj == null) return 1;
			Time t = obj as Time;
			// The cast to Time makes this use the overloaded inequality operator, which returns
			// true for a null right side only by the reference check.
			if (t != (Time)null)
			{
				// Ordering converts both sides to seconds, so it works across units, unlike
				// Equals.
				return this.ConvertTo(TimeUnitType.sec).CompareTo(t.ConvertTo(TimeUnitType.sec));
			}
			else
				throw new ArgumentException("Object is not a Time");
		}
		#endregion
	}
	#endregion
}
