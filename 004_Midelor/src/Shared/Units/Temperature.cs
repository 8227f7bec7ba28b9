/*
 * Keeps a temperature number and its TemperatureUnitType, starting at 0 F, with conversion through
 * TemperatureConverter, many formatting entry points, tolerance-based comparison helpers,
 * arithmetic and ordering. The Value and Units setters raise their change events only on a real
 * change and then set Modified, and ModifiedChanged is deferred between SuspendRefresh and
 * Refresh. Every ToString overload and every Format overload except the min/max one ends in the
 * seven-argument Format. That Format converts to the display unit, can show zero or below as the
 * Unspecified text, and trims precision to one decimal place above 99.99999. There is no ShowUnits
 * flag, so each call chooses whether to append the unit label.
 */
using System;
using System.Text;
using Midelor.Shared;

namespace Midelor.Shared.Units
{
    [Serializable]
    public class Temperature : IUnits, IComparable
    {
        protected double myValue;
        protected TemperatureUnitType myUnits;

        protected bool mybModified;
        /// <summary>
        /// While true, Modified keeps recording changes but ModifiedChanged waits for Refresh.
        /// </summary>
        protected bool mybSuspendRefresh;
        public event EventHandler ValueChanged;
        public event EventHandler UnitsChanged;


        public double UnitsValue
        {
            get { return this.GetValue(); }
            set { this.SetValue(value); }
        }
        public Object UnitsType
        {
            get { return this.GetUnits(); }
            set { this.SetUnits(value); }
        }
        public String UnitsTypeStr
        {
            get { return this.GetUnits().ToString(); }
            // Enum.Parse throws on a name outside TemperatureUnitType; a parsed unit only relabels
            // the number through SetUnits.
            set { this.SetUnits(Enum.Parse(typeof(TemperatureUnitType), value)); }
        }
        public double GetValue()
        {
            return (myValue);
        }
        public Object GetUnits()
        {
            return (myUnits);
        }
        public void SetValue(double value)
        {
            Value = value;
        }
        public void SetUnits(Object units)
        {
            if (units is TemperatureUnitType)
                Units = (TemperatureUnitType)units;
        }
        /// <summary>
        /// ConvertTo reads the current unit, so the number is rescaled before SetUnits relabels it:
        /// 212 F converted to C sets Value to 100 and then Units to C.
        /// </summary>
        public void Convert(Object unitConversion)
        {
            if (unitConversion is TemperatureUnitType)
            {
                this.SetValue(this.ConvertTo((TemperatureUnitType)unitConversion));
                this.SetUnits(unitConversion);
            }
        }

        public event EventHandler ModifiedChanged;
        [System.Xml.Serialization.XmlIgnore()]
        public bool Modified
        {
            get
            {
                return mybModified;
            }

            set
            {
                mybModified = value;
                if (ModifiedChanged != null && !mybSuspendRefresh)
                    ModifiedChanged(this, new EventArgs());
            }
        }
        public void SuspendRefresh()
        {
            mybSuspendRefresh = true;
        }
        /// <summary>
        /// Assigning Modified to itself fires ModifiedChanged once after a suspension, if handlers
        /// exist, so batched edits are reported together.
        /// </summary>
        public void Refresh()
        {
            mybSuspendRefresh = false;
            Modified = mybModified;
        }

        public Temperature()
        {
            myValue = 0;
            myUnits = TemperatureUnitType.F;
        }
        public Temperature(double value, TemperatureUnitType units)
        {
            myValue = value;
            myUnits = units;
        }
        /// <summary>
        /// Copies only Value and Units; handlers and Modified are not carried over.
        /// </summary>
        public Temperature(Temperature src)
            : this(src.Value, src.Units)
        {
        }

        [System.Xml.Serialization.XmlAttribute()]
        public double Value
        {
            get
            {
                return (myValue);
            }
            set
            {
                // Exact inequality test; writing the current value raises no events and leaves
                // Modified alone.
                if (myValue != value)
                {
                    myValue = value;
                    //Event Fire Value Changed Event
                    if (ValueChanged != null)
                        ValueChanged(this, new EventArgs());
                    Modified = true;
                }
            }
        }

        [System.Xml.Serialization.XmlAttribute()]
        public TemperatureUnitType Units
        {
            get
            {
                return (myUnits);
            }
            set
            {
                // Relabels without converting, so 20 C changed to F reads 20 F; SetUnitsTo or
                // Convert keep the temperature itself.
                if (myUnits != value)
                {
                    myUnits = value;
                    if (UnitsChanged != null)
                        UnitsChanged(this, new EventArgs());
                    Modified = true;
                }
            }
        }

        public double ConvertTo(TemperatureUnitType units)
        {
            return (TemperatureConverter.Convert(this, units));
        }
        /// <summary>
        /// Rescales and relabels by writing the fields directly, so neither ValueChanged nor
        /// UnitsChanged fires; only Modified is set.
        /// </summary>
        public void SetUnitsTo(TemperatureUnitType units)
        {
            if (myUnits != units)
            {
                this.myValue = this.ConvertTo(units);
                this.myUnits = units;
                Modified = true;
            }
        }

        public override string ToString()
        {
            // Appends units, and with showZeroAsUnspecified true any reading at or below zero in
            // the stored unit, such as 0 C or -4 F, prints as the Unspecified text.
            return (this.ToString(Units, DefaultPrecision(Units), true, true, true));
        }
        public string ToString(int decimalPlaces)
        {
            // Appends units and maps zero or below to Unspecified, but passes false for trailing
            // zeroes.
            return (this.ToString(Units, decimalPlaces, true, true, false));
        }
        public string ToString(int decimalPlaces, bool appendUnits, bool showTrailingZeroes)
        {
            return (this.ToString(Units, decimalPlaces, appendUnits, true, showTrailingZeroes));
        }
        public string ToString(TemperatureUnitType displayUnits)
        {
            // Converts for display but appends no unit label; precision comes from
            // DefaultPrecision of the stored unit, which is 2 for any unit.
            return (this.ToString(displayUnits, DefaultPrecision(Units), false, true, false));
        }
        public string ToString(int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            return (this.ToString(Units, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes));
        }
        public string ToString(TemperatureUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            return (Format(Value, Units, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes));
        }
        public string ToString(TemperatureUnitType displayUnits, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            return (Format(Value, Units, displayUnits, DefaultPrecision(displayUnits), appendUnits, showZeroAsUnspecified, showTrailingZeroes));
        }
        /// <summary>
        /// Defaults: units appended, zero printed as a number, and precision from DefaultPrecision
        /// cut to 1 when the incoming value exceeds 99.99999; the seven-argument Format applies the
        /// same cut again to the converted value.
        /// </summary>
        public static string Format(double value, TemperatureUnitType units, TemperatureUnitType displayUnits, bool showTrailingZeroes)
        {
            bool appendUnits = true;
            bool showZeroAsUnspecified = false;
            int decimalPlaces = DefaultPrecision(displayUnits);
            if (value > 99.99999 && decimalPlaces > 1)
                decimalPlaces = 1;
            return (Format(value, units, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes));
        }
        /// <summary>
        /// Same defaults as the overload above, except that the caller decides whether the unit
        /// label is appended.
        /// </summary>
        public static string Format(double value, TemperatureUnitType units, TemperatureUnitType displayUnits, bool appendUnits, bool showTrailingZeroes)
        {
            bool showZeroAsUnspecified = false;
            int decimalPlaces = DefaultPrecision(displayUnits);
            if (value > 99.99999 && decimalPlaces > 1)
                decimalPlaces = 1;
            return (Format(value, units, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes));
        }
        /// <summary>
        /// Keeps the caller's decimalPlaces, so only the post-conversion cut in the seven-argument
        /// Format applies; units are appended and zero prints as a number.
        /// </summary>
        public static string Format(double value, TemperatureUnitType units, TemperatureUnitType displayUnits, int decimalPlaces, bool showTrailingZeroes)
        {
            bool appendUnits = true;
            bool showZeroAsUnspecified = false;
            return (Format(value, units, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes));
        }
        public static string Format(double value, TemperatureUnitType units, TemperatureUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            // Converting first means both the Unspecified test and the precision cut see the
            // displayed number.
            double newValue = TemperatureConverter.Convert(value, units, displayUnits);

            if (newValue <= 0 && showZeroAsUnspecified)
                return Midelor.Shared.SharedResources.Unspecified;

            // Example: 37.8 C shown in F converts to 100.04, which exceeds 99.99999, so 2
            // requested decimal places become 1; a request for 0 or 1 is kept.
            if (newValue > 99.99999 && decimalPlaces > 1)
                decimalPlaces = 1;

            string s = ConverterTools.PositiveDblToString(newValue, decimalPlaces, false, showTrailingZeroes);
            if (appendUnits)
                s = s + " " + SharedResources.GetEnumString(displayUnits);
            return (s);
        }

        /// <summary>
        /// Hands a minimum and a maximum decimal count to the formatter instead of a single count,
        /// with no precision cut and no trailing-zero flag.
        /// </summary>
        public static string Format(double value, TemperatureUnitType units, TemperatureUnitType displayUnits, int minDecimalPlaces, int maxDecimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
        {
            double newValue = TemperatureConverter.Convert(value, units, displayUnits);

            if (newValue <= 0 && showZeroAsUnspecified)
                return Midelor.Shared.SharedResources.Unspecified;
            else
            {
                string s = ConverterTools.PositiveDblToString(newValue, minDecimalPlaces, maxDecimalPlaces, false);
                if (appendUnits)
                    s = s + " " + SharedResources.GetEnumString(displayUnits);
                return (s);
            }
        }
        public static int DefaultPrecision(TemperatureUnitType units)
        {
            // Returns 2 for every unit; the parameter does not change the result.
            int precision = 2;
            return (precision);
        }
        public bool IsGreaterThan(Temperature t)
        {
            bool greater = false;//this larger than passed temp
            // t is converted into this unit and must be exceeded by more than 0.0001, so
            // near-equal readings are neither greater nor smaller. Example: 100 C against 212 F
            // converts 212 F to 100, and 100 > 100.0001 is false.
            if (this.Value > t.ConvertTo(this.Units) + 0.0001)
            {
                greater = true;
            }
            return (greater);
        }
        public bool IsSmallerThan(Temperature t)
        {
            bool smaller = false;//this smaller than passed temp
            // Mirror of IsGreaterThan: this value must sit more than 0.0001 below t once t is
            // expressed in this unit.
            if (this.Value < t.ConvertTo(this.Units) - 0.0001)
            {
                smaller = true;
            }
            return (smaller);
        }

        /// <summary>
        /// Matching units are required, so 100 C and 212 F are not Equal here even though
        /// IsGreaterThan and IsSmallerThan both return false for them.
        /// </summary>
        public override bool Equals(Object obj)
        {
            Temperature rhsTemperature = obj as Temperature;
            if ((object)rhsTemperature == null)
                return (false);
            else
                return (this.Units == rhsTemperature.Units && Util.NearEquals(this.Value, rhsTemperature.Value));
        }
        public override int GetHashCode()
        {
            // Stored number times 1000, truncated toward zero by the int cast, plus the unit's
            // integer value; 72.5 contributes 72500 before the unit is added.
            return ((int)(myValue * 1000.0) + (int)myUnits);
        }

        public static bool operator ==(Temperature lhs, Temperature rhs)
        {
            // Two nulls are equal via the reference check; a null left side against anything else
            // is unequal, and Equals handles a null right side.
            if (Object.ReferenceEquals(lhs, rhs))
                return true;
            if ((object)lhs == null)
                return false;
            return (lhs.Equals(rhs));
        }
        public static bool operator !=(Temperature lhs, Temperature rhs)
        {
            return (!(lhs == rhs));
        }
        public static Temperature operator +(Temperature lhs, double rhs)
        {
            Temperature t = new Temperature(lhs);
            t.Value += rhs;
            return (t);
        }
        public static Temperature operator +(Temperature lhs, Temperature rhs)
        {
            Temperature t = new Temperature(lhs);
            // The right operand is converted as a full reading, offset included, and then added as
            // a number: 10 C + 50 F converts 50 F to 10 and returns 20 C.
            return (t + rhs.ConvertTo(t.Units));
        }

        public static Temperature operator -(Temperature lhs, double rhs)
        {
            Temperature t = new Temperature(lhs);
            t.Value -= rhs;
            return (t);
        }
        public static Temperature operator -(Temperature lhs, Temperature rhs)
        {
            Temperature t = new Temperature(lhs);
            // The result stays in the left unit: 212 F - 100 C converts 100 C to 212 and returns 0
            // F.
            return (t - rhs.ConvertTo(t.Units));
        }

        public static Temperature operator *(Temperature lhs, double rhs)
        {
            Temperature t = new Temperature(lhs);
            t.Value *= rhs;
            return (t);
        }
        public static Temperature operator *(Temperature lhs, Temperature rhs)
        {
            Temperature t = new Temperature(lhs);
            return (t * rhs.ConvertTo(t.Units));
        }

        public static Temperature operator /(Temperature lhs, double rhs)
        {
            Temperature t = new Temperature(lhs);
            t.Value /= rhs;
            return (t);
        }
        public static Temperature operator /(Temperature lhs, Temperature rhs)
        {
            Temperature t = new Temperature(lhs);
            return (t / rhs.ConvertTo(t.Units));
        }

        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj);
        }
        public int CompareTo(object obj)
        {
            // Compares both readings in C so mixed units order correctly; null sorts first and a
            // non-Temperature argument throws ArgumentException.
            if (obj == null) return 1;
            Temperature temperature = obj as Temperature;
            if (temperature != null)
                return ConvertTo(TemperatureUnitType.C).CompareTo(temperature.ConvertTo(TemperatureUnitType.C));
            else
                throw new ArgumentException("Object is not a Temperature");
        }
    }
}
