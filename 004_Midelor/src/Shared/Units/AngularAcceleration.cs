using System;
using System.Xml;
using System.Xml.Serialization;

namespace Midelor.Shared.Units
{
	/// <summary>
	/// Holds an angular acceleration as a value plus its unit. Change events and the Modified flag
	/// work the same way as in Acceleration.
	/// </summary>
	[Serializable]
	public class AngularAcceleration : IUnits, IComparable
	{

		#region Data members

		protected double myValue;
		protected AngularAccelerationUnitType myUnits;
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
			// Throws if the string is not an AngularAccelerationUnitType name.
			set { SetUnits(Enum.Parse(typeof(AngularAccelerationUnitType), value)); }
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

		public void SetUnits(object units)
		{
			if (units is AngularAccelerationUnitType)
			{
				Units = (AngularAccelerationUnitType)units;
			}
		}

		/// <summary>
		/// Converts before changing units because ConvertTo reads the current units.
		/// </summary>
		public void Convert(object unitConversion)
		{
			if (unitConversion is AngularAccelerationUnitType)
			{
				SetValue(ConvertTo((AngularAccelerationUnitType)unitConversion));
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
			set
			{
				// The flag is always stored; suspension only suppresses the ModifiedChanged event.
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
		public void Refresh()
		{
			mybSuspendRefresh = false;
			Modified = mybModified;
		}

		#endregion

		#region Constructors

		public AngularAcceleration()
			: base()
		{
			myValue = 0;
			// A default-constructed value is zero RadPerSecSq, the same unit CompareTo uses.
			myUnits = AngularAccelerationUnitType.RadPerSecSq;
		}
		public AngularAcceleration(double value, AngularAccelerationUnitType units)
			: base()
		{
			myValue = value;
			myUnits = units;
		}
		public AngularAcceleration(AngularAcceleration src)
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
				// Exact double comparison: an unchanged value raises nothing and does not set
				// Modified.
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
		public AngularAccelerationUnitType Units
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

		public double ConvertTo(AngularAccelerationUnitType units)
		{
			return AngularAccelerationConverter.Convert(this, units);
		}

		/// <summary>
		/// Writes the fields directly, so only ModifiedChanged fires, not ValueChanged or
		/// UnitsChanged.
		/// </summary>
		public void SetUnitsTo(AngularAccelerationUnitType units)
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
			return ToString(Units, decimalPlaces, true, true);
		}

		public string ToString(AngularAccelerationUnitType displayUnits)
		{
			return ToString(displayUnits, false);
		}

		public string ToString(AngularAccelerationUnitType displayUnits, bool showZeroAsUnspecified)
		{
			bool appendUnits = true;
			int decimalPlaces = DefaultPrecision(displayUnits);
			return ToString(displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified);
		}

		public string ToString(AngularAccelerationUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
		{
			return Format(myValue, myUnits, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified);
		}

		public static string Format(double value, AngularAccelerationUnitType units, AngularAccelerationUnitType displayUnits)
		{
			bool appendUnits = true;
			bool showZeroAsUnspecified = false;
			int decimalPlaces = DefaultPrecision(displayUnits);
			return Format(value, units, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified);
		}

		public static string Format (double value, AngularAccelerationUnitType units, AngularAccelerationUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
		{
			double dblValue = AngularAccelerationConverter.Convert(value, units, displayUnits);
			// With showZeroAsUnspecified set, a converted value that is zero or negative prints as
			// Unspecified.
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

		public static int DefaultPrecision(AngularAccelerationUnitType units)
		{
			// Only RadPerSecSq and DegPerSecSq get one decimal; RevPerSecSq and all the per-minute
			// units show whole numbers.
			int retVal = 1;
			switch (units)
			{
				case AngularAccelerationUnitType.RadPerSecSq:
				case AngularAccelerationUnitType.DegPerSecSq:
					retVal = 1;
					break;
				case AngularAccelerationUnitType.RadPerMinSq:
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
			AngularAcceleration rhs = obj as AngularAcceleration;
			if (rhs == null)
				return false;
			// Requires identical units, whereas CompareTo converts both sides to a common unit
			// first.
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
			// The value is scaled by 1000 and truncated, plus the enum value. For example, 1.2345
			// in a unit whose enum value is 2 gives 1234 + 2 = 1236.
			return (int)(myValue * 1000) + (int)myUnits;
		}

		#region Operators

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="lhs">The left hand side of the operation.</param>
		/// <param name="rhs">The right hand side of the operation.</param>
		/// <returns>True if <see paramref="lhs"/> is equal to <see paramref="rhs"/>.</returns>
		public static bool operator ==(AngularAcceleration lhs, AngularAcceleration rhs)
		{
			// Handles both-null and same-reference cases; a null lhs with a non-null rhs gives
			// false.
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
		public static bool operator !=(AngularAcceleration lhs, AngularAcceleration rhs)
		{
			return !(lhs == rhs);
		}

		// Addition
		public static AngularAcceleration operator +(AngularAcceleration lhs, double rhs)
		{
			AngularAcceleration ret = new AngularAcceleration(lhs);
			ret.Value += rhs;
			return ret;
		}
		/// <summary>
		/// The result keeps the left operand's units; rhs is converted into them. The same applies
		/// to -, * and /.
		/// </summary>
		public static AngularAcceleration operator +(AngularAcceleration lhs, AngularAcceleration rhs)
		{
			AngularAcceleration ret = new AngularAcceleration(lhs);
			return ret + rhs.ConvertTo(ret.Units);
		}

		// Subtraction
		public static AngularAcceleration operator -(AngularAcceleration lhs, double rhs)
		{
			AngularAcceleration ret = new AngularAcceleration(lhs);
			ret.Value -= rhs;
			return ret;
		}
		public static AngularAcceleration operator -(AngularAcceleration lhs, AngularAcceleration rhs)
		{
			AngularAcceleration ret = new AngularAcceleration(lhs);
			return ret - rhs.ConvertTo(ret.Units);
		}

		// Multiplication
		public static AngularAcceleration operator *(AngularAcceleration lhs, double rhs)
		{
			AngularAcceleration ret = new AngularAcceleration(lhs);
			ret.Value *= rhs;
			return ret;
		}
		public static AngularAcceleration operator *(AngularAcceleration lhs, AngularAcceleration rhs)
		{
			AngularAcceleration ret = new AngularAcceleration(lhs);
			return ret * rhs.ConvertTo(ret.Units);
		}

		// Division
		public static AngularAcceleration operator /(AngularAcceleration lhs, double rhs)
		{
			AngularAcceleration ret = new AngularAcceleration(lhs);
			ret.Value /= rhs;
			return ret;
		}
		public static AngularAcceleration operator /(AngularAcceleration lhs, AngularAcceleration rhs)
		{
			AngularAcceleration ret = new AngularAcceleration(lhs);
			return ret / rhs.ConvertTo(ret.Units);
		}

		#endregion // Operators

		#region IComparable Members

		int System.IComparable.CompareTo(object obj)
		{
			return this.CompareTo(obj);
		}
		/// <summary>
		/// Both sides are converted to RadPerSecSq before comparing. A non-AngularAcceleration
		/// argument throws.
		/// </summary>
		public int CompareTo(object obj)
		{
			// A null value means that this object is greater.
			if (obj == null)
				return 1;

			AngularAcceleration otherAccel = obj as AngularAcceleration;
			if (otherAccel != null)
			{
				// Forward to one of the value types' implementations.
				return this.ConvertTo(AngularAccelerationUnitType.RadPerSecSq).CompareTo(otherAccel.ConvertTo(AngularAccelerationUnitType.RadPerSecSq));
			}
			else
				throw new ArgumentException("Object is not an Angular Acceleration");
		}

		#endregion // IComparable
	}
}
