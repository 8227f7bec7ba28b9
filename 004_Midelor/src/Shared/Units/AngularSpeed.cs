/*
 * Holds an angular speed as a number plus an AngularSpeedUnitType, with change events and a
 * modified flag. The Value and Units setters raise ValueChanged or UnitsChanged and then set
 * Modified, which raises ModifiedChanged unless SuspendRefresh is in effect. Conversions go
 * through AngularSpeedConverter, comparisons are made in radians per second, and every ToString
 * overload ends in the static Format.
 */
using System;
using System.Xml.Serialization;

namespace Midelor.Shared.Units
{
	[Serializable]
	public class AngularSpeed : IUnits, IComparable
	{
		#region Core Implement
		//basic core functions to make unit interface easier to use
		//it doesnt do anything you wouldnt expect, really
		//but its there so that stuff can implement IUnits and automatically use things from an enum
		//so we can get all the units automatically, stick'em in a combobox, and then
		//be able to, when that combobox changes, convert it


		#region core members
		protected double myValue;
		protected AngularSpeedUnitType myUnits;

		public double UnitsValue { get { return GetValue(); } set { SetValue(value); } }
		public object UnitsType { get { return GetUnits(); } set { SetUnits(value); } }
		/// <summary>
		/// Enum.Parse throws ArgumentException for a name that is not an AngularSpeedUnitType; a
		/// valid name reaches Units through SetUnits.
		/// </summary>
		public string UnitsTypeStr { get { return GetUnits().ToString(); } set { SetUnits(Enum.Parse(typeof(AngularSpeedUnitType), value)); } }

		public event EventHandler ValueChanged;
		public event EventHandler UnitsChanged;

		#endregion
		#region methods

		public double GetValue() { return myValue; }
		public object GetUnits() { return myUnits; }
		public void SetValue(double value) { Value = value; }
		public void SetUnits(object units)
		{
			if (units is AngularSpeedUnitType)
			{
				Units = (AngularSpeedUnitType)units;
			}
		}
		//maybe im just making things too complicated
		public void Convert(object unitConversion) { if (unitConversion is AngularSpeedUnitType) { SetValue(ConvertTo((AngularSpeedUnitType)unitConversion)); SetUnits(unitConversion); } }

		#endregion
		#endregion

		#region old
		protected bool mybModified;
		/// <summary>
		/// The setter raises ModifiedChanged on every assignment unless suspended, even when the
		/// flag does not change.
		/// </summary>
		[XmlIgnore]
		public bool Modified
		{
			get { return mybModified; }
			set
			{
				mybModified = value;
				if (ModifiedChanged != null && !mybSuspendRefresh)
				{
					ModifiedChanged(this, new EventArgs());
				}
			}
		}

		public event EventHandler ModifiedChanged;

		protected bool mybSuspendRefresh;
		public void SuspendRefresh() { mybSuspendRefresh = true; }
		/// <summary>
		/// Lifting the suspension and assigning the flag back raises one ModifiedChanged, which
		/// reports any changes made while suspended.
		/// </summary>
		public void Refresh() { mybSuspendRefresh = false; Modified = mybModified; }


		/// <summary>
		/// Constructors write the fields directly, so no events fire and Modified starts false.
		/// </summary>
		public AngularSpeed()
		{
			myValue = 0.0;
			myUnits = AngularSpeedUnitType.RadPerSec;
		}
		public AngularSpeed(double value, AngularSpeedUnitType units)
		{
			myValue = value;
			myUnits = units;
		}
		/// <summary>
		/// Copies only the value and units; subscribers and Modified are not carried over.
		/// </summary>
		public AngularSpeed(AngularSpeed src)
			: this(src.Value, src.Units)
		{

		}
		[XmlAttribute]
		public double Value
		{
			get { return myValue; }
			set
			{
				if (myValue != value)
				{
					myValue = value;
					if (ValueChanged != null) { ValueChanged(this, new EventArgs()); }
					Modified = true;
				}
			}
		}
		/// <summary>
		/// Changing units here relabels the number without rescaling it; Convert or SetUnitsTo
		/// keeps the same speed.
		/// </summary>
		[XmlAttribute]
		public AngularSpeedUnitType Units
		{
			get { return myUnits; }
			set
			{
				if (myUnits != value)
				{
					myUnits = value;
					if (UnitsChanged != null) { UnitsChanged(this, new EventArgs()); }
					Modified = true;
				}
			}
		}
		public double ConvertTo(AngularSpeedUnitType units) { return AngularSpeedConverter.Convert(this, units); }

		/// <summary>
		/// Rescales like Convert but writes the fields directly, so ValueChanged and UnitsChanged
		/// stay silent and only ModifiedChanged can fire.
		/// </summary>
		public void SetUnitsTo(AngularSpeedUnitType units)
		{
			if (myUnits != units)
			{
				myValue = ConvertTo(units);
				myUnits = units;
				Modified = true;
			}
		}

		/// <summary>
		/// Uses the stored units' precision and shows a zero or negative speed as unspecified.
		/// </summary>
		public override string ToString()
		{
			int precision = DefaultPrecision(myUnits);
			return ToString(Units, precision, true, true);
		}
		public string ToString(AngularSpeedUnitType displayUnits)
		{
			return ToString(displayUnits, false);
		}
		public string ToString(AngularSpeedUnitType displayUnits, bool showZeroAsUnspecified)
		{
			bool appendUnits = true;
			int precision = DefaultPrecision(displayUnits);
			return ToString(displayUnits, precision, appendUnits, showZeroAsUnspecified);
		}
		public string ToString(AngularSpeedUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
		{
			return Format(myValue, myUnits, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified);
		}

		public static string Format(double value, AngularSpeedUnitType units, AngularSpeedUnitType displayUnits)
		{
			bool appendUnits = true;
			bool showZeroAsUnspecified = false;
			int precision = DefaultPrecision(displayUnits);
			return Format(value, units, displayUnits, precision, appendUnits, showZeroAsUnspecified);
		}
		/// <summary>
		/// Converts first, then returns SharedResources.Unspecified for a zero or negative result
		/// when asked. For example, 1 RevolutionsPerSec shown in DegPerSec is 6.2832 × 57.2958 =
		/// 360.0, with one decimal. There is no decimal cap for large values.
		/// </summary>
		public static string Format(double value, AngularSpeedUnitType units, AngularSpeedUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
		{
			double junk = AngularSpeedConverter.Convert(value, units, displayUnits);
			if (junk <= 0.0 && showZeroAsUnspecified) { return SharedResources.Unspecified; }
			string junkStr = ConverterTools.PositiveDblToString(junk, decimalPlaces, false);
			if (appendUnits) { junkStr += " " + SharedResources.GetEnumString(displayUnits); }
			return junkStr;
		}

		/// <summary>
		/// RadPerSec and DegPerSec get one decimal; RadPerMin and every other unit get none.
		/// </summary>
		public static int DefaultPrecision(AngularSpeedUnitType units)
		{
			int output = 1;
			switch (units)
			{
				case AngularSpeedUnitType.RadPerMin:
					output = 0;
					break;
				case AngularSpeedUnitType.RadPerSec:
				case AngularSpeedUnitType.DegPerSec:
					output = 1;
					break;
				default:
					output = 0;
					break;
			}
			return output;
		}


		#region Operator Overloads
		/// <summary>
		/// Requires the same units and near-equal values, so equal speeds stated in different units
		/// are not Equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			AngularSpeed rhs = obj as AngularSpeed;
			return rhs != null && Units == rhs.Units && Util.NearEquals(Value, rhs.Value);
		}
		public override int GetHashCode()
		{
			return ((int)(myValue * 1000) + (int)myUnits);
		}
		public static bool operator ==(AngularSpeed lhs, AngularSpeed rhs)
		{
			// If both are null, or both are same instance, return true.
			if (System.Object.ReferenceEquals(lhs, rhs)) { return true; }
			if (System.Object.ReferenceEquals(lhs, null)) { return false; }
			// Return true if the fields match:
			return lhs.Equals(rhs);
		}
		public static bool operator !=(AngularSpeed lhs, AngularSpeed rhs)
		{
			return !(lhs == rhs);
		}
		public static AngularSpeed operator +(AngularSpeed lhs, double rhs)
		{
			AngularSpeed output = new AngularSpeed(lhs);
			output.Value += rhs;
			return output;
		}
		/// <summary>
		/// The right operand is converted into the left operand's units first. For example, 0.5
		/// RevolutionsPerSec plus 1 RadPerSec adds 0.15915 and gives 0.65915 RevolutionsPerSec.
		/// </summary>
		public static AngularSpeed operator +(AngularSpeed lhs, AngularSpeed rhs)
		{
			AngularSpeed output = new AngularSpeed(lhs);
			return (output + rhs.ConvertTo(output.Units));
		}
		public static AngularSpeed operator -(AngularSpeed lhs, double rhs)
		{
			AngularSpeed output = new AngularSpeed(lhs);
			output.Value -= rhs;
			return output;
		}
		public static AngularSpeed operator -(AngularSpeed lhs, AngularSpeed rhs)
		{
			AngularSpeed output = new AngularSpeed(lhs);
			return (output - rhs.ConvertTo(output.Units));
		}
		public static AngularSpeed operator *(AngularSpeed lhs, double rhs)
		{
			AngularSpeed output = new AngularSpeed(lhs);
			output.Value *= rhs;
			return output;
		}
		public static AngularSpeed operator *(AngularSpeed lhs, AngularSpeed rhs)
		{
			AngularSpeed output = new AngularSpeed(lhs);
			return (output * rhs.ConvertTo(output.Units));
		}
		public static AngularSpeed operator /(AngularSpeed lhs, double rhs)
		{
			AngularSpeed output = new AngularSpeed(lhs);
			output.Value /= rhs;
			return output;
		}
		public static AngularSpeed operator /(AngularSpeed lhs, AngularSpeed rhs)
		{
			AngularSpeed output = new AngularSpeed(lhs);
			return (output / rhs.ConvertTo(output.Units));
		}
		#endregion

		#region IComparable Members

		int IComparable.CompareTo(object obj)
		{
			return (CompareTo(obj));
		}

		public int CompareTo(object obj)
		{
			if (obj == null) { return 1; }
			// Both sides are compared in RadPerSec. Null sorts below any instance, and any other
			// argument type throws ArgumentException.
			if (obj as AngularSpeed != null) { return (ConvertTo(AngularSpeedUnitType.RadPerSec).CompareTo(((AngularSpeed)obj).ConvertTo(AngularSpeedUnitType.RadPerSec))); }
			throw new ArgumentException("Object is not an AngularSpeed");
		}

		#endregion
		#endregion
	}
}
