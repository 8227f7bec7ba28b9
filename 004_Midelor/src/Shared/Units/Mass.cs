/*
 * Holds a mass value together with its unit, converting through MassConverter for comparison,
 * arithmetic and display. The Value and Units setters raise their change events only on a real
 * change and then set Modified. Modified's event is withheld between SuspendRefresh and Refresh.
 * Display goes through the seven-argument Format, which converts to the display unit and turns
 * kilograms below 1 into grams when units are appended. When no decimal count is given, it
 * otherwise derives one from two significant digits.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Midelor.Shared.Units
{
    // This is the object to use for giving a mass value and
    // accessing it in various unit conversions

    [Serializable]
    public class Mass : IUnits, IComparable
    {
        protected double myValue;
        protected MassUnitType myUnits;
        /// <summary>
        /// Set by the setters and SetUnitsTo. Nothing here clears it, so callers reset Modified
        /// themselves.
        /// </summary>
        protected bool mybModified;
        /// <summary>
        /// Withholds only ModifiedChanged; the value and unit events still fire.
        /// </summary>
        protected bool mybSuspendRefresh;

        public event EventHandler ValueChanged;
        public event EventHandler UnitsChanged;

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
            set
            {
                // Enum.Parse throws for names that are not MassUnitType members.
                SetUnits(Enum.Parse(typeof(MassUnitType), value));
            }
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
            this.Value = value;
        }

        public void SetUnits(object units)
        {
            // Objects of other types, including null, are silently ignored.
            if (units is MassUnitType)
                this.Units = (MassUnitType)units;
        }

        public void Convert(object unitConversion)
        {
            if (unitConversion is MassUnitType)
            {
                // The new value is computed from the old Units and stored before the units change,
                // so ValueChanged handlers still see the old unit.
                SetValue(ConvertTo((MassUnitType)unitConversion));
                SetUnits(unitConversion);
            }
        }

        public event EventHandler ModifiedChanged;
        [XmlIgnore]
        public bool Modified
        {
            get
            {
                return this.mybModified;
            }
            set
            {
                mybModified = value;

                // Raised on every assignment, even an unchanged one, unless suspended.
                if (this.ModifiedChanged != null && !mybSuspendRefresh)
                    this.ModifiedChanged(this, new System.EventArgs());
            }
        }

        // Suspend event handling while loading/setting values that may trigger the event handlers
        public void SuspendRefresh()
        {
            this.mybSuspendRefresh = true;
        }

        public void Refresh()
        {
            // Cleared before the reassignment below so that the setter actually raises the event.
            this.mybSuspendRefresh = false;
            // Force an event firing
            this.Modified = mybModified;
        }

        /// <summary>
        /// Fields are written directly, so no events fire and Modified starts false. The default is
        /// 0 lb.
        /// </summary>
        public Mass()
        {
            this.myValue = 0;
            this.myUnits = MassUnitType.lb;
        }

        public Mass(double value, MassUnitType units)
        {
            this.myValue = value;
            this.myUnits = units;
        }

        /// <summary>
        /// Copies only the value and units, not subscribers or Modified.
        /// </summary>
        public Mass(Mass src)
            : this(src.Value, src.Units)
        {
        }

        // must mark xml attributes with [XmlAttribute]! otherwise it won't deserialize right!
        [XmlAttribute]
        public double Value
        {
            get
            {
                return this.myValue;
            }
            set
            {
                // Exact comparison: an equal value raises nothing and leaves Modified as it was.
                if (this.myValue != value)
                {
                    this.myValue = value;
                    if (this.ValueChanged != null)
                        this.ValueChanged(this, new System.EventArgs());

                    Modified = true;
                }
            }
        }

        [XmlAttribute]
        public MassUnitType Units
        {
            get
            {
                return this.myUnits;
            }
            set
            {
                if (this.myUnits != value)
                {
                    this.myUnits = value;
                    if (this.UnitsChanged != null)
                        this.UnitsChanged(this, new System.EventArgs());

                    Modified = true;
                }
            }
        }

        public double ConvertTo(MassUnitType units)
        {
            return MassConverter.Convert(this, units);
        }

        /// <summary>
        /// Rewrites the fields in place without ValueChanged or UnitsChanged; only ModifiedChanged
        /// can fire. For example, 1 kg becomes about 2.2046 lb.
        /// </summary>
        public void SetUnitsTo(MassUnitType units)
        {
            if (this.myUnits != units)
            {
                this.myValue = ConvertTo(units);
                this.myUnits = units;
                this.Modified = true;
            }
        }

        public override string ToString()
        {
            // -1 asks Format to derive the decimal count itself from two significant digits.
            int numDecimalPoints = -1;
            return ToString(this.myUnits, numDecimalPoints, true, false, false);
        }

        public string ToString(MassUnitType displayUnits)
        {
            return ToString(displayUnits, false);
        }

        public string ToString(MassUnitType displayUnits, bool showZeroAsUnspecified)
        {
            bool appendUnits = true;
            int decimalPlaces = -1;
            // With -1 decimals, the gram rule and the significant-digit rule in Format decide the
            // output.
            return ToString(displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified, false);
        }

        public string ToString(MassUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            return Format(this.myValue, this.myUnits, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }

        public static string Format(double value, MassUnitType units, MassUnitType displayUnits, bool showTrailingZeroes)
        {
            bool appendUnits = true;
            bool showZeroAsUnspecified = false;
            int decimalPlaces = -1;
            return Format(value, units, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }

        public static string Format(double value, MassUnitType units, MassUnitType displayUnits, bool appendUnits, bool showTrailingZeroes)
        {
            bool showZeroAsUnspecified = false;
            int decimalPlaces = -1;
            return Format(value, units, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified, showTrailingZeroes);
        }

        public static string Format(double value, MassUnitType units, MassUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified, bool showTrailingZeroes)
        {
            double displayvalue = MassConverter.Convert(value, units, displayUnits);
            if (displayvalue <= 0 && showZeroAsUnspecified)
                return SharedResources.Unspecified;

            // show kg as g's when less than 1, 1/1000 kg is a gram
            bool isGrams = (displayUnits == MassUnitType.kg) && ((displayvalue < 1) && appendUnits);
            // Applies only to kilograms below 1 with units appended, which includes 0 and negative
            // values. For example, 0.25 kg prints as 250 g, and any requested decimals are forced
            // to 0.
            if (isGrams)
            {
                displayvalue *= 1000;
                decimalPlaces = 0; // dropping decimal points
            }
            else if (decimalPlaces < 0)
            {
                // Reached only when no decimal count was given; 2 is the significant-digit target
                // handed to ConverterTools.
                decimalPlaces = ConverterTools.GetDecimalPlacesFromSignificantDigits(displayvalue, 2);
            }

            string s = ConverterTools.PositiveDblToString(displayvalue, decimalPlaces, false, showTrailingZeroes);

            if (appendUnits)
            {
                // The gram suffix is literal text, while other units take their name from
                // SharedResources.
                if (isGrams)
                    s += " g";
                else
                    s = s + " " + SharedResources.GetEnumString(displayUnits);
            }

            return s;
        }

        /// <summary>
        /// lb and any unlisted unit give 1, kg gives 2. Format in this class does not consult this
        /// method.
        /// </summary>
        public static int DefaultPrecision(MassUnitType units)
        {
            int precision = 1;
            switch (units)
            {
                case MassUnitType.lb:
                    precision = 1;
                    break;
                case MassUnitType.kg:
                    precision = 2;
                    break;
                default:
                    precision = 1;
                    break;
            }
            return precision;
        }

        #region Operators

        public override bool Equals(object obj)
        {
            Mass rhs = obj as Mass;
            // No unit conversion happens here, so masses in different units are never equal, even
            // when CompareTo finds them the same.
            return rhs != null && (Units == rhs.Units && Util.NearEquals(Value, rhs.Value));
        }

        public override int GetHashCode()
        {
            // The value times 1000, truncated, plus the unit's enum number.
            return (int)(myValue * 1000) + (int)myUnits;
        }

        public static bool operator ==(Mass lhs, Mass rhs)
        {
            // Reference comparison through object covers both-null without recursion; a null rhs
            // then fails inside Equals.
            return (object)lhs == (object)rhs || ((object)lhs != null && lhs.Equals(rhs));
        }

        public static bool operator !=(Mass lhs, Mass rhs)
        {
            return !(lhs == rhs);
        }

        public static Mass operator +(Mass lhs, double rhs)
        {
            // The copy keeps the lhs units and has no subscribers; the operands stay unchanged.
            Mass result = new Mass(lhs);
            result.Value += rhs;
            return result;
        }

        public static Mass operator +(Mass lhs, Mass rhs)
        {
            Mass result = new Mass(lhs);
            // rhs is converted to lhs units first, so 10 lb + 1 kg gives about 12.2046 lb.
            return result + rhs.ConvertTo(result.Units);
        }

        public static Mass operator -(Mass lhs, double rhs)
        {
            Mass result = new Mass(lhs);
            result.Value -= rhs;
            return result;
        }

        public static Mass operator -(Mass lhs, Mass rhs)
        {
            Mass result = new Mass(lhs);
            return result - rhs.ConvertTo(result.Units);
        }

        public static Mass operator *(Mass lhs, double rhs)
        {
            Mass result = new Mass(lhs);
            result.Value *= rhs;
            return result;
        }

        public static Mass operator *(Mass lhs, Mass rhs)
        {
            Mass result = new Mass(lhs);
            // Scales the value by rhs converted to lhs units; the unit stays the lhs unit.
            return result * rhs.ConvertTo(result.Units);
        }

        public static Mass operator /(Mass lhs, double rhs)
        {
            Mass result = new Mass(lhs);
            result.Value /= rhs;
            return result;
        }

        public static Mass operator /(Mass lhs, Mass rhs)
        {
            Mass result = new Mass(lhs);
            return result / rhs.ConvertTo(result.Units);
        }

        #endregion // Operators

        #region IComparable interface

        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj);
        }

        public int CompareTo(object obj)
        {
            // Null sorts before any Mass.
            if (obj == null)
                return 1;

            Mass rhs = obj as Mass;
            if (rhs != null)
                return ConvertTo(MassUnitType.lb).CompareTo(rhs.ConvertTo(MassUnitType.lb));

            throw new ArgumentException("Object is not a Mass");
        }

        #endregion
    }
}
