/*
 * Holds an inertia as a value plus an InertiaUnitType, converts it through InertiaConverter and
 * formats it for display. Property setters raise ValueChanged or UnitsChanged and then set
 * Modified, whose ModifiedChanged event can be held back with SuspendRefresh until Refresh.
 * ShowUnits decides whether the default ToString overloads append a unit label. Equals demands
 * matching units, IsEquals compares across units, and CompareTo converts both sides to Kgmm.
 * Events are NonSerialized, so binary serialization leaves subscribers out; XmlAttribute and
 * XmlIgnore shape XML output.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Midelor.Shared.Units
{
    [Serializable()]
    public class Inertia: IUnits, IComparable
    {
        #region events
        [field: NonSerialized()]
        public event EventHandler ValueChanged;
        [field: NonSerialized()]
        public event EventHandler UnitsChanged;
        #endregion
        #region constructors
        public Inertia()
        {
            myValue = 0.0;
            // Defaults to 0 lbinss, with units shown and Modified false.
            myUnits = InertiaUnitType.lbinss;
            mybShowUnits = true;
        } 
        public Inertia(double value, InertiaUnitType units)
        {
            myValue = value;
            myUnits = units;
            mybShowUnits = true;
        }
        /// <summary>
        /// Copies value and units only; the chained constructor resets ShowUnits to true, and
        /// subscribers are not copied.
        /// </summary>
        public Inertia(Inertia src) : this(src.Value, src.Units)
        { }
        #endregion
        #region properties
        [XmlAttribute]
        public double Value
        {
            get { return myValue; }
            set
            {
                // Only a real change acts, and ValueChanged fires before Modified is set.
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
        public InertiaUnitType Units
        {
            get { return myUnits; }
            set
            {
                // Relabels without converting myValue; SetUnitsTo or Convert keep the quantity the
                // same.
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

        /// <summary>
        /// Read by the ToString overloads that take no appendUnits argument; Format itself ignores
        /// it.
        /// </summary>
        public bool ShowUnits
        {
            get { return mybShowUnits; }
            set { mybShowUnits = value; }
        }

        #endregion
        #region methods
        /// <summary>
        /// Requires identical units; IsEquals compares across units.
        /// </summary>
        public override bool Equals(object obj)
        {
            Inertia o = obj as Inertia;
            return (o != null)
                && (this.Units == o.Units)
                && (Util.NearEquals(this.Value, o.Value));
        }
        /// <summary>
        /// Converts a copy of obj into this instance's units, leaving obj untouched, then compares
        /// using the 0.005 tolerance passed to Util.NearEquals. A null or non-Inertia obj gives
        /// false.
        /// </summary>
        public bool IsEquals(object obj)
        {
            Inertia src = obj as Inertia;
            if (src != null)
            {
                Inertia rhs = new Inertia(src);
                rhs.SetUnitsTo(this.Units);
                return Util.NearEquals(this.Value, rhs.Value, 0.005);
            }
            else
                return false;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public double ConvertTo(InertiaUnitType units)
        {
            return InertiaConverter.Convert(this, units);
        }
        /// <summary>
        /// Writes the fields directly, so only ModifiedChanged can be raised.
        /// </summary>
        public void SetUnitsTo(InertiaUnitType units)
        {
            if (myUnits != units)
            {
                myValue = ConvertTo(units);
                myUnits = units;
                Modified = true;
            }
        }
        public override string ToString()
        {
            // Every ToString overload ends in the four-argument form with showZeroAsUnspecified
            // true, so a zero or negative value prints as Unspecified.
            return ToString(myUnits, DefaultPrecision(myUnits), mybShowUnits);
        }

        public string ToString(int decimalPlaces)
        {
            return ToString(this.Units, decimalPlaces, mybShowUnits, true);
        }

        public string ToString(int decimalPlaces, bool appendUnits)
        {
            return ToString(this.Units, decimalPlaces, appendUnits, true);
        }

        public string ToString(InertiaUnitType displayUnits, int decimalPlaces)
        {
            return ToString(displayUnits, decimalPlaces, mybShowUnits, true);
        }

        public string ToString(InertiaUnitType displayUnits, int decimalPlaces, bool appendUnits)
        {
            return ToString(displayUnits, decimalPlaces, appendUnits, true);
        }
        public string ToString(InertiaUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
        {
            return Inertia.Format(this.Value, this.Units, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified);
        }
        public static string Format(double value, InertiaUnitType units, InertiaUnitType displayUnits, int decimalPlaces, bool appendUnits,bool showZeroAsUnspecified)
        {
            double convertedValue = InertiaConverter.Convert(value, units, displayUnits);
            if ((convertedValue <= 0) && showZeroAsUnspecified)
                return SharedResources.Unspecified;
            // There is no automatic precision here: decimalPlaces reaches ConverterTools exactly
            // as given.
            string convertedStr = ConverterTools.PositiveDblToString(convertedValue, decimalPlaces, false);
            if (appendUnits)
                convertedStr += " "+SharedResources.GetEnumString(displayUnits);
            return convertedStr;
        }


        /// <summary>
        /// Six decimal places for every unit; the lbinss case matches the default.
        /// </summary>
        public static int DefaultPrecision(InertiaUnitType units)
        {
            int defaultPrecision = 6;
            switch (units)
            {
                case InertiaUnitType.lbinss: defaultPrecision = 6; break;
                default: defaultPrecision = 6; break;

            }
            return defaultPrecision;
        }
        #endregion
        #region operators
        /// <summary>
        /// A null left operand with a non-null right compares as not equal.
        /// </summary>
        public static bool operator ==(Inertia lhs, Inertia rhs)
        {
            if (System.Object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }
            if (System.Object.ReferenceEquals(lhs, null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }
        public static bool operator !=(Inertia lhs, Inertia rhs)
        {
            return !(lhs == rhs);
        }
        /// <summary>
        /// Operators copy lhs, so the operands never change. Mixed operands convert rhs into lhs's
        /// units, and the result keeps those units.
        /// </summary>
        public static Inertia operator +(Inertia lhs, double rhs)
        {
            Inertia result = new Inertia(lhs);
            result.Value = result.Value + rhs;
            return result;
        }
        public static Inertia operator +(Inertia lhs, Inertia rhs)
        {
            Inertia result = new Inertia(lhs);
            result = result + rhs.ConvertTo(result.Units);
            return result;
        }
        public static Inertia operator -(Inertia lhs, double rhs)
        {
            Inertia result = new Inertia(lhs);
            result.Value = result.Value - rhs;
            return result;
        }
        public static Inertia operator -(Inertia lhs, Inertia rhs)
        {
            Inertia result = new Inertia(lhs);
            result = result - rhs.ConvertTo(result.Units);
            return result;
        }
        public static Inertia operator *(Inertia lhs, double rhs)
        {
            Inertia result = new Inertia(lhs);
            result.Value = result.Value * rhs;
            return result;
        }
        /// <summary>
        /// The product is still an Inertia in lhs's units, valued at lhs times rhs expressed in
        /// those units.
        /// </summary>
        public static Inertia operator *(Inertia lhs, Inertia rhs)
        {
            Inertia result = new Inertia(lhs);
            result = result * rhs.ConvertTo(result.Units);
            return result;
        }
        public static Inertia operator /(Inertia lhs, double rhs)
        {
            Inertia result = new Inertia(lhs);
            result.Value = result.Value / rhs;
            return result;
        }
        public static Inertia operator /(Inertia lhs, Inertia rhs)
        {
            Inertia result = new Inertia(lhs);
            result = result / rhs.ConvertTo(result.Units);
            return result;
        }
        #endregion
        #region member variables
        protected double myValue;
        protected InertiaUnitType myUnits;
        /// <summary>
        /// Display flag, not carried over by the copy constructor.
        /// </summary>
        protected bool mybShowUnits;
        /// <summary>
        /// Set by property changes; it is cleared only by assigning Modified = false.
        /// </summary>
        protected bool mybModified;
        protected bool mybSuspendRefresh;
        #endregion
        #region IUnits Interface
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
            // Enum.Parse is case-sensitive and throws ArgumentException for an unknown name.
            set { SetUnits(System.Enum.Parse(typeof(InertiaUnitType), value)); }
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
            // Values that are not a boxed InertiaUnitType, null included, are ignored.
            if (units is InertiaUnitType)
                this.Units = (InertiaUnitType) units;
        }
        public void Convert(object unitConversion)
        {
            if (unitConversion is InertiaUnitType)
            {
                // The value is converted while the old units are still set, then both setters run,
                // so both change events can fire.
                SetValue(ConvertTo((InertiaUnitType)unitConversion));
                SetUnits(unitConversion);
            }
        }
        #endregion
        #region IComparable Members

        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj);
        }
        public int CompareTo(object obj)
        {
            // Null sorts before any Inertia and other types throw; values are compared after
            // conversion to Kgmm.
            if (obj == null) return 1;
            Inertia o = obj as Inertia;
            if (o != null)
                return ConvertTo(InertiaUnitType.Kgmm).CompareTo(o.ConvertTo(InertiaUnitType.Kgmm));
            else
                throw new ArgumentException("Object is not a Inertia");
        }
        #endregion


        #region INotifyModified Members

        /// <summary>
        /// NonSerialized keeps subscribers out of binary serialization.
        /// </summary>
        [field: NonSerialized()]
        public event EventHandler ModifiedChanged;
        [XmlIgnore]
        public bool Modified
        {
            get
            {
                return mybModified;
            }
            set
            {
                // Raises ModifiedChanged on every assignment, even when nothing changed, unless
                // suspended.
                mybModified = value;
                if ((this.ModifiedChanged != null) && (!mybSuspendRefresh))
                    this.ModifiedChanged(this, new EventArgs());

            }
        }
        /// <summary>
        /// Has the EventHandler signature, so it can be attached to another object's change event
        /// to mark this one modified.
        /// </summary>
        protected void ChildModified(object sender, EventArgs e)
        {
            this.Modified = true;
        }
        public void SuspendRefresh()
        {
            mybSuspendRefresh = true;
        }
        /// <summary>
        /// Lifts the suspension and reassigns Modified, raising one ModifiedChanged with the
        /// current flag; changes made meanwhile are not replayed.
        /// </summary>
        public void Refresh()
        {
            mybSuspendRefresh = false;
            this.Modified = mybModified;
        }
        #endregion
         
    }
}
