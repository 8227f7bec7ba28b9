/*
 * Holds a force as a value plus a ForceUnitType, converts it through ForceConverter and formats it
 * for display. Setting Value or Units through their properties raises ValueChanged or UnitsChanged
 * and then sets Modified, which raises ModifiedChanged unless SuspendRefresh was called; Refresh
 * lifts the suspension and raises it once. The IUnits members give untyped access to the same
 * fields. The arithmetic operators return new instances in the left operand's units. Equality
 * needs matching units, while CompareTo compares across units in newtons.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Midelor.Shared.Units
{
    [Serializable()]
    public class Force : IUnits, IComparable
    {
        #region constructors
        /// <summary>
        /// Defaults to 0 lbf, with Modified false.
        /// </summary>
        public Force()
        {
            myValue = 0.0;
            myUnits = ForceUnitType.lbf;
        }
        public Force(double value, ForceUnitType units)
        {
            myValue = value;
            myUnits = units;
        }
        /// <summary>
        /// Copies only value and units; the copy starts unmodified and has no event subscribers.
        /// </summary>
        public Force(Force src) : this(src.Value, src.Units)
        { }
        #endregion
        #region properties
        [XmlAttribute]
        public double Value
        {
            get { return myValue; }
            // Only a real change acts: ValueChanged fires first, then Modified is set, which can
            // raise ModifiedChanged. Assigning the current value raises nothing.
            set
            {
                if (myValue != value)
                {
                    myValue = value;
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, new EventArgs());
                    }
                    Modified = true;
                }

            }
        }
        [XmlAttribute]
        public ForceUnitType Units
        {
            get { return myUnits; }
            // Changing Units only relabels the number and does not convert myValue; use SetUnitsTo
            // or Convert to keep the quantity the same.
            set
            {
                if (myUnits != value)
                {
                    myUnits = value;
                    if (UnitsChanged != null)
                    {
                        UnitsChanged(this, new EventArgs());
                    }
                    Modified = true;
                }
            }
        }
        #endregion
        #region methods
        // IUnits Interface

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
            // Enum.Parse is case-sensitive and throws ArgumentException for a name that is not a
            // ForceUnitType member.
            set { SetUnits(System.Enum.Parse(typeof(ForceUnitType), value)); }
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
        /// Anything that is not a boxed ForceUnitType, including null or a plain int, is ignored
        /// without error.
        /// </summary>
        public void SetUnits(object units)
        {
            if (units is ForceUnitType)
                this.Units = (ForceUnitType) units;
        }

        public void Convert(object unitConversion)
        {
            if (unitConversion is ForceUnitType)
            {
                // The converted value is computed before the units change. Both go through the
                // property setters, so ValueChanged and UnitsChanged can both fire.
                SetValue(ConvertTo((ForceUnitType)unitConversion));
                SetUnits(unitConversion);
            }
        }
        #endregion
        public double ConvertTo(ForceUnitType units)
        {
            return ForceConverter.Convert(this, units);
        }
        /// <summary>
        /// Unlike Convert, this writes the fields directly, so only ModifiedChanged can be raised,
        /// not ValueChanged or UnitsChanged.
        /// </summary>
        public void SetUnitsTo(ForceUnitType units)
        {
            if (myUnits != units)
            {
                myValue = ConvertTo(units);
                myUnits = units;
                Modified = true;
            }
        }
        /// <summary>
        /// The value -1 makes Format derive the decimal places itself; zero prints as a number, not
        /// as Unspecified.
        /// </summary>
        public override string ToString()
        {
            int defaultPrecision = -1;
            return ToString(myUnits, defaultPrecision, true, false, false);
        }
        public string ToString(ForceUnitType displayUnits)
        {
            return ToString(displayUnits, false);
        }
        public string ToString(ForceUnitType displayUnits, bool showZeroAsUnspecified)
        {
            int defaultPrecision = -1;
            bool appendUnits = true;
            return ToString(displayUnits, defaultPrecision, appendUnits, showZeroAsUnspecified, false);
        }
        public string ToString(ForceUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            return Format(myValue, myUnits, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }
        public static string Format(double value, ForceUnitType units, ForceUnitType displayUnits, bool showTrailingZeroes)
        {
            bool appendUnits = true;
            bool showZeroAsUnspecified = false;
            int defaultPrecision = -1;
            return Format(value, units, displayUnits, defaultPrecision, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }
        public static string Format(double value, ForceUnitType units, ForceUnitType displayUnits, bool appendUnits, bool showTrailingZeroes)
        {
            bool showZeroAsUnspecified = false;
            int defaultPrecision = -1;
            return Format(value, units, displayUnits, defaultPrecision, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }
        public static string Format(double value, ForceUnitType units, ForceUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            double convertedValue = ForceConverter.Convert(value, units, displayUnits);
            // The test uses the converted value, so negative values are also reported as
            // unspecified.
            if ((convertedValue <= 0) && showZeroAsUnspecified)
                return SharedResources.Unspecified;
            // small kg values are shown in gf
            bool specialAppend = (displayUnits == ForceUnitType.kg) && (convertedValue < 1.0) && appendUnits;
            // Example: 0.25 kg becomes 250 with no decimals, shown as "250 gf". Without
            // appendUnits the kg value is kept, since no label would show the switch.
            if (specialAppend)
            {
                convertedValue *= 1000;
                decimalPlaces = 0;
            }
            else if (decimalPlaces < 0)
            {
                // A negative decimalPlaces is replaced by a count that ConverterTools derives from
                // two significant digits, and newtons always get 0. An explicit non-negative count
                // from the caller is kept.
                decimalPlaces = ConverterTools.GetDecimalPlacesFromSignificantDigits(convertedValue, 2);
                if (displayUnits == ForceUnitType.N)
                    decimalPlaces = 0;
            }
            string convertedStr = ConverterTools.PositiveDblToString(convertedValue, decimalPlaces, false, showTrailingZeroes);
            if (appendUnits)
            {
                if (specialAppend)
                    convertedStr += " gf";
                else
                    convertedStr += " " + SharedResources.GetEnumString(displayUnits);
            }
            return convertedStr;
        }

        /// <summary>
        /// Decimal places per unit: N 0, kg 2, lbf and any other unit 1.
        /// </summary>
        public static int DefaultPrecision(ForceUnitType units)
        {
            int defaultPrecision = 1;
            switch (units)
            {
                case ForceUnitType.lbf: defaultPrecision = 1; break;
                case ForceUnitType.N: defaultPrecision = 0; break;
                case ForceUnitType.kg: defaultPrecision = 2; break;
                default: defaultPrecision = 1; break;

            }
            return defaultPrecision;
        }
        /// <summary>
        /// Equal only when the units match and Util.NearEquals accepts the values. The same force
        /// held in different units is not Equal, even though CompareTo compares them by converted
        /// size.
        /// </summary>
        public override bool Equals(object obj)
        {
            Force o = obj as Force;
            return (o != null)
                && (this.Units == o.Units)
                && (Util.NearEquals(this.Value, o.Value));
        }
        public override int GetHashCode()
        {
            // Example: 12.3456 lbf hashes to 12345 plus the lbf enum value; the cast truncates
            // toward zero.
            return (int)(myValue * 1000) + (int)myUnits;
        }
        #region operators
        public static bool operator ==(Force lhs, Force rhs)
        {
            if (System.Object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }
            // A null left operand with a non-null right compares as not equal.
            if (System.Object.ReferenceEquals(lhs, null))
            {
                return false;
            }
            // A null rhs reaches Equals, which returns false.
            return lhs.Equals(rhs);
        }
        public static bool operator !=(Force lhs, Force rhs)
        {
            return !(lhs == rhs);
        }
        /// <summary>
        /// Each operator works on a copy, so the operands never change and the copy raises no
        /// events to the operands' subscribers.
        /// </summary>
        public static Force operator +(Force lhs, double rhs)
        {
            Force result = new Force(lhs);
            result.Value = result.Value + rhs;
            return result;
        }
        public static Force operator +(Force lhs, Force rhs)
        {
            Force result = new Force(lhs);
            // rhs is converted into lhs's units first, so the sum keeps lhs's units.
            result = result + rhs.ConvertTo(result.Units);
            return result;
        }
        public static Force operator -(Force lhs, double rhs)
        {
            Force result = new Force(lhs);
            result.Value = result.Value - rhs;
            return result;
        }
        public static Force operator -(Force lhs, Force rhs)
        {
            Force result = new Force(lhs);
            result = result - rhs.ConvertTo(result.Units);
            return result;
        }
        public static Force operator *(Force lhs, double rhs)
        {
            Force result = new Force(lhs);
            result.Value = result.Value * rhs;
            return result;
        }
        public static Force operator *(Force lhs, Force rhs)
        {
            Force result = new Force(lhs);
            // The product is still a Force in lhs's units, valued at lhs times rhs expressed in
            // those units.
            result = result * rhs.ConvertTo(result.Units);
            return result;
        }
        public static Force operator /(Force lhs, double rhs)
        {
            Force result = new Force(lhs);
            result.Value = result.Value / rhs;
            return result;
        }
        public static Force operator /(Force lhs, Force rhs)
        {
            Force result = new Force(lhs);
            result = result / rhs.ConvertTo(result.Units);
            return result;
        }
        #endregion
        #region IComparable Members
        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj);
        }
        public int CompareTo(object obj)
        {
            // A null obj sorts before any Force, and any non-Force throws; both sides are compared
            // after conversion to N.
            if (obj == null) return 1;
            Force o = obj as Force;
            if (o != null)
                return ConvertTo(ForceUnitType.N).CompareTo(o.ConvertTo(ForceUnitType.N));
            else
                throw new ArgumentException("Object is not a Force");
        }
        #endregion
        #region members
        protected double myValue;
        protected ForceUnitType myUnits;
        /// <summary>
        /// Set by any property change; it is cleared only when a caller assigns Modified = false.
        /// </summary>
        protected bool mybModified;
        /// <summary>
        /// While true, Modified still records changes but ModifiedChanged is not raised.
        /// </summary>
        protected bool mybSuspendRefresh;

        #endregion
        #region events
        public event EventHandler ValueChanged;
        public event EventHandler UnitsChanged;
        #endregion

        #region INotifyModified Members

        public event EventHandler ModifiedChanged;
        [XmlIgnore]
        public bool Modified
        {
            get
            {
                return mybModified;
            }
            // Raises ModifiedChanged on every assignment, even when the flag keeps its value,
            // unless refresh is suspended.
            set
            {
                mybModified = value;
                if ((this.ModifiedChanged != null) && (!mybSuspendRefresh))
                    this.ModifiedChanged(this, new EventArgs());

            }
        }
        public void SuspendRefresh()
        {
            mybSuspendRefresh = true;
        }
        /// <summary>
        /// Changes made while suspended are not replayed one by one; reassigning Modified raises a
        /// single ModifiedChanged with the current state.
        /// </summary>
        public void Refresh()
        {
            mybSuspendRefresh = false;
            this.Modified = mybModified;
        }
        #endregion
    }
}
