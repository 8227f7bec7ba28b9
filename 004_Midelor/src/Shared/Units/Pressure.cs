/*
 * Keeps a pressure number together with its PressureUnitType, starting at 0 psi, and offers
 * conversion through PressureConverter, text formatting, arithmetic and ordering. The property
 * setters raise ValueChanged or UnitsChanged on an actual change and then set Modified, and
 * ModifiedChanged is withheld between SuspendRefresh and Refresh. Each operator builds a copy in
 * the left operand's unit and returns it. Equals needs matching units, whereas IsEquals and
 * CompareTo first put both values in one unit.
 */
using System;
using System.Text;

namespace Midelor.Shared.Units
{
    [Serializable]
    public class Pressure : IUnits, IComparable
    {
        protected double myValue;
        protected PressureUnitType myUnits;
        protected bool mybShowUnits;

        protected bool mybModified;
        /// <summary>
        /// Set by SuspendRefresh and cleared by Refresh; while set, Modified changes are recorded
        /// but ModifiedChanged is not raised.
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
            // Enum.Parse throws for text that names no PressureUnitType member; a parsed unit only
            // relabels the number.
            set { this.SetUnits(Enum.Parse(typeof(PressureUnitType), value)); }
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
        /// <summary>
        /// Arguments of any other type, null among them, are ignored without error.
        /// </summary>
        public void SetUnits(Object units)
        {
            if (units is PressureUnitType)
                Units = (PressureUnitType)units;
        }
        /// <summary>
        /// The number is rescaled while the old unit is still stored and only then relabelled; in
        /// the reverse order the conversion would run from the target unit to itself.
        /// </summary>
        public void Convert(Object unitConversion)
        {
            if (unitConversion is PressureUnitType)
            {
                this.SetValue(this.ConvertTo((PressureUnitType)unitConversion));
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
        protected void ChildModified(object sender, EventArgs e)
        {
            Modified = true;
        }
        public void SuspendRefresh()
        {
            mybSuspendRefresh = true;
        }
        /// <summary>
        /// Reassigns the current flag after lifting the suspension so listeners receive one
        /// ModifiedChanged covering everything changed in between.
        /// </summary>
        public void Refresh()
        {
            mybSuspendRefresh = false;
            Modified = mybModified;
        }

        public Pressure()
        {
            myValue = 0;
            myUnits = PressureUnitType.psi;
            mybShowUnits = true;
        }
        public Pressure(double value, PressureUnitType units)
        {
            myValue = value;
            myUnits = units;
            mybShowUnits = true;
        }
        /// <summary>
        /// Duplicates number and unit only; ShowUnits is true again and no handlers or Modified
        /// state carry over.
        /// </summary>
        public Pressure(Pressure src)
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
                // Only a number that really differs counts; ValueChanged fires before Modified is
                // set.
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
        public PressureUnitType Units
        {
            get
            {
                return (myUnits);
            }
            set
            {
                // A new unit relabels the stored number without rescaling it; Convert or
                // SetUnitsTo keep the pressure itself.
                if (myUnits != value)
                {
                    myUnits = value;
                    if (UnitsChanged != null)
                        UnitsChanged(this, new EventArgs());
                    Modified = true;
                }
            }
        }

        public bool ShowUnits
        {
            get
            {
                return (mybShowUnits);
            }
            set
            {
                mybShowUnits = value;
            }
        }

        /// <summary>
        /// The same pressure stored in two different units is not Equal here; IsEquals converts
        /// before comparing.
        /// </summary>
        public override bool Equals(Object obj)
        {
            Pressure rhsPressure = obj as Pressure;
            if ((object)rhsPressure == null)
                return (false);
            else
                return (this.Units == rhsPressure.Units && Util.NearEquals(this.Value, rhsPressure.Value));
        }
        /// <summary>
        /// A copy of the argument is rescaled into this unit via SetUnitsTo and compared through
        /// NearEquals with 0.005, so the argument is unchanged.
        /// </summary>
        public bool IsEquals(Object obj)
        {
            Pressure source = obj as Pressure;
            if ((object)source == null)
                return (false);
            Pressure rhsPressure = new Pressure(source);
            rhsPressure.SetUnitsTo(this.Units);
            return (Util.NearEquals(this.Value, rhsPressure.Value, 0.005));
        }
        public override int GetHashCode()
        {
            return (base.GetHashCode());
        }

        public double ConvertTo(PressureUnitType units)
        {
            return (PressureConverter.Convert(this, units));
        }
        /// <summary>
        /// Writes myValue and myUnits directly, bypassing ValueChanged and UnitsChanged; only
        /// Modified is set, and a matching unit does nothing.
        /// </summary>
        public void SetUnitsTo(PressureUnitType units)
        {
            if (myUnits != units)
            {
                this.myValue = this.ConvertTo(units);
                this.myUnits = units;
                Modified = true;
            }
        }

        /// <summary>
        /// Precision follows the stored unit, so a value held in MPa prints with 0 decimal places
        /// and one in psi with 2; zero or below prints as the Unspecified text.
        /// </summary>
        public override string ToString()
        {
            return (this.ToString(myUnits, DefaultPrecision(myUnits), mybShowUnits));
        }
        public string ToString(int decimalPlaces)
        {
            return (this.ToString(Units, 0, decimalPlaces, mybShowUnits, true));
        }
        public string ToString(int decimalPlaces, bool appendUnits)
        {
            return (this.ToString(Units, 0, decimalPlaces, appendUnits, true));
        }
        public string ToString(PressureUnitType displayUnits, int decimalPlaces, bool appendUnits)
        {
            return (this.ToString(displayUnits, 0, decimalPlaces, appendUnits, true));
        }
        public string ToString(PressureUnitType displayUnits, double rpm, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
        {
            return (Format(Value, Units, displayUnits, rpm, decimalPlaces, appendUnits, showZeroAsUnspecified));
        }
        public static string Format(double value, PressureUnitType units, PressureUnitType displayUnits, double rpm, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
        {
            // Conversion to displayUnits comes first, so with showZeroAsUnspecified set any
            // displayed result at or below zero gives the Unspecified text; otherwise the number
            // is formatted and the unit label is optionally appended after a space.
            double pre = PressureConverter.Convert(value, units, displayUnits);

            if (pre <= 0 && showZeroAsUnspecified)
                return Midelor.Shared.SharedResources.Unspecified;
            else
            {
                string s = ConverterTools.PositiveDblToString(pre, decimalPlaces, false);
                if (appendUnits)
                    s = s + " " + SharedResources.GetEnumString(displayUnits);
                return (s);
            }
        }
        public static int DefaultPrecision(PressureUnitType units)
        {
            // MPa gets 0 decimal places, psi gets 2, and any other unit falls back to 2.
            int precision = 2;
            switch (units)
            {
                case PressureUnitType.MPa:
                    precision = 0;
                    break;
                case PressureUnitType.psi:
                    precision = 2;
                    break;
            }
            return (precision);
        }

        public static bool operator ==(Pressure lhs, Pressure rhs)
        {
            // Reference equality settles the both-null and same-object cases; otherwise a non-null
            // left side defers to Equals, which returns false for a null right side.
            if (Object.ReferenceEquals(lhs, rhs))
                return true;
            return (!Object.ReferenceEquals(lhs, null) && lhs.Equals(rhs));
        }
        public static bool operator !=(Pressure lhs, Pressure rhs)
        {
            return (!(lhs == rhs));
        }
        public static Pressure operator +(Pressure lhs, double rhs)
        {
            // Example: 30 psi + 5 returns a new 35 psi object and the original stays 30 psi.
            Pressure p = new Pressure(lhs);
            p.Value += rhs;
            return (p);
        }
        public static Pressure operator +(Pressure lhs, Pressure rhs)
        {
            Pressure p = new Pressure(lhs);
            // Adds the right operand after converting it into the left unit; the sum is a fresh
            // object in the left unit.
            return (p + rhs.ConvertTo(p.Units));
        }

        public static Pressure operator -(Pressure lhs, double rhs)
        {
            Pressure p = new Pressure(lhs);
            p.Value -= rhs;
            return (p);
        }
        public static Pressure operator -(Pressure lhs, Pressure rhs)
        {
            Pressure p = new Pressure(lhs);
            return (p - rhs.ConvertTo(p.Units));
        }

        public static Pressure operator *(Pressure lhs, double rhs)
        {
            Pressure p = new Pressure(lhs);
            p.Value *= rhs;
            return (p);
        }
        public static Pressure operator *(Pressure lhs, Pressure rhs)
        {
            Pressure p = new Pressure(lhs);
            // The right operand's number in the left unit is the multiplier, and the result keeps
            // the left operand's pressure unit.
            return (p * rhs.ConvertTo(p.Units));
        }

        public static Pressure operator /(Pressure lhs, double rhs)
        {
            Pressure p = new Pressure(lhs);
            p.Value /= rhs;
            return (p);
        }
        public static Pressure operator /(Pressure lhs, Pressure rhs)
        {
            Pressure p = new Pressure(lhs);
            return (p / rhs.ConvertTo(p.Units));
        }

        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj);
        }
        public int CompareTo(object obj)
        {
            // Orders by value in MPa, puts null first and throws ArgumentException for other
            // types.
            if (obj == null) return 1;
            Pressure pressure = obj as Pressure;
            if (pressure != null)
                return ConvertTo(PressureUnitType.MPa).CompareTo(pressure.ConvertTo(PressureUnitType.MPa));
            else
                throw new ArgumentException("Object is not a Pressure");
        }
    }
}
