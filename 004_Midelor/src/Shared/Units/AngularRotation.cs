/*
 * Holds an angle as a number plus a unit (deg, rad or pi), raises change events and keeps a
 * modified flag. All writes go through the Value and Units setters, which raise ValueChanged or
 * UnitsChanged and then set Modified; setting Modified raises ModifiedChanged unless
 * SuspendRefresh is in effect. Conversion, comparison and cross-unit arithmetic all call
 * AngularRotationConverter. Every ToString overload ends in the static Format, which converts the
 * value, picks the number of decimals and can append the unit label.
 */
using System;
using System.Xml.Serialization;

namespace Midelor.Shared.Units
{
	/// <summary>
	/// Instances can be changed in place, but the arithmetic operators return new instances in the
	/// left operand's units and leave both operands as they were.
	/// </summary>
	[Serializable]
	public class AngularRotation : IUnits, IComparable
	{
		/// euh. need to rename - its cool that its ul, but theres no reason not to
		/// have a generic for quick and dirty implements of the core functionality of unit interface
		///(I mean, its nice to have angular separated out, so things dont pop up in drop downs that shouldnt
		///but still internally, for example, implementing GetUnits() is duplicated just so that all the inheritence works
		///out which is extremely annoying for such a simple thing)


		#region Core Implement
		//basic core functions to make unit interface easier to use
		//it doesnt do anything you wouldnt expect, really
		//but its there so that stuff can implement IUnits and automatically use things from an enum
		//so we can get all the units automatically, stick'em in a combobox, and then
		//be able to, when that combobox changes, convert it


		#region core members
		protected double myValue;
		protected AngularRotationUnitType myUnits;

		public double UnitsValue { get { return GetValue(); } set { SetValue(value); } }
		public object UnitsType { get { return GetUnits(); } set { SetUnits(value); } }
		/// <summary>
		/// The setter parses the string as an AngularRotationUnitType name, and Enum.Parse throws
		/// ArgumentException for an unknown name; a valid name reaches Units through SetUnits.
		/// </summary>
		public string UnitsTypeStr { get { return GetUnits().ToString(); } set { SetUnits(Enum.Parse(typeof(AngularRotationUnitType),value)); } }

		public event EventHandler ValueChanged;
		public event EventHandler UnitsChanged;

		#endregion
		#region methods

		public double GetValue() { return myValue; }
		public object GetUnits() { return myUnits; }
		public void SetValue(double value) { Value = value; }
		public void SetUnits(object units)
		{ 
			// Any other argument type is ignored without error, so the units stay as they were.
			if (units is AngularRotationUnitType)
			{
				Units = (AngularRotationUnitType)units;
			} 
		}
		//maybe im just making things too complicated
		public void Convert(object unitConversion) { if (unitConversion is AngularRotationUnitType) { SetValue(ConvertTo((AngularRotationUnitType)unitConversion)); SetUnits(unitConversion); } }

		#endregion
		#endregion

		#region old
		protected bool mybModified;
        /// <summary>
        /// The setter raises ModifiedChanged on every assignment unless refresh is suspended, even
        /// when false is assigned or the flag does not change.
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
        /// Lifting the suspension and assigning the stored flag back raises one ModifiedChanged, so
        /// changes made while suspended are reported here, whether or not anything changed.
        /// </summary>
        public void Refresh() { mybSuspendRefresh = false; Modified = mybModified; }


		/// <summary>
		/// Constructors write the fields directly, so no events fire and Modified starts false.
		/// </summary>
		public AngularRotation()
		{
			myValue = 0.0;
			myUnits = AngularRotationUnitType.deg;
		}
		public AngularRotation(double value, AngularRotationUnitType units)
		{
			myValue = value;
			myUnits = units;
		}
		/// <summary>
		/// Copies only the value and units; event subscribers and the Modified flag do not carry
		/// over to the new instance.
		/// </summary>
		public AngularRotation(AngularRotation src)
			: this(src.Value, src.Units)
		{

		}
		/// <summary>
		/// The exact double comparison means that assigning the same number raises nothing, while
		/// any difference raises ValueChanged and then sets Modified.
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
					if (ValueChanged != null) { ValueChanged(this, new EventArgs()); }
					Modified = true;
				}
			}
		}
		/// <summary>
		/// This relabels the stored number without rescaling it, so 90 deg set to rad reads 90 rad.
		/// Convert or SetUnitsTo keeps the same angle.
		/// </summary>
		[XmlAttribute]
		public AngularRotationUnitType Units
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
		public double ConvertTo(AngularRotationUnitType units) { return AngularRotationConverter.Convert(this, units); }

		/// <summary>
		/// Rescales the value like Convert, but it writes the fields directly, so only
		/// ModifiedChanged can fire; ConvertTo has to run before myUnits changes.
		/// </summary>
		public void SetUnitsTo(AngularRotationUnitType units)
		{
			if (myUnits != units)
			{
				myValue = ConvertTo(units);
				myUnits = units;
				Modified = true;
			}
		}

		/// <summary>
		/// Sets showZeroAsUnspecified, so a zero or negative angle prints as
		/// SharedResources.Unspecified.
		/// </summary>
		public override string ToString()
		{
			return ToString(Units, DefaultPrecision(Units), true, true, true);
		}
		public string ToString(int decimalPlaces)
		{
			return ToString(Units, decimalPlaces, true, true, false);
		}
		public string ToString(int decimalPlaces, bool appendUnits, bool showTrailingZeroes)
		{
			return ToString(Units, decimalPlaces, appendUnits, true, showTrailingZeroes);
		}
		public string ToString(AngularRotationUnitType displayUnits)
		{
			return ToString(displayUnits, DefaultPrecision(Units) ,false, true, false);
		}
		public string ToString(int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
		{
			return ToString(Units, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
		}
		public string ToString(AngularRotationUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
		{
			return Format(Value, Units, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
		}
		public string ToString(AngularRotationUnitType displayUnits, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
		{
			return Format(Value, Units, displayUnits, DefaultPrecision(displayUnits), appendUnits, showZeroAsUnspecified, showTrailingZeroes);
		}

		/// <summary>
		/// Caps the decimals at 1 when the input value, still in its source units, is above
		/// 99.99999. The delegate checks the converted value again and never prints zero as
		/// unspecified.
		/// </summary>
		public static string Format(double value, AngularRotationUnitType units, AngularRotationUnitType displayUnits, bool showTrailingZeroes)
		{
			int precision = DefaultPrecision(displayUnits);
			if (value > 99.99999 && precision > 1) { precision = 1; }
			return Format(value, units, displayUnits, precision, true, false, showTrailingZeroes);
		}
		public static string Format(double value, AngularRotationUnitType units, AngularRotationUnitType displayUnits, bool appendUnits, bool showTrailingZeroes)
		{
			int precision = DefaultPrecision(displayUnits);
			if (value > 99.99999 && precision > 1) { precision = 1; }
			return Format(value, units, displayUnits, precision, appendUnits, false, showTrailingZeroes);
		}
		public static string Format(double value, AngularRotationUnitType units, AngularRotationUnitType displayUnits, int decimalPlaces, bool showTrailingZeroes)
		{
			return Format(value, units, displayUnits, decimalPlaces, true, false, showTrailingZeroes);
		}
		/// <summary>
		/// The value is converted first, so both cutoffs apply in displayUnits. For example, 2 rad
		/// shown in deg is 114.59, which is above 99.99999, so a request for 2 decimals drops to 1.
		/// A zero or negative result becomes SharedResources.Unspecified only when
		/// showZeroAsUnspecified is set.
		/// </summary>
		public static string Format(double value, AngularRotationUnitType units, AngularRotationUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
		{
			double junk = AngularRotationConverter.Convert(value, units, displayUnits);
			if (junk <= 0 && showZeroAsUnspecified) { return SharedResources.Unspecified; }
			if (junk > 99.99999 && decimalPlaces > 1) { decimalPlaces = 1; }
			string junkStr = ConverterTools.PositiveDblToString(junk, decimalPlaces, false, showTrailingZeroes);
			if (appendUnits) { junkStr += " " + SharedResources.GetEnumString(displayUnits); }
			return junkStr;
		}
		/// <summary>
		/// Passes the minimum and maximum decimals to ConverterTools and applies no 99.99999 cap.
		/// </summary>
		public static string Format(double value, AngularRotationUnitType units, AngularRotationUnitType displayUnits, int minDecimalPlaces, int maxDecimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
		{
			double junk = AngularRotationConverter.Convert(value, units, displayUnits);
			if (junk <= 0 && showZeroAsUnspecified) { return SharedResources.Unspecified; }
			string junkStr = ConverterTools.PositiveDblToString(junk, minDecimalPlaces, maxDecimalPlaces, false);
			if (appendUnits) { junkStr += " " + SharedResources.GetEnumString(displayUnits); }
			return junkStr;
		}

		/// <summary>
		/// Gives 2 for deg, pi, rad and any other value, because 2 is also the starting value.
		/// </summary>
		public static int DefaultPrecision(AngularRotationUnitType units)
		{
			int output = 2;
			switch(units)
			{
				case AngularRotationUnitType.deg:
					output = 2;
					break;
				case AngularRotationUnitType.pi:
					output = 2;
					break;
				case AngularRotationUnitType.rad:
					output = 2;
					break;
			}
			return output;
		}
		/// <summary>
		/// Converts the argument into this instance's units and needs a margin of more than 0.0001
		/// in those units, so 10 deg is not greater than 9.99995 deg. IsSmallerThan mirrors this,
		/// and values inside the margin are neither greater nor smaller.
		/// </summary>
		public bool IsGreaterThan(AngularRotation len)
		{
			bool value = false;
			if (Value > len.ConvertTo(Units) + 0.0001) { value = true; }
			return value;
		}
		public bool IsSmallerThan(AngularRotation len)
		{
			bool value = false;
			if (Value < len.ConvertTo(Units) - 0.0001) { value = true; }
			return value;
		}

		#region Operator Overloads
		/// <summary>
		/// Requires identical units and values that Util.NearEquals accepts, so 180 deg and 1 pi
		/// are not equal here, while CompareTo ranks them by their converted degrees.
		/// </summary>
		public override bool Equals(object obj)
		{
			AngularRotation rhs = obj as AngularRotation;
			return rhs != null && Units == rhs.Units && Util.NearEquals(Value, rhs.Value);
		}
		public override int GetHashCode()
		{
			// The value times 1000, truncated to int, is added to the unit's enum number; for
			// example, 1.2345 gives 1234 plus that number.
			return ((int)(myValue * 1000) + (int)myUnits);
		}
		/// <summary>
		/// Two nulls or the same instance give true. A null left side with a non-null right side
		/// gives false, and a non-null left side defers to Equals, which returns false for a null
		/// right side.
		/// </summary>
		public static bool operator ==(AngularRotation lhs, AngularRotation rhs)
		{
			// If both are null, or both are same instance, return true.
			if (System.Object.ReferenceEquals(lhs, rhs)) { return true; }
			if (System.Object.ReferenceEquals(lhs, null)) { return false; }
			// Return true if the fields match:
			return lhs.Equals(rhs);
		}
		public static bool operator !=(AngularRotation lhs, AngularRotation rhs)
		{
			return !(lhs == rhs);
		}
		public static AngularRotation operator +(AngularRotation lhs, double rhs)
		{
			AngularRotation output = new AngularRotation(lhs);
			output.Value += rhs;
			return output;
		}
		/// <summary>
		/// The right operand is converted into the left operand's units before the double overload
		/// adds it, so 90 deg plus 1 pi adds 180 and gives 270 deg. The -, * and / overloads follow
		/// the same pattern.
		/// </summary>
		public static AngularRotation operator +(AngularRotation lhs, AngularRotation rhs)
		{
			AngularRotation output = new AngularRotation(lhs);
			return (output + rhs.ConvertTo(output.Units));
		}
		public static AngularRotation operator -(AngularRotation lhs, double rhs)
		{
			AngularRotation output = new AngularRotation(lhs);
			output.Value -= rhs;
			return output;
		}
		public static AngularRotation operator -(AngularRotation lhs, AngularRotation rhs)
		{
			AngularRotation output = new AngularRotation(lhs);
			return (output - rhs.ConvertTo(output.Units));
		}
		public static AngularRotation operator *(AngularRotation lhs, double rhs)
		{
			AngularRotation output = new AngularRotation(lhs);
			output.Value *= rhs;
			return output;
		}
		public static AngularRotation operator *(AngularRotation lhs, AngularRotation rhs)
		{
			AngularRotation output = new AngularRotation(lhs);
			return (output * rhs.ConvertTo(output.Units));
		}
		public static AngularRotation operator /(AngularRotation lhs, double rhs)
		{
			AngularRotation output = new AngularRotation(lhs);
			output.Value /= rhs;
			return output;
		}
		public static AngularRotation operator /(AngularRotation lhs, AngularRotation rhs)
		{
			AngularRotation output = new AngularRotation(lhs);
			return (output / rhs.ConvertTo(output.Units));
		}
		#endregion

		#region IComparable Members

		int IComparable.CompareTo(object obj)
		{
			return (CompareTo(obj));
		}

		/// <summary>
		/// Orders by the angle in degrees, so values in mixed units sort correctly. Any instance
		/// ranks above null, and an argument that is not an AngularRotation throws
		/// ArgumentException.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj == null) { return 1; }
			if (obj as AngularRotation != null) { return (ConvertTo(AngularRotationUnitType.deg).CompareTo(((AngularRotation)obj).ConvertTo(AngularRotationUnitType.deg))); }
			throw new ArgumentException("Object is not an Angular Length");
		}

		#endregion
		#endregion
	}
}
