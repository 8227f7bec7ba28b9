using System;
using System.Text;
using System.Xml.Serialization;


namespace Midelor.Shared.Units
{
    #region Torsional Stiffness Class
    /// <summary>
    /// Torsional Stiffness class holds data value and units for a torsional stiffness quantity.
    /// </summary>
    [Serializable]
    public class TorsionalStiffness : IUnits, IComparable
	{
		#region Data
		/// <summary>
		/// myValue: the numeric data
		/// </summary>
		protected Double myValue;
		/// <summary>
		/// myUnits: the units associated with the data value.
		/// </summary>
		protected TorsionalStiffnessUnitType myUnits;
        /// <summary>
        /// mybShowUnits: will the toString method display the units with the number?
        /// </summary>
        protected Boolean mybShowUnits;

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
			set { SetUnits(Enum.Parse(typeof(TorsionalStiffnessUnitType), value)); }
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
			if (units is TorsionalStiffnessUnitType)
				this.Units = (TorsionalStiffnessUnitType)units;
		}

		public void Convert(object unitConversion)
		{
			if (unitConversion is TorsionalStiffnessUnitType)
			{
				// Conversion must run before the units change, or it would start from the new
				// units.
				this.SetValue(this.ConvertTo((TorsionalStiffnessUnitType)unitConversion));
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
				if (ModifiedChanged != null && !mybSuspendRefresh)
					ModifiedChanged(this, new EventArgs());
			}
		}
		/// <summary>
		/// Handler signature lets the object mark itself modified when a subscribed child changes.
		/// </summary>
		protected void ChildModified(object sender, EventArgs e) { this.Modified = true; }
		public void SuspendRefresh() { this.mybSuspendRefresh = true; }
		public void Refresh()
		{
			this.mybSuspendRefresh = false;
			this.Modified = mybModified;
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor defines zero value in in-lb per rad.
		/// </summary>
		public TorsionalStiffness()
		{
			this.myValue = 0;
			this.myUnits = TorsionalStiffnessUnitType.inlbperrad;
			this.mybShowUnits = true;
		}

		/// <summary>
		/// Alternate constructor sets value and units
		/// </summary>
		/// <param name="value">the numeric data</param>
		/// <param name="units">units of the data</param>
		public TorsionalStiffness(double value, TorsionalStiffnessUnitType units)
		{
			this.myValue = value;
			this.myUnits = units;
			this.mybShowUnits = true;
		}

		/// <summary>
		/// A value in in-lb per rad (the engine's unit).
		/// </summary>
		public TorsionalStiffness(double value)
			: this(value, TorsionalStiffnessUnitType.inlbperrad)
		{
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="src"></param>
		public TorsionalStiffness(TorsionalStiffness src)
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
		public TorsionalStiffnessUnitType Units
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

        public Boolean ShowUnits
        {
            get { return this.mybShowUnits; }
            set { this.mybShowUnits = value; }
        }

		#endregion

		#region Comparisons/math functions

		public override bool Equals(object obj)
		{
			//check for same object
			TorsionalStiffness ts = obj as TorsionalStiffness;
			if (ts == null)
				return false;
			//compare the Values themselves
			return (this.Units == ts.Units && Util.NearEquals(this.Value, ts.Value));
		}

		public bool IsEquals(object obj)
		{
			TorsionalStiffness src = obj as TorsionalStiffness;
			if ((object)src != null)
			{
				// The argument is copied before converting so the caller's object keeps its units
				// and fires no event.
				TorsionalStiffness ts = new TorsionalStiffness(src);
				ts.SetUnitsTo(this.Units);
				// Unlike Equals, this converts the other value into this object's units and allows
				// a 0.005 tolerance, so values in different units can match.
				return Util.NearEquals(this.Value, ts.Value, 0.005);
			}
			return false;
		}
		public override int GetHashCode()
		{
			// The base hash is per reference, so two objects that Equals calls equal usually hash
			// differently and will not match as keys in hashed collections.
			return base.GetHashCode();
		}
		#endregion

        #region Converters

		/// <summary>
		/// Convert to specified units and return the resulting value
		/// </summary>
		/// <param name="units">units to convert to</param>
		/// <returns>converted number in new units</returns>
        public Double ConvertTo(TorsionalStiffnessUnitType units)
		{
            return TorsionalStiffnessConverter.Convert(this, units);
		}

		/// <summary>
		/// Convert data to specified units, internally adjusting data value
		/// and setting units.
		/// </summary>
		/// <param name="units">units to convert to</param>
        public void SetUnitsTo(TorsionalStiffnessUnitType units)
		{
			if (this.myUnits != units)
			{
				// Fields are set directly, so only ModifiedChanged fires.
				this.myValue = this.ConvertTo(units);
				this.myUnits = units;
				this.Modified = true;
			}
		}
		#endregion
		#region Formatters

		public override string ToString()
		{
            // ShowUnits decides whether plain ToString appends units; the routing overload shows
            // zero as the unspecified text.
            return ToString(
                this.myUnits,
                DefaultPrecision(this.myUnits),
                this.mybShowUnits);
		}

		public string ToString(int decimalPlaces)
		{
			// These shorter overloads always show zero as unspecified, unlike the Time formatters.
			return ToString(this.Units,
				decimalPlaces,
				this.mybShowUnits,
				true);
		}

        public string ToString(int decimalPlaces, bool appendUnits)
		{
			return ToString(this.Units,
				decimalPlaces,
				appendUnits,
				true);
		}

        public string ToString(TorsionalStiffnessUnitType displayUnits, int decimalPlaces)
		{
			return ToString(displayUnits, decimalPlaces, this.mybShowUnits, true);
		}

        public string ToString(TorsionalStiffnessUnitType displayUnits, int decimalPlaces, bool appendUnits)
		{
			return ToString(displayUnits,
				decimalPlaces,
				appendUnits,
				true);
		}
        public string ToString(TorsionalStiffnessUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
		{
			return Format(this.Value,
				this.Units,
				displayUnits,
				decimalPlaces,
				appendUnits,
				showZeroAsUnspecified);
		}

        static public string Format(double value, TorsionalStiffnessUnitType units, TorsionalStiffnessUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
		{
            double displayValue = TorsionalStiffnessConverter.Convert(value, units, displayUnits);
			// Values at or below zero become the unspecified text when that option is on.
			if (displayValue <= 0.0 && showZeroAsUnspecified)
				return SharedResources.Unspecified;
            // No trailing-zero flag or clamp is passed here, unlike the Time and Torque
            // formatters.
            String str = ConverterTools.PositiveDblToString(displayValue, decimalPlaces, false);

			if (appendUnits)
				str += " " + SharedResources.GetEnumString(displayUnits);

			return str;
		}
		/// <summary>
		/// Returns the recommended decimal precision for the specified units.
		/// </summary>
		/// <param name="units">stiffness units</param>
		/// <returns>number of decimal places to use for the units.</returns>
        static public int DefaultPrecision(TorsionalStiffnessUnitType units)
		{
			// Every stiffness unit gets two decimals; the switch does not change the result.
			int result = (int)2;

			switch (units)
			{
                case TorsionalStiffnessUnitType.inlbperrad:
					result = (int)2;
					break;
				default:
					result = (int)2;
					break;
			}
			return result;
		}

		#endregion

        #region Operators

		public static bool operator ==(TorsionalStiffness lhs, TorsionalStiffness rhs)
		{
			if (Object.ReferenceEquals(lhs, rhs))
				return true;
			// A null left operand with a non-null right compares unequal; two nulls compare equal.
			if ((object)lhs == null)
				return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(TorsionalStiffness lhs, TorsionalStiffness rhs)
		{
			return !(lhs == rhs);
		}

        public static TorsionalStiffness operator +(TorsionalStiffness lhs, double rhs)
		{
            TorsionalStiffness result = new TorsionalStiffness(lhs);
			result.Value += rhs;
			return result;
		}

        public static TorsionalStiffness operator +(TorsionalStiffness lhs, TorsionalStiffness rhs)
		{
            TorsionalStiffness result = new TorsionalStiffness(lhs);
			// The left operand's units are kept and the right side is converted into them first.
			return result + rhs.ConvertTo(result.Units);
		}

		public static TorsionalStiffness operator -(TorsionalStiffness lhs, double rhs)
		{
            TorsionalStiffness result = new TorsionalStiffness(lhs);
			result.Value -= rhs;
			return result;
		}

        public static TorsionalStiffness operator -(TorsionalStiffness lhs, TorsionalStiffness rhs)
		{
            TorsionalStiffness result = new TorsionalStiffness(lhs);
			return result - rhs.ConvertTo(result.Units);
		}

        public static TorsionalStiffness operator *(TorsionalStiffness lhs, double rhs)
		{
            TorsionalStiffness result = new TorsionalStiffness(lhs);
			result.Value *= rhs;
			return result;
		}

        public static TorsionalStiffness operator *(TorsionalStiffness lhs, TorsionalStiffness rhs)
		{
            TorsionalStiffness result = new TorsionalStiffness(lhs);
			return result * rhs.ConvertTo(result.Units);
		}

        // Stiffness * Angle = Torque
        public static Torque operator *(TorsionalStiffness lhs, AngularRotation rhs)
        {
            // The angle is forced to radians so 0.5 rad at 100 in-lb per rad gives 50 LbIn
            // whatever units the angle was stored in.
            double angleConv = rhs.ConvertTo(AngularRotationUnitType.rad);
            double newVal = lhs.Value * angleConv;
            if (lhs.Units == TorsionalStiffnessUnitType.inlbperrad)
                return new Torque(newVal, TorqueUnitType.LbIn);
            return new Torque(newVal, TorqueUnitType.Nm);
        }

        public static TorsionalStiffness operator /(TorsionalStiffness lhs, double rhs)
		{
            TorsionalStiffness result = new TorsionalStiffness(lhs);
			result.Value /= rhs;
			return result;
		}

        public static TorsionalStiffness operator /(TorsionalStiffness lhs, TorsionalStiffness rhs)
		{
            TorsionalStiffness result = new TorsionalStiffness(lhs);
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
			TorsionalStiffness t = obj as TorsionalStiffness;
            if (t != (TorsionalStiffness)null)
			{
                // Ordering converts both to Nm per rad, so it works across units while Equals does
                // not.
                return this.ConvertTo(TorsionalStiffnessUnitType.Nmperrad).CompareTo(t.ConvertTo(TorsionalStiffnessUnitType.Nmperrad));
			}
			else
                throw new ArgumentException("Object is not a TorsionalStiffess");
		}
		#endregion
	}
	#endregion
}
