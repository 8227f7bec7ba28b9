using System;
using System.Xml;
using System.Xml.Serialization;

namespace Midelor.Shared.Units
{
	/// <summary>
	/// Holds a linear acceleration as a raw value plus its unit. Changes to the value or unit raise
	/// events and set Modified.
	/// </summary>
	[Serializable]
	public class Acceleration : IUnits, System.IComparable
	{

		#region Data members

		protected double myValue;
		protected AccelerationUnitType myUnits;
		protected bool mybModified = false;
		protected bool mybSuspendRefresh = false;

		#endregion

		#region Events

		public event System.EventHandler ValueChanged;
		public event System.EventHandler UnitsChanged;

		#endregion

		#region IUnits Members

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
			// Enum.Parse throws on a name that is not an AccelerationUnitType member, so an
			// unknown unit string fails here rather than being ignored.
			set { SetUnits(Enum.Parse(typeof(AccelerationUnitType), value)); }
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
			Value = value;
		}

		/// <summary>
		/// A non-AccelerationUnitType argument, including null, is silently ignored and leaves the
		/// units unchanged.
		/// </summary>
		public void SetUnits(object units)
		{
			if (units is AccelerationUnitType)
			{
				Units = (AccelerationUnitType)units;
			}
		}

		/// <summary>
		/// The value must be converted before the units change, because ConvertTo reads the current
		/// units. Swapping the two calls would convert from the new unit.
		/// </summary>
		public void Convert(object unitConversion)
		{
			if (unitConversion is AccelerationUnitType)
			{
				SetValue(ConvertTo((AccelerationUnitType)unitConversion));
				SetUnits(unitConversion);
			}
		}

		#endregion

		#region Modified

		public event System.EventHandler ModifiedChanged;

		/// <summary>
		/// valueModified property.
		/// 
		/// Used when the data has been modified so that it should
		/// be rechecked before entering the database
		/// </summary>
		[XmlIgnore]
		public bool Modified
		{
			get { return mybModified; }
			// Every assignment stores the flag, even while refresh is suspended; only the
			// ModifiedChanged event is held back.
			set
			{
				mybModified = value;
				if ((ModifiedChanged != null) && (mybSuspendRefresh == false))
				{
					// Notify anyone who needs to know the value is changed
					ModifiedChanged(this, new EventArgs());
				}
			}
		}

		public void SuspendRefresh()
		{
			mybSuspendRefresh = true;
		}

		/// <summary>
		/// Reassigning the current flag raises one ModifiedChanged for any changes made while
		/// suspended.
		/// </summary>
		public void Refresh()
		{
			mybSuspendRefresh = false;
			Modified = mybModified;
		}

		#endregion

		#region Constructors

		public Acceleration()
			: base()
		{
			myValue = 0;
			// A default-constructed value is zero in FeetPerMinSq, not in the metric unit that
			// CompareTo uses.
			myUnits = AccelerationUnitType.FeetPerMinSq;
		}

		public Acceleration(double value, AccelerationUnitType units)
			: base()
		{
			myValue = value;
			myUnits = units;
		}

		public Acceleration(Acceleration src)
			: this(src.Value, src.Units)
		{
		}

		#endregion

		#region Valuse

		/// <summary>
		/// value property
		/// </summary>
		[XmlAttribute()]
		public double Value
		{
			get { return myValue; }
			set
			{
				// Exact comparison: setting the same double raises no events and leaves Modified
				// untouched.
				if (myValue != value)
				{
					myValue = value;
					if (ValueChanged != null)
					{
						// Notify anyone who needs to know the value is changed
						ValueChanged(this, new EventArgs());
					}
					Modified = true;
				}
			}
		}

		/// <summary>
		/// units property
		/// </summary>
		[XmlAttribute()]
		public AccelerationUnitType Units
		{
			get { return myUnits; }
			set
			{
				if (myUnits != value)
				{
					myUnits = value;
					if (UnitsChanged != null)
					{
						// Notify anyone who needs to know the value is changed
						UnitsChanged(this, new EventArgs());
					}
					Modified = true;
				}
			}
		}

		public double ConvertTo(AccelerationUnitType units)
		{
			return AccelerationConverter.Convert(this, units);
		}

		/// <summary>
		/// Unlike Convert, this writes the fields directly, so ValueChanged and UnitsChanged are
		/// not raised; only ModifiedChanged is.
		/// </summary>
		public void SetUnitsTo(AccelerationUnitType units)
		{
			if (myUnits != units)
			{
				myValue = ConvertTo(units);
				myUnits = units;
				Modified = true;
			}
		}

		#endregion
		
		#region Printing

		public override string ToString()
		{
			int decimalPlaces = DefaultPrecision(myUnits);
			// Zero or negative values print as Unspecified here, while the overloads taking a
			// display unit default to printing the number.
			return ToString(Units, decimalPlaces, true, true);
		}

		public string ToString(AccelerationUnitType displayUnits)
		{
			return ToString(displayUnits, false);
		}

		public string ToString(AccelerationUnitType displayUnits, bool showZeroAsUnspecified)
		{
			bool appendUnits = true;
			int decimalPlaces = DefaultPrecision(displayUnits);
			return ToString(displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified);
		}

		public string ToString(AccelerationUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
		{
			return Format(myValue, myUnits, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified);
		}

		public static string Format(double value, AccelerationUnitType units, AccelerationUnitType displayUnits)
		{
			bool appendUnits = true;
			bool showZeroAsUnspecified = false;
			int decimalPlaces = DefaultPrecision(displayUnits);
			return Format(value, units, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified);
		}

		public static string Format (double value, AccelerationUnitType units, AccelerationUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
		{
			double dblValue = AccelerationConverter.Convert(value, units, displayUnits);
			// The test is done after conversion and uses <= 0, so negative values also print as
			// Unspecified when requested.
			if ((dblValue <= 0) && (showZeroAsUnspecified))
			{
				return SharedResources.Unspecified;
			}

			string valStr = ConverterTools.PositiveDblToString(dblValue, decimalPlaces, false);
			if (appendUnits)
			{
				valStr += " " + SharedResources.GetEnumString(displayUnits);
			}
			return valStr;
		}

		public static int DefaultPrecision(AccelerationUnitType units)
		{
			// Only MetersPerSecSq and FeetPerSecSq get one decimal; every other unit, including
			// Gravity, shows whole numbers.
			int retVal = 1;
			switch (units)
			{
				case AccelerationUnitType.MetersPerSecSq:
				case AccelerationUnitType.FeetPerSecSq:
					retVal = 1;
					break;
				case AccelerationUnitType.FeetPerMinSq:
				default:
					retVal = 0;
					break;
			}

			return retVal;
		}

		#endregion

		/// <summary>
		/// Determines whether the specified <see cref=paramref name="obj"/> is equal
		/// to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object"/> to compare with
		/// this instance.</param>
		/// <returns>
		/// <c>true</c> if the specified <see cref="System.Object"/> is equal to
		/// this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj)
		{
			Acceleration rhs = obj as Acceleration;
			if (rhs == null)
				return false;
			// Equal only when the units match, so 1 FeetPerSecSq and its FeetPerMinSq equivalent
			// compare unequal here, although CompareTo treats them as equal.
			return Units == rhs.Units && Util.NearEquals(Value, rhs.Value);
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A hash code for this instance, suitable for use in hashing
		/// algorithms and data structures like a hash table.
		/// </returns>
		public override int GetHashCode()
		{
			// The value is scaled by 1000 and truncated, so values within 0.001 of each other
			// usually share a hash code. For example, 2.5 in a unit whose enum value is 3 gives
			// 2500 + 3 = 2503.
			return (int)(myValue * 1000) + (int)myUnits;
		}

		#region Operators

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="lhs">The left hand side of the operation.</param>
		/// <param name="rhs">The right hand side of the operation.</param>
		/// <returns>True if <see paramref="lhs"/> is equal to <see paramref="rhs"/>.</returns>
		public static bool operator ==(Acceleration lhs, Acceleration rhs)
		{
			// Object.Equals handles both-null and same-reference cases. If only lhs is null, the
			// result is false.
			if (Object.Equals(lhs, rhs))
				return true;
			return !Object.ReferenceEquals(lhs, null) && lhs.Equals(rhs);
		}

		/// <summary>
		/// Inequality operator.
		/// </summary>
		/// <param name="lhs">The left hand side of the operation.</param>
		/// <param name="rhs">The right hand side of the operation.</param>
		/// <returns>True if <see paramref="lhs" /> is not equal to <see paramref="rhs"/>.</returns>
		public static bool operator !=(Acceleration lhs, Acceleration rhs)
		{
			return !(lhs == rhs);
		}

		// Addition
		public static Acceleration operator +(Acceleration lhs, double rhs)
		{
			Acceleration ret = new Acceleration(lhs);
			ret.Value += rhs;
			return ret;
		}
		/// <summary>
		/// The result keeps the left operand's units; rhs is converted into them first. The same
		/// applies to -, * and /.
		/// </summary>
		public static Acceleration operator +(Acceleration lhs, Acceleration rhs)
		{
			Acceleration ret = new Acceleration(lhs);
			return ret + rhs.ConvertTo(ret.Units);
		}

		// Subtraction
		public static Acceleration operator -(Acceleration lhs, double rhs)
		{
			Acceleration ret = new Acceleration(lhs);
			ret.Value -= rhs;
			return ret;
		}
		public static Acceleration operator -(Acceleration lhs, Acceleration rhs)
		{
			Acceleration ret = new Acceleration(lhs);
			return ret - rhs.ConvertTo(ret.Units);
		}

		// Multiplication
		public static Acceleration operator *(Acceleration lhs, double rhs)
		{
			Acceleration ret = new Acceleration(lhs);
			ret.Value *= rhs;
			return ret;
		}
		public static Acceleration operator *(Acceleration lhs, Acceleration rhs)
		{
			Acceleration ret = new Acceleration(lhs);
			return ret * rhs.ConvertTo(ret.Units);
		}

		// Division
		public static Acceleration operator /(Acceleration lhs, double rhs)
		{
			Acceleration ret = new Acceleration(lhs);
			ret.Value /= rhs;
			return ret;
		}
		public static Acceleration operator /(Acceleration lhs, Acceleration rhs)
		{
			Acceleration ret = new Acceleration(lhs);
			return ret / rhs.ConvertTo(ret.Units);
		}

		#endregion // Operators

		#region IComparable Members

		int System.IComparable.CompareTo(object obj)
		{
			return this.CompareTo(obj);
		}
		/// <summary>
		/// Both sides are converted to MetersPerSecSq so that values in different units order
		/// correctly. Any non-Acceleration argument throws.
		/// </summary>
		public int CompareTo(object obj)
		{
			// A null value means that this object is greater.
			if (obj == null)
				return 1;

			Acceleration otherAccel = obj as Acceleration;
			if (otherAccel != null)
			{
				// Forward to one of the value types' implementations.
				// Changed to metric for currently conventions to work
				return this.ConvertTo(AccelerationUnitType.MetersPerSecSq).CompareTo(otherAccel.ConvertTo(AccelerationUnitType.MetersPerSecSq));
			}
			else
				throw new ArgumentException("Object is not an Acceleration");
		}

		#endregion // IComparable

	}
}
