/*
 * Holds a speed as a number plus a SpeedUnitType and raises ValueChanged, UnitsChanged and
 * ModifiedChanged as it is edited, exposing it through the IUnits graph-table members. Conversions
 * and comparisons go through SpeedConverter. Display text goes through Format, which converts to
 * the requested units and applies a per-unit default precision. Arithmetic operators copy the left
 * operand and convert the right one into its units first. SuspendRefresh holds back
 * ModifiedChanged until Refresh releases a single notification.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Midelor.Shared.Units
{
    [Serializable()]
    public class Speed : IUnits, System.IComparable
    {
        #region Fields

        /// <summary>
        /// Raw storage. The constructors and SetUnitsTo write these fields directly, bypassing the
        /// change events raised by the Value and Units properties.
        /// </summary>
        protected double myValue;
        protected SpeedUnitType myUnits;
        /// <summary>
        /// While mybSuspendRefresh is set, only the ModifiedChanged event is silenced; mybModified
        /// itself keeps updating.
        /// </summary>
        protected bool mybModified;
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
            // Enum.Parse needs an exact, case-sensitive member name such as FeetPerMin, or a
            // numeric string, and throws ArgumentException for anything else.
            set { this.SetUnits((SpeedUnitType)Enum.Parse(typeof(SpeedUnitType),value));}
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
            // Anything that is not a SpeedUnitType, null included, is ignored without error.
            if(units is SpeedUnitType)
            {
                this.Units = (SpeedUnitType)units;
            }
        }

        /// <summary>Interface method to convert units to user requested units when the units
        /// are changed in the grapchtable.</summary>
        public void Convert(object unitConversion)
        {
            // Order matters: ConvertTo must read the old units before SetUnits replaces them.
            // Example: 120 FeetPerMin converted to MetersPerSec first sets the value to 0.6096,
            // firing ValueChanged, and then sets the units, firing UnitsChanged.
            if (unitConversion is SpeedUnitType)
            {
                this.SetValue(this.ConvertTo((SpeedUnitType)unitConversion));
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
                // The flag is stored even while suspended; only the event is withheld, so Refresh
                // can report it later.
                this.mybModified = value;
                if (this.ModifiedChanged != null && !this.mybSuspendRefresh)
                {
                    this.ModifiedChanged.Invoke(this, new System.EventArgs());
                }
            }
        }

        public void SuspendRefresh()
        {
            this.mybSuspendRefresh = true;
        }
        /// <summary>
        /// Clears the suspension first, then reassigns the current flag so ModifiedChanged fires
        /// once whether the flag is true or false. Changes made while suspended are not queued;
        /// only this single event is raised.
        /// </summary>
        public void Refresh()
        {
            this.mybSuspendRefresh = false;
            this.Modified = this.mybModified;
        }


        #endregion //Notification

        #region Constructors

        /// <summary>
        /// Default constructor: zero value, units = feet per minute
        /// </summary>
        public Speed()
        {
            // The constructors assign fields directly, so a new Speed starts with Modified false
            // and raises no events.
            this.myValue = 0.0;
            this.myUnits = SpeedUnitType.FeetPerMin;
        }
        /// <summary>
        /// Constructor with specific physical dimension
        /// </summary>
        public Speed(double value, SpeedUnitType units)
        {
            this.myValue = value;
            this.myUnits = units;
        }
        /// <summary>
        /// Constructor based on another
        /// </summary>
        public Speed(Speed src)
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
                // This is an exact double comparison: assigning the current value does nothing, so
                // no events fire and Modified is left as it is. ValueChanged is raised before
                // Modified is set.
                if (this.myValue != value)
                {
                    this.myValue = value;
                    if (this.ValueChanged != null)
                    {
                        this.ValueChanged.Invoke(this, new System.EventArgs());
                    }
                    this.Modified = true;
                }
            }
        }
        [XmlAttribute()]
        public SpeedUnitType Units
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

        #endregion //Properties

        #region SpeedUnit Methods
        
        public double ConvertTo(SpeedUnitType units)
        {
            return SpeedConverter.Convert(this, units);
        }

        /// <summary>
        /// Rewrites value and units together so the physical speed is kept, unlike the Units
        /// setter, which only relabels the number. It sets Modified but raises neither ValueChanged
        /// nor UnitsChanged. Example: 1 FeetPerSec changed to FeetPerMin stores 60.
        /// </summary>
        public void SetUnitsTo(SpeedUnitType units)
        {
            if (this.myUnits != units)
            {
                myValue = this.ConvertTo(units);
                this.myUnits = units;
                this.Modified = true;
            }
        }
        #endregion

        #region ToString & Format Methods

        public override string ToString()
        {
            // The default display shows a zero or negative value as SharedResources.Unspecified,
            // whereas ToString(displayUnits) passes false and prints the number.
            int placesToDefaultTo = DefaultPrecision(myUnits);
            return ToString(this.Units, placesToDefaultTo, true, true);
        }
        public string ToString(SpeedUnitType displayUnits)
        {
            return ToString(displayUnits, false);
        }
        public string ToString(SpeedUnitType displayUnits, bool showZeroAsUnspecified)
        {
            bool appendUnitString = true;
            int placesToDefaultTo = DefaultPrecision(displayUnits);
            return ToString(displayUnits, placesToDefaultTo, appendUnitString , showZeroAsUnspecified);
        }
        /// <summary>
        /// Always converts from the stored units; displayUnits affects only the output text, never
        /// this object.
        /// </summary>
        public string ToString(SpeedUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified )
        {
            return Format(myValue, myUnits, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified);
        }

        // for a static format function where the caller will
        // know which units to use and which to display...
        public static string Format(double value, SpeedUnitType units, SpeedUnitType displayUnits)
        {
            bool appendUnitString = true;
            bool showZeroAsUnspecified = false;
            int placesToDefaultTo = DefaultPrecision(displayUnits);
            return Format(value, units, displayUnits, placesToDefaultTo, appendUnitString, showZeroAsUnspecified);
        }
        /// <summary>
        /// Example: 120 FeetPerMin shown in MetersPerSec converts to 0.6096, which is formatted to
        /// decimalPlaces and, when appendUnits is set, followed by a space and the unit text from
        /// SharedResources.GetEnumString.
        /// </summary>
        public static string Format(double value, SpeedUnitType units, SpeedUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
        {
            double conversionFactor = SpeedConverter.Convert(value, units, displayUnits);

            // The test uses the converted number, so any zero or negative speed yields the
            // Unspecified text when the flag is set.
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

        /// <summary>
        /// FeetPerMin, and any unit outside the three listed cases, get whole numbers; MetersPerSec
        /// and FeetPerSec get one decimal place. The switch always overwrites the initial value of
        /// 1.
        /// </summary>
        public static int DefaultPrecision(SpeedUnitType units)
        {
            int places = 1;
            switch (units)
            {
                case SpeedUnitType.FeetPerMin:
                    places = 0;
                    break;
                case SpeedUnitType.MetersPerSec:
                    places = 1;
                    break;
                case SpeedUnitType.FeetPerSec:
                    places = 1;
                    break;
                default:
                    places = 0;
                    break;
            }
            return places;
        }
        
        #endregion //ToString & Format Methods

        #region Equality & IComparer
        public override bool Equals(object obj)
        {
            Speed a = obj as Speed;
            if (a == null) return false;
            // Both the units and the nearly equal value must match, so 60 FeetPerMin and 1
            // FeetPerSec are not Equal even though they are the same speed. CompareTo, by
            // contrast, converts both values before comparing.
            return this.Units == a.Units && Util.NearEquals(this.Value, a.Value);
        }
        public override int GetHashCode()
        {
            return (int)(myValue * 1000) + (int)myUnits;
        }
        #endregion //Equality & IComparer
        #region Overloaded operations

        public static bool operator ==(Speed lhs, Speed rhs)
        {
            // General rule: always use object.ReferenceEquals in the == 
            // and != operators, so you get a true reference comparison.
            if (System.Object.ReferenceEquals(lhs, rhs)) return true;
            // ReferenceEquals above already covers the case where both sides are null, so this
            // line only catches a null lhs with a non-null rhs, which gives false. A null rhs
            // reaches Equals, where the as cast fails and false is returned.
            if ((object)lhs == null) return false;
            return lhs.Equals (rhs);
        }
        public static bool operator !=(Speed lhs, Speed rhs)
        {
            return !(lhs == rhs);
        }
        
        public static Speed operator +(Speed lhs, double rhs)
        {
            // Works on a copy, so lhs is untouched. The copy has no subscribers, so its
            // ValueChanged and ModifiedChanged reach nobody.
            Speed temp = new Speed(lhs);
            temp.Value += rhs;
            return temp;
        }
        public static Speed operator +(Speed lhs, Speed rhs)
        {
            Speed temp = new Speed(lhs);
            // The right operand is converted into the left operand's units, and the result keeps
            // those units. Example: 60 FeetPerMin + 1 FeetPerSec converts the 1 FeetPerSec to 60
            // and returns 120 FeetPerMin.
            return temp + rhs.ConvertTo(temp.Units);
        }
        public static Speed operator -(Speed lhs, double rhs)
        {
            Speed temp = new Speed(lhs);
            temp.Value -= rhs;
            return temp;
        }
        public static Speed operator -(Speed lhs, Speed rhs)
        {
            Speed temp = new Speed(lhs);
            return temp - rhs.ConvertTo(temp.Units);
        }
        public static Speed operator *(Speed lhs, double rhs)
        {
            Speed temp = new Speed(lhs);
            temp.Value *= rhs;
            return temp;
        }
        public static Speed operator *(Speed lhs, Speed rhs)
        {
            Speed temp = new Speed(lhs);
            // The Speed-by-Speed forms of * and / treat the right operand's number, in the left
            // operand's units, as a plain scalar, and the result keeps the left operand's units.
            return temp * rhs.ConvertTo(temp.Units);
        }
        public static Speed operator /(Speed lhs, double rhs)
        {
            Speed temp = new Speed(lhs);
            temp.Value /= rhs;
            return temp;
        }
        public static Speed operator /(Speed lhs, Speed rhs)
        {
            Speed temp = new Speed(lhs);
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

            Speed otherUnits = obj as Speed;
            if (otherUnits != null)
            {
                // Both sides are converted to MetersPerSec so that mixed units order correctly. A
                // null argument sorts first because the check above returns 1, and a non-Speed
                // argument throws ArgumentException.
                return this.ConvertTo(SpeedUnitType.MetersPerSec).CompareTo(otherUnits.ConvertTo(SpeedUnitType.MetersPerSec));
            }
            else
                throw new ArgumentException("Object is not a Speed");
        }
        #endregion //Operators
    }
}
