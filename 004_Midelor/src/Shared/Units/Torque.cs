using System;
using System.Text;
using System.Xml.Serialization;

namespace Midelor.Shared.Units
{
	#region Torque Class

	/// <summary>
	/// Torque class holds data value and units for a torque quantity.
	/// </summary>
	[Serializable]
	public class Torque : IUnits, IComparable
	{
		#region Data
		/// <summary>
		/// myValue: the numeric data
		/// </summary>
		protected Double myValue;

		/// <summary>
		/// myUnits: the units associated with the data value.
		/// </summary>
		protected TorqueUnitType myUnits;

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
			set { SetUnits(Enum.Parse(typeof(TorqueUnitType), value)); }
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
			if (units is TorqueUnitType)
				this.Units = (TorqueUnitType)units;
		}

		public void Convert(object unitConversion)
		{
			if (unitConversion is TorqueUnitType)
			{
				// The conversion runs while the old units are still set; reversing these two calls
				// would produce a wrong value.
				this.SetValue(this.ConvertTo((TorqueUnitType)unitConversion));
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
				// A suspended refresh records the flag without notifying; Refresh replays a single
				// notification.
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
		/// Default constructor defines zero value in Nm.
		/// </summary>
		public Torque()
		{
			this.myValue = 0.0;
			this.myUnits = TorqueUnitType.Nm;
		}

		/// <summary>
		/// Alternate constructor sets value and units
		/// </summary>
		/// <param name="value">the numeric data</param>
		/// <param name="units">units of the data</param>
		public Torque(double value, TorqueUnitType units)
		{
			this.myValue = value;
			this.myUnits = units;
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="src"></param>
		public Torque(Torque src)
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
					this.Modified = true;
				}
			}
		}
		/// <summary>
		/// Units of the data value
		/// </summary>
		[XmlAttribute]
		public TorqueUnitType Units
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
		public Double ConvertTo(TorqueUnitType units)
		{
			return TorqueConverter.Convert(this, units);
		}

		/// <summary>
		/// Convert data to specified units, internally adjusting data value
		/// and setting units.
		/// </summary>
		/// <param name="units">units to convert to</param>
		public void SetUnitsTo(TorqueUnitType units)
		{
			if (this.myUnits != units)
			{
				// Assigns fields directly, so only ModifiedChanged can fire, not ValueChanged or
				// UnitsChanged.
				this.myValue = this.ConvertTo(units);
				this.myUnits = units;
				this.Modified = true;
			}
		}
		#endregion
		#region Formatters

		public override string ToString()
		{
			// A negative place count tells Format to choose decimals from two significant digits
			// of the displayed value.
			int decConversation = -1;
            return ToString(this.myUnits,
				decConversation,
				true, 
                false,
                false);
		}

		public string ToString(TorqueUnitType displayUnits)
		{
			return ToString(displayUnits,
				false);
		}

		public string ToString(TorqueUnitType displayUnits, bool showZeroAsUnspecified)
		{
			bool appendUnits = true;
			int digit = -1;

			// This overload appends units but never keeps trailing zeroes, and uses
			// significant-digit rounding rather than DefaultPrecision.
			return ToString(displayUnits, digit, appendUnits, showZeroAsUnspecified, false);
		}

		public string ToString(TorqueUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
		{
			return Torque.Format(this.myValue,
				this.myUnits,
				displayUnits,
				decimalPlaces,
				appendUnits,
				showZeroAsUnspecified,
                showTrailingZeroes);
		}

		static public string Format(double value, TorqueUnitType units, TorqueUnitType displayUnits, bool showTrailingZeroes)
		{
            bool bAppendUnits = true;
			bool bShowZeroAsUnspecified = false;
			int decConversion = -1;
			return Torque.Format(value,
				units,
				displayUnits,
				decConversion,
				bAppendUnits,
				bShowZeroAsUnspecified,
                showTrailingZeroes);
		}
		static public string Format(double value, TorqueUnitType units, TorqueUnitType displayUnits, bool appendUnits, bool showTrailingZeroes)
		{
			bool bShowZeroAsUnspecified = false;
			int decConversation = -1;
			return Torque.Format(value,
				units,
				displayUnits,
				decConversation,
				appendUnits,
				bShowZeroAsUnspecified,
                showTrailingZeroes);
		}
		static public string Format(double value, TorqueUnitType units, TorqueUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
		{
			double displayValue = TorqueConverter.Convert(value, units, displayUnits);
			// Values at or below zero are all shown as the unspecified text when that option is
			// on.
			if (displayValue <= 0.0 && showZeroAsUnspecified)
				return SharedResources.Unspecified;
			// Significant-digit rounding depends on the converted value, so 123.4 Nm and 1.234 Nm
			// get different decimal counts.
			if (decimalPlaces < 0)
				decimalPlaces = ConverterTools.GetDecimalPlacesFromSignificantDigits(displayValue,2);
			String str = ConverterTools.PositiveDblToString(displayValue, decimalPlaces, false, showTrailingZeroes);

			if (appendUnits)
				str += " " + SharedResources.GetEnumString(displayUnits);

			return str;
		}

		/// <summary>
		/// Returns the recommended decimal precision for the specified units.
		/// </summary>
		/// <param name="units">Torque units</param>
		/// <returns>number of decimal places to use for the units.</returns>
		static public int DefaultPrecision(TorqueUnitType units)
		{
			// DefaultPrecision is not used by the formatters shown here, which pick decimals from
			// significant digits instead.
			int result = (int)1;

			switch (units)
			{
				case TorqueUnitType.LbFt:
					result = (int)1;
					break;
				case TorqueUnitType.Nm:
					result = (int)0;
					break;
				case TorqueUnitType.LbIn:
					result = (int)1;
					break;
				default:
					result = (int)1;
					break;
			}
			return result;
		}

		#endregion
		#region Comparisons/math functions

		public override bool Equals(object obj)
		{
			//check for same object
			Torque t = obj as Torque;
			if (t == null)
				return false;
			//compare the Values themselves
			return (this.Units == t.Units && Util.NearEquals(this.Value, t.Value));
		}

		public override int GetHashCode()
		{
			// The hash truncates the value times 1000 plus the unit ordinal, so values NearEquals
			// treats as equal can still hash differently.
			return (int)(myValue * 1000) + (int)this.myUnits;
		}

		public static bool operator ==(Torque lhs, Torque rhs)
		{
			if (Object.ReferenceEquals(lhs, rhs))
				return true;
			// Two nulls are equal through the reference check; a null left operand with a non-null
			// right is not equal.
			if (Object.ReferenceEquals(lhs, null))
				return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(Torque lhs, Torque rhs)
		{
			return !(lhs == rhs);
		}

		public static Torque operator +(Torque lhs, double rhs)
		{
			Torque result = new Torque(lhs);
			result.Value += rhs;
			return result;
		}
		public static Torque operator +(Torque lhs, Torque rhs)
		{
			Torque result = new Torque(lhs);
			// Results keep the left operand's units; 10 Nm + 1 LbFt converts the right side to
			// about 1.356 Nm first.
			return result + rhs.ConvertTo(result.Units);
		}
		public static Torque operator -(Torque lhs, double rhs)
		{
			Torque result = new Torque(lhs);
			result.Value -= rhs;
			return result;
		}
		public static Torque operator -(Torque lhs, Torque rhs)
		{
			Torque result = new Torque(lhs);
			return result - rhs.ConvertTo(result.Units);
		}

		public static Torque operator *(Torque lhs, double rhs)
		{
			Torque result = new Torque(lhs);
			result.Value *= rhs;
			return result;
		}
		public static Torque operator *(Torque lhs, Torque rhs)
		{
			Torque result = new Torque(lhs);
			// Torque times Torque returns another Torque in the left units, not a squared
			// quantity.
			return result * rhs.ConvertTo(result.Units);
		}
		public static Torque operator /(Torque lhs, double rhs)
		{
			Torque result = new Torque(lhs);
			result.Value /= rhs;
			return result;
		}
		public static Torque operator /(Torque lhs, Torque rhs)
		{
			Torque result = new Torque(lhs);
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
			Torque t = obj as Torque;
			if (t != (Torque)null)
			{
				// Both sides are taken to Nm before comparing, so ordering ignores the stored
				// units.
				return this.ConvertTo(TorqueUnitType.Nm).CompareTo(t.ConvertTo(TorqueUnitType.Nm));
			}
			else
				throw new ArgumentException("Object is not a Torque");
		}
		#endregion
	}
	#endregion
}
