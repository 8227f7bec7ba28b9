using System;
using System.Xml;
using System.Xml.Serialization;

namespace Midelor.Shared.Units
{
    /// <summary>
    /// Holds a power amount together with its unit; the value is only meaningful read alongside
    /// Units, and every cross-unit operation converts through PowerConverter.
    /// </summary>
    [Serializable()]
    public class Power : IUnits, System.IComparable
    {
        #region Fields

        protected double myValue;
        protected PowerUnitType myUnits;

        protected bool mybShowUnits;
        protected bool mybModified;
        /// <summary>
        /// While true, Modified still records changes but ModifiedChanged is not raised until
        /// Refresh is called.
        /// </summary>
        protected bool mybSuspendRefresh;

        #endregion //Fields

        #region Events

        public event System.EventHandler ValueChanged;
        public event System.EventHandler UnitsChanged;

        #endregion //Events

        #region IUnits methods

        /// <summary>Interface method allowing direct access to the value</summary>
        public double UnitsValue
        {
            get { return GetValue(); }
            set { SetValue(value); }
        }

        /// <summary>Interface method allowing direct access to the units</summary>
        public object UnitsType
        {
            get { return GetUnits(); }
            set { SetUnits(value); }
        }

        /// <summary>Interface method allowing direct access to the units as a string</summary>
        public string UnitsTypeStr
        {
            get { return GetUnits().ToString(); }
            // Enum.Parse throws on a name that is not a PowerUnitType member and matches case
            // exactly, so the string must be the enum name, not the display text.
            set { this.SetUnits((PowerUnitType)Enum.Parse(typeof(PowerUnitType), value)); }
        }

        /// <summary>Interface method called by the graphtable to get the value of the units. 
        /// the value only.  To get the units use GetUnits()</summary>
        public double GetValue()
        {
            return this.myValue;
        }

        /// <summary>Interface method called by the grapchart and/or graphtable to get the
        /// units of the value.</summary>
        public object GetUnits()
        {
            return this.Units;
        }

        /// <summary>Interface method called by the graphtable to set the value.  Note that
        /// the units are not set by this function.</summary>
        public void SetValue(double value)
        {
            this.Value = value;
        }

        /// <summary>Interface method called by the graphtable to set the units.  Note that
        /// the value is not modified by this function.</summary>
        public void SetUnits(object units)
        {
            // Anything other than a PowerUnitType is ignored silently, leaving the units
            // unchanged.
            if (units is PowerUnitType)
            {
                this.Units = (PowerUnitType)units;
            }
        }

        /// <summary>Interface method to convert units to user requested units when the units
        /// are changed in the grapchtable.</summary>
        public void Convert(object unitConversion)
        {
            if (unitConversion is PowerUnitType)
            {
                // The value must be converted before the units are switched, because ConvertTo
                // reads the current Units; swapping the two lines would convert from the target
                // unit to itself and return the value unchanged.
                this.SetValue(this.ConvertTo((PowerUnitType)unitConversion));
                this.SetUnits(unitConversion);
            }
        }

        #endregion //IUnits methods

        #region Notification

        public event System.EventHandler ModifiedChanged;

        /// <summary>
        /// Modified flag (set whenever Modified changes)
        /// </summary>
        [XmlIgnore()]
        public bool Modified
        {
            get { return this.mybModified; }
            set
            {
                this.mybModified = value;
                // While refresh is suspended the flag still changes, but no event fires; Refresh
                // reports the final state once.
                if (this.ModifiedChanged != null && !this.mybSuspendRefresh)
                {
                    this.ModifiedChanged.Invoke(this, new System.EventArgs());
                }
            }
        }

        /// <summary>
        /// Method for derived classes to let us know if one of their children has been modified
        /// </summary>
        protected void ChildModified(object sender, System.EventArgs e)
        {
            this.Modified = true;
        }

        public void SuspendRefresh()
        {
            this.mybSuspendRefresh = true;
        }
        public void Refresh()
        {
            this.mybSuspendRefresh = false;
            // Reassigning the current flag is only there to raise ModifiedChanged once for any
            // changes made while suspended; it fires even if nothing changed.
            this.Modified = this.mybModified;
        }


        #endregion //Notification

        #region Constructors

        /// <summary>
        /// Default constructor: zero value, units = hp
        /// </summary>
        public Power()
        {
            this.myValue = 0.0;
            this.myUnits = PowerUnitType.hp;
            this.mybShowUnits = true;
        }
        /// <summary>
        /// Constructor with specific physical dimension
        /// </summary>
        public Power(double value, PowerUnitType units)
        {
            this.myValue = value;
            this.myUnits = units;
            this.mybShowUnits = true;
        }
        /// <summary>
        /// Constructor based on another
        /// </summary>
        public Power(Power src)
            : this(src.Value, src.Units)
        {
        }

        #endregion //Constructors

        #region Properties

        [XmlAttribute()]
        public double Value
        {
            get { return this.myValue; }
            set
            {
                // Exact comparison, so assigning the same value raises no events and leaves
                // Modified alone.
                if (this.myValue != value)
                {
                    this.myValue = value;
                    if (this.ValueChanged != null)
                    {
                        this.ValueChanged.Invoke(this, new System.EventArgs());
                    }
                    // ValueChanged handlers run before Modified is set, so they still see the old
                    // Modified flag.
                    this.Modified = true;
                }
            }
        }
        [XmlAttribute()]
        public PowerUnitType Units
        {
            get { return this.myUnits; }
            set
            {
                if (this.myUnits != value)
                {
                    this.myUnits = value;
                    if (this.UnitsChanged != null)
                    {
                        this.UnitsChanged.Invoke(this, new System.EventArgs());
                    }
                    this.Modified = true;
                }
            }
        }
        public bool ShowUnits
        {
            get { return this.mybShowUnits; }
            set { this.mybShowUnits = value; }
        }

        #endregion //Properties

        #region Equality operations

        public override bool Equals(object obj)
        {
            Power a = obj as Power;
            if (a == null) return false;
            // Equal only when the units match; 1 kw and its hp equivalent are not Equals. Use
            // IsEquals to compare across units.
            return this.Units == a.Units && Util.NearEquals(this.Value, a.Value);
        }
        public bool IsEquals(object obj)
        {
            Power other = obj as Power;
            if ((object)other != null)
            {
                // A copy is converted so that this comparison never changes the other object's
                // units or value.
                Power a = new Power(other);
                a.SetUnitsTo(this.Units);
                // The tolerance of 0.005 applies in this object's units, so it is looser in hp
                // than in W.
                return Util.NearEquals(this.Value, a.Value, 0.005);
            }
            else
                return false;
        }
        public override int GetHashCode()
        {
            // Reference-based hash while Equals compares values: two Equals instances may hash
            // differently, so do not use Power as a dictionary or set key by value.
            return base.GetHashCode();
        }

        #endregion //Equality operations

        #region Other Methods
        /// <summary>
        /// Convert function
        /// </summary>
        public double ConvertTo(PowerUnitType units)
        {
            return PowerConverter.Convert(this, units);
        }

        public void SetUnitsTo(PowerUnitType units)
        {
            if (this.myUnits != units)
            {
                // Writes the field directly, so ValueChanged and UnitsChanged are not raised; only
                // ModifiedChanged fires.
                myValue = this.ConvertTo(units);
                this.myUnits = units;
                this.Modified = true;
            }
        }

        #endregion //Other Methods

        #region To String

        /// <summary>
        /// Gets the string used for to display the unit types
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.ToString(myUnits, DefaultPrecision(myUnits), this.mybShowUnits);
        }
        /// <summary>
        /// Gets the string used for display the unit type at the 
        /// decimalplaces
        /// </summary>
        /// <param name="decimalPlaces">the number of decimal places to 
        /// display.</param>
        /// <returns></returns>
        public string ToString(int decimalPlaces)
        {
            // rpm of 0.0 is passed through; Format accepts it but does not use it in the
            // conversion.
            return this.ToString(this.Units, 0.0, decimalPlaces, this.mybShowUnits, true);
        }
        /// <summary>
        /// Gets the string used for display the unit type at the 
        /// decimalplaces, appending the unit types only if requested
        /// </summary>
        /// <param name="decimalPlaces">the number of decimal places to 
        /// display.  There are no <b>DEFAULT</b> decimal places.  The user
        /// must always specify precision.  </param>
        /// <returns></returns>
        public string ToString(int decimalPlaces, bool appendUnits)
        {
            return this.ToString(this.Units, 0.0, decimalPlaces, appendUnits, true);
        }
        public string ToString(PowerUnitType displayUnits, int decimalPlaces, bool appendUnits)
        {
            return this.ToString(displayUnits, 0.0, decimalPlaces, appendUnits, true);
        }
        public string ToString(PowerUnitType displayUnits, double rpm, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
        {
            return Power.Format(this.Value, this.Units, displayUnits, rpm, decimalPlaces, appendUnits, showZeroAsUnspecified);
        }


        public static string Format(double value, PowerUnitType units, PowerUnitType displayUnits, double rpm, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
        {
            // Despite its name this holds the converted value in displayUnits, not a factor.
            double conversionFactor = PowerConverter.Convert(value, units, displayUnits);

            // Zero and negative values both show as the Unspecified text when requested, so a
            // negative power never prints as a number in that mode.
            if (conversionFactor <= 0.0 && showZeroAsUnspecified)
            {
                return SharedResources.Unspecified;
            }

            string outputString;
            outputString = ConverterTools.PositiveDblToString(conversionFactor, decimalPlaces, false);
            if (appendUnits)
            {
                outputString += " " + SharedResources.GetEnumString(displayUnits);
            }


            return outputString;
        }

        public static int DefaultPrecision(PowerUnitType units)
        {
            int places = 2;
            // Watts show no decimals, e.g. 745.7 W prints as 746; every other unit gets 2 places.
            if (units == PowerUnitType.W)
            {
                places = 0;
            }
            else
            {
                places = 2;
            }
            return places;
        }


        #endregion // To String

        #region Operator overloads

        public static bool operator ==(Power lhs, Power rhs)
        {
            // Checks references first so that two nulls compare equal and a null on the left does
            // not call Equals.
            if (System.Object.ReferenceEquals(lhs, rhs)) return true;
            if ((object)lhs == null) return false;
            return lhs.Equals (rhs);
        }
        public static bool operator !=(Power lhs, Power rhs)
        {
            return !(lhs == rhs);
        }

        public static Power operator +(Power lhs, double rhs)
        {
            // Operators always work on a copy, so operands are never modified; the result keeps
            // the left operand's units.
            Power temp = new Power(lhs);
            temp.Value += rhs;
            return temp;
        }
        public static Power operator +(Power lhs, Power rhs)
        {
            Power temp = new Power(lhs);
            // The right operand is converted to the left's units first, e.g. 1 hp + 1 kw gives
            // about 2.341 hp.
            return temp + rhs.ConvertTo(temp.Units);
        }
        public static Power operator -(Power lhs, double rhs)
        {
            Power temp = new Power(lhs);
            temp.Value -= rhs;
            return temp;
        }
        public static Power operator -(Power lhs, Power rhs)
        {
            Power temp = new Power(lhs);
            return temp - rhs.ConvertTo(temp.Units);
        }
        public static Power operator *(Power lhs, double rhs)
        {
            Power temp = new Power(lhs);
            temp.Value *= rhs;
            return temp;
        }
        /// <summary>
        /// Multiplying or dividing two powers keeps the power unit of the left operand; the result
        /// is a scaled power, not a squared or dimensionless quantity.
        /// </summary>
        public static Power operator *(Power lhs, Power rhs)
        {
            Power temp = new Power(lhs);
            return temp * rhs.ConvertTo(temp.Units);
        }
        public static Power operator /(Power lhs, double rhs)
        {
            Power temp = new Power(lhs);
            temp.Value /= rhs;
            return temp;
        }
        public static Power operator /(Power lhs, Power rhs)
        {
            Power temp = new Power(lhs);
            return temp / rhs.ConvertTo(temp.Units);
        }

        int System.IComparable.CompareTo(object obj)
        {
            return CompareTo(obj);
        }

        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;

            Power otherUnits = obj as Power;
            if (otherUnits != null)
            {
                // Both sides are compared in kw so that values in different units order correctly;
                // CompareTo(null) returns 1.
                return this.ConvertTo(PowerUnitType.kw).CompareTo(otherUnits.ConvertTo(PowerUnitType.kw));
            }
            else
                throw new ArgumentException("Object is not a Power");
        }


        #endregion //Operators
    }
}
