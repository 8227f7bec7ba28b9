using System;
using System.Xml.Serialization;

namespace Midelor.Shared.Units
{
    /// <summary>
    /// Length is a specific unit-bearing type that is meant to wrap a floating
    /// point value.  This class provides most of the basic functionality
    /// associated with supporting values over time.
    /// </summary>
    [Serializable()]
    public class Length : IUnits, IComparable
    {
        /// <summary>
        /// Value is the numeric value for the unit-bearing type.
        /// For example, '50' to represent '50 mm'.
        /// </summary>
        [XmlAttribute()]
        public double Value
        {
            // Plain double equality, so any tiny difference counts as a change and raises
            // ValueChanged and sets Modified.
            get { return myValue; }
            set
            {
                // Assigning the same value raises no events and leaves Modified as it was.
                if (myValue != value)
                {
                    myValue = value;
                    if (ValueChanged != null)
                        ValueChanged(this, new System.EventArgs());
                    // Modified is set after ValueChanged fires, so handlers of ValueChanged still
                    // see the old Modified flag.
                    Modified = true;
                }
            }
        }
        protected double myValue;

        /// <summary>
        /// Units is the LengthUnitType that defines a Length.
        /// For example, millimeters or inches.
        /// <seealso cref="Midelor.Shared.Units.LengthUnitType"/>
        /// </summary>
        [XmlAttribute()]
        public LengthUnitType Units
        {
            get { return myUnits; }
            set
            {
                // Changing Units alone does not convert Value; 50 mm becomes 50 inch. Use
                // SetUnitsTo or Convert to keep the length.
                if (myUnits != value)
                {
                    myUnits = value;
                    if (UnitsChanged != null)
                        UnitsChanged(this, new System.EventArgs());
                    Modified = true;
                }
            }
        }
        protected LengthUnitType myUnits;

        /// <summary>
        /// ValueChanged is the event triggered when Value changes.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// UnitsChanged is the event triggered when the Units change.
        /// </summary>
        public event EventHandler UnitsChanged;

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
            // Enum.Parse throws on a name that is not a LengthUnitType member; a numeric string
            // parses even when it matches no member.
            set { SetUnits(Enum.Parse(typeof(LengthUnitType), value)); }
        }
        public double GetValue() { return myValue; }
        public object GetUnits() { return myUnits; }
        public void SetValue(double value)
        {
            this.Value = value;
        }
        public void SetUnits(object units)
        {
            // Any object that is not a LengthUnitType is ignored without error.
            if (units is LengthUnitType)
                this.Units = (LengthUnitType)units;
        }
        public void Convert(object unitConversion)
        {
            if (unitConversion is LengthUnitType)
            {
                // The value is converted before the units change, because ConvertTo reads the
                // current units; swapping the two lines would convert from the new units.
                SetValue(ConvertTo((LengthUnitType)unitConversion));
                SetUnits(unitConversion);
            }
        }

        /// <summary>
        /// ModifiedChanged is triggered when Modified changes.
        /// </summary>
        public event EventHandler ModifiedChanged;

        /// <summary>
        /// Indicates whether the value has changed from the value as it was saved.
        /// ValueChanged or UnitsChanged events will set this to true. (Or assignment
        /// to this property, itself).
        /// </summary>
        [XmlIgnore()]
        public bool Modified
        {
            get { return mybModified; }
            // Every assignment raises ModifiedChanged, even when the flag keeps the same value,
            // unless refresh is suspended.
            set
            {
                mybModified = value;
                // While suspended the flag is still stored; only the event is held back.
                if (ModifiedChanged != null && !mybSuspendRefresh)
                    ModifiedChanged(this, new EventArgs());
            }
        }
        protected bool mybModified;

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
        public Length()
        {
            // Fields are set directly so a new instance starts with Modified false and raises no
            // events.
            this.myValue = 0;
            this.myUnits = LengthUnitType.inch;
        }
        public Length(double value, LengthUnitType units)
        {
            this.myValue = value;
            this.myUnits = units;
        }
        /// <summary>
        /// Copies value and units only; event handlers and the Modified flag are not carried to the
        /// copy.
        /// </summary>
        public Length(Length src) : this(src.Value, src.Units) { }

        /// <summary>
        /// ConvertTo will return the Value of this length as if it were
        /// measured in the LengthUnitType units.
        /// </summary>
        public double ConvertTo(LengthUnitType units)
        {
            return LengthConverter.Convert(this, units);
        }

        /// <summary>
        /// SetUnitsTo will set the units after converting the current value
        /// to the given units.  Note:  This is different from just assigning
        /// the Units property to the new value.
        /// <seealso cref="Midelor.Shared.Units.Length.Units"/>
        /// </summary>
        public void SetUnitsTo(LengthUnitType units)
        {
            if (myUnits != units)
            {
                // The fields are written directly, so ValueChanged and UnitsChanged never fire
                // here; only ModifiedChanged does, through Modified.
                this.myValue = ConvertTo(units);
                this.myUnits = units;
                Modified = true;
            }
        }

        /// <summary>
        /// ToString serializes the unit-bearing type into a
        /// human/machine-readable string.
        /// </summary>
        public override string ToString()
        {
            // The plain ToString treats zero or negative values as unspecified and keeps trailing
            // zeroes.
            return ToString(this.Units, DefaultPrecision(this.Units), true, true, true);
        }
        public string ToString(int decimalPlaces)
        {
            return ToString(this.Units, decimalPlaces, true, true, false);
        }
        public string ToString(int decimalPlaces, bool appendUnits)
        {
            return ToString(this.Units, decimalPlaces, appendUnits, true, false);
        }
        public string ToString(int decimalPlaces, bool appendUnits, bool showTrailingZeroes)
        {
            return ToString(this.Units, decimalPlaces, appendUnits, true, showTrailingZeroes);
        }
        public string ToString(LengthUnitType displayUnits)
        {
            // Precision comes from the stored units, not the display units, and the unit name is
            // not appended.
            return ToString(displayUnits, DefaultPrecision(this.Units), false, true, false);
        }
        public string ToString(int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            return ToString(this.Units, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }
        public string ToString(LengthUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            return Format(Value, this.Units, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }
        public string ToString(LengthUnitType displayUnits, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            return Format(Value, this.Units, displayUnits, DefaultPrecision(displayUnits), appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }

        /// <summary>
        /// Format is a static implementation of the ToString method.
        /// This enables the reuse of the logic in ToString without
        /// creating multiple temporary Length objects.
        /// </summary>
        /// <seealso cref="Midelor.Shared.Units.Length.ToString()"/>
        static public string Format(double value, LengthUnitType units, LengthUnitType displayUnits, bool showTrailingZeroes)
        {
            bool appendUnits = true;
            bool showZeroAsUnspecified = false;
            int precision = DefaultPrecision(displayUnits);
            // Values above 99.99999 are cut to one decimal place, so 123.456 shows as 123.5 rather
            // than 123.46.
            if (value > 99.99999 && precision > 1)
                precision = 1;
            return Format(value, units, displayUnits, precision, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }
        static public string Format(double value, LengthUnitType units, LengthUnitType displayUnits, bool appendUnits, bool showTrailingZeroes)
        {
            bool showZeroAsUnspecified = false;
            int precision = DefaultPrecision(displayUnits);
            if (value > 99.99999 && precision > 1)
                precision = 1;
            return Format(value, units, displayUnits, precision, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }
        static public string Format(double value, LengthUnitType units, LengthUnitType displayUnits, int decimalPlaces, bool showTrailingZeroes)
        {
            bool appendUnits = true;
            bool showZeroAsUnspecified = false;
            return Format(value, units, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }
        static public string Format(double value, LengthUnitType units, LengthUnitType displayUnits,
            int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            // The check below runs on the converted value, so a negative length also shows as
            // unspecified when that option is on.
            double convertedValue = LengthConverter.Convert(value, units, displayUnits);
            if (convertedValue <= 0 && showZeroAsUnspecified)
                return SharedResources.Unspecified;
            // Same cap as the shorter overloads: large numbers keep at most one decimal place,
            // even when the caller asked for more.
            if (convertedValue > 99.99999 && decimalPlaces > 1)
                decimalPlaces = 1;

            string str = ConverterTools.PositiveDblToString(convertedValue, decimalPlaces, false, showTrailingZeroes);

            if (appendUnits)
                str += " " + SharedResources.GetEnumString(displayUnits);
            return str;
        }
        static public string Format(double value, LengthUnitType units, LengthUnitType displayUnits,
                                    int minDecimalPlaces, int maxDecimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
        {
            // Unlike the overload above, this one has no cap for large values; the min and max
            // decimal places pass through as given.
            double convertedValue = LengthConverter.Convert(value, units, displayUnits);
            if (convertedValue <= 0 && showZeroAsUnspecified)
                return SharedResources.Unspecified;

            string str = ConverterTools.PositiveDblToString(convertedValue, minDecimalPlaces, maxDecimalPlaces, false);

            if (appendUnits)
                str += " " + SharedResources.GetEnumString(displayUnits);
            return str;
        }

        /// <summary>
        /// Provides a way for other objects to have standardized precision
        /// which is based on the units in which the Length is concerned.
        /// </summary>
        static public int DefaultPrecision(LengthUnitType units)
        {
            // Every unit currently gets two decimal places; the mm branch and the else branch give
            // the same result.
            int precision = 2;
            if (units == LengthUnitType.mm)
                precision = 2;
            else// Assume inch presizion is desired anywhere else.  We don't support the others.
                precision = 2;
            return precision;
        }

        /// <summary>
        /// True if this object is dimensionally greater than the
        /// parameter object.  Uses near float comparison.
        /// </summary>
        public bool IsGreaterThan(Length len)
        {
            bool res = false;
            // The other length is converted into this length's units and a tolerance of 0.0001 in
            // those units is used, so the band is wider in inches than in millimeters.
            if (Value > len.ConvertTo(Units) + 0.0001) { res = true; }
            return res;
        }
        /// <summary>
        /// True if this object is dimensionally smaller than the
        /// parameter object.  Uses near float comparison.
        /// </summary>
        public bool IsSmallerThan(Length len)
        {
            bool res = false;
            if (Value < len.ConvertTo(Units) - 0.0001) { res = true; }
            return res;
        }

        /// <summary>
        /// Overrides the Equals method to compare the Value and Units implicitly.
        /// Uses near float comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            var l = obj as Length;
            // Lengths count as equal only when they share the same units; 25.4 mm and 1 inch are
            // not equal here. Use CompareTo for a comparison across units.
            return (l != null) && (Units == l.Units && Util.NearEquals(Value, l.Value));
        }

        /// <summary>
        /// Overrides the GetHashCode to return a number derived from
        /// the Value and Units of this object.
        /// </summary>
        public override int GetHashCode()
        {
            // Truncating Value times 1000 means two values that NearEquals treats as equal can
            // still hash differently if they fall on either side of a thousandth.
            return (int)(myValue * 1000) + (int)myUnits;
        }

        //
        // Overloaded operators.  For the lazy.
        //
        /// <summary>
        /// Equal.
        /// </summary>
        public static bool operator ==(Length lhs, Length rhs)
        {
            // A null on the left is equal only to a null on the right; a null on the right makes
            // Equals return false.
            return ReferenceEquals(lhs, rhs) || (!ReferenceEquals(lhs, null) && lhs.Equals(rhs));
        }
        /// <summary>
        /// Not equal.
        /// </summary>
        public static bool operator !=(Length lhs, Length rhs)
        {
            return !(lhs == rhs);
        }
        /// <summary>
        /// Add Length to number.
        /// </summary>
        public static Length operator+(Length lhs, double rhs)
        {
            // Each operator returns a new Length in the left operand's units; neither operand is
            // changed.
            Length result = new Length(lhs);
            result.Value += rhs;
            return result;
        }
        /// <summary>
        /// Add Length to Length.
        /// </summary>
        public static Length operator+(Length lhs, Length rhs)
        {
            Length result = new Length(lhs);
            // The right operand is converted into the left operand's units before adding, so 1
            // inch + 25.4 mm gives 2 inch.
            return result + rhs.ConvertTo(result.Units);
        }
        /// <summary>
        /// Subtract a number from Length
        /// </summary>
        public static Length operator-(Length lhs, double rhs)
        {
            Length result = new Length(lhs);
            result.Value -= rhs;
            return result;
        }
        /// <summary>
        /// Subtract a Length from Length
        /// </summary>
        public static Length operator-(Length lhs, Length rhs)
        {
            Length result = new Length(lhs);
            return result - rhs.ConvertTo(result.Units);
        }
        /// <summary>
        /// Multiply a Length by a number
        /// </summary>
        public static Length operator*(Length lhs, double rhs)
        {
            Length result = new Length(lhs);
            result.Value *= rhs;
            return result;
        }
        /// <summary>
        /// Multiply a Length by a Length
        /// </summary>
        public static Length operator*(Length lhs, Length rhs)
        {
            Length result = new Length(lhs);
            // Multiplying or dividing by a Length still returns a Length in the left operand's
            // units; the result is not a squared or unitless quantity.
            return result * rhs.ConvertTo(result.Units);
        }
        /// <summary>
        /// Divide a Length by a number
        /// </summary>
        public static Length operator/(Length lhs, double rhs)
        {
            Length result = new Length(lhs);
            result.Value /= rhs;
            return result;
        }
        /// <summary>
        /// Divide a Length by a Length
        /// </summary>
        public static Length operator/(Length lhs, Length rhs)
        {
            Length result = new Length(lhs);
            return result / rhs.ConvertTo(result.Units);
        }

        /// <summary>
        /// Necessary to implement IComparable for sorting.
        /// <seealso cref="Midelor.Shared.Units.Length.CompareTo"/>
        /// </summary>
        int IComparable.CompareTo(object obj) { return CompareTo(obj); }
        /// <summary>
        /// This implements the method CompareTo prescribed by the IComparable
        /// interface. It allows the Sort method to work on collections of these
        /// objects.  Compares by converting both to MM.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            Length other = obj as Length;
            if (other != null)
            {
                // Both sides are compared in millimeters with exact double comparison, so values
                // that Equals treats as equal can still order as unequal.
                return this.ConvertTo(LengthUnitType.mm).CompareTo(other.ConvertTo(LengthUnitType.mm));
            }
            else
            {
                // Passing a non-Length object throws rather than returning an order.
                throw new ArgumentException("Object is not a Length");
            }
        }
    }
}
