/*
 * Stores a stiffness number with its LinearStiffnessUnitType, starting at 0 lbfpermm, and provides
 * unit conversion through LinearStiffnessConverter, text formatting, arithmetic and ordering. The
 * Value and Units setters raise ValueChanged or UnitsChanged only on a real change and then set
 * Modified. The Modified setter raises ModifiedChanged unless SuspendRefresh is in effect, and
 * Refresh lifts the suspension and raises it again. Operators return a new object in the left
 * operand's unit. Equals needs identical units, while IsEquals and CompareTo bring both sides to
 * one unit first.
 */
using System;
using System.Web;

namespace Midelor.Shared.Units
{
    [Serializable]
    public class LinearStiffness : IUnits, IComparable
    {
        /// <summary>
        /// Raw stored number; SetUnitsTo writes it directly, so that path skips the Value setter
        /// and its events.
        /// </summary>
        protected double myValue;
        protected LinearStiffnessUnitType myUnits;
        /// <summary>
        /// Backs ShowUnits, which ToString() and ToString(int) use to decide whether to append the
        /// unit label; both value constructors set it true, so a copy made with the copy
        /// constructor does not inherit a false setting.
        /// </summary>
        protected bool mybShowUnits;

        protected bool mybModified;
        /// <summary>
        /// While true, Modified still records every change, but ModifiedChanged is held back until
        /// Refresh.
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
            // Enum.Parse throws for text that is not a LinearStiffnessUnitType member; a parsed
            // unit goes through SetUnits, which relabels the number without converting it.
            set { this.SetUnits(Enum.Parse(typeof(LinearStiffnessUnitType), value)); }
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
        /// Anything that is not a LinearStiffnessUnitType, null included, is ignored and the unit
        /// stays as it was.
        /// </summary>
        public void SetUnits(Object units)
        {
            if (units is LinearStiffnessUnitType)
                Units = (LinearStiffnessUnitType)units;
        }
        /// <summary>
        /// ConvertTo reads the current unit, so the number must be rescaled before SetUnits
        /// relabels it; with the calls swapped the conversion would run from the target unit to
        /// itself and leave the number unchanged. Both steps go through the setters, so
        /// ValueChanged and UnitsChanged can fire.
        /// </summary>
        public void Convert(Object unitConversion)
        {
            if (unitConversion is LinearStiffnessUnitType)
            {
                this.SetValue(this.ConvertTo((LinearStiffnessUnitType)unitConversion));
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
                // The flag is stored even while suspended; only the event is deferred.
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
        /// Assigning Modified to itself after clearing the suspension raises ModifiedChanged once,
        /// if handlers exist, so listeners learn about everything changed since SuspendRefresh.
        /// </summary>
        public void Refresh()
        {
            mybSuspendRefresh = false;
            Modified = mybModified;
        }

        public LinearStiffness()
        {
            myValue = 0;
            myUnits = LinearStiffnessUnitType.lbfpermm;
            mybShowUnits = true;
        }
        public LinearStiffness(double value, LinearStiffnessUnitType units)
        {
            myValue = value;
            myUnits = units;
            mybShowUnits = true;
        }
        /// <summary>
        /// Copies only number and unit: handlers and Modified start fresh and ShowUnits is true
        /// again.
        /// </summary>
        public LinearStiffness(LinearStiffness src)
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
                // Exact comparison, so writing the same number raises no events and leaves
                // Modified alone; ValueChanged fires before Modified is set.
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
        public LinearStiffnessUnitType Units
        {
            get
            {
                return (myUnits);
            }
            set
            {
                // A new unit relabels without rescaling: 10 lbfpermm set to Npermm reads as 10
                // Npermm.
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
        /// Identical units are required, so one stiffness held in lbfpermm and the same stiffness
        /// held in Npermm are not Equal; IsEquals compares across units.
        /// </summary>
        public override bool Equals(Object obj)
        {
            LinearStiffness rhsLinearStiffness = obj as LinearStiffness;
            if ((object)rhsLinearStiffness == null)
                return (false);
            else
                return (this.Units == rhsLinearStiffness.Units && Util.NearEquals(this.Value, rhsLinearStiffness.Value));
        }
        /// <summary>
        /// A copy of the argument is rescaled into this object's unit with SetUnitsTo, leaving the
        /// argument itself unchanged, and the numbers are then compared by NearEquals with an
        /// explicit 0.005.
        /// </summary>
        public bool IsEquals(Object obj)
        {
            LinearStiffness source = obj as LinearStiffness;
            if ((object)source == null)
                return (false);
            LinearStiffness rhsLinearStiffness = new LinearStiffness(source);
            rhsLinearStiffness.SetUnitsTo(this.Units);
            return (Util.NearEquals(this.Value, rhsLinearStiffness.Value, 0.005));
        }
        public override int GetHashCode()
        {
            return (base.GetHashCode());
        }

        public double ConvertTo(LinearStiffnessUnitType units)
        {
            return (LinearStiffnessConverter.Convert(this, units));
        }
        /// <summary>
        /// Rescales and relabels by writing the fields directly, so ValueChanged and UnitsChanged
        /// do not fire, though setting Modified can raise ModifiedChanged; nothing happens when the
        /// unit already matches.
        /// </summary>
        public void SetUnitsTo(LinearStiffnessUnitType units)
        {
            if (myUnits != units)
            {
                this.myValue = this.ConvertTo(units);
                this.myUnits = units;
                Modified = true;
            }
        }

        /// <summary>
        /// Uses the stored unit, its default precision and the ShowUnits flag; this overload and
        /// every other ToString overload here pass showZeroAsUnspecified as true.
        /// </summary>
        public override string ToString()
        {
            return (this.ToString(myUnits, DefaultPrecision(myUnits), mybShowUnits));
        }
        public string ToString(int decimalPlaces)
        {
            return (this.ToString(Units, decimalPlaces, mybShowUnits, true));
        }
        public string ToString(int decimalPlaces, bool appendUnits)
        {
            return (this.ToString(Units, decimalPlaces, appendUnits, true));
        }
        public string ToString(LinearStiffnessUnitType displayUnits, int decimalPlaces, bool appendUnits)
        {
            return (this.ToString(displayUnits, decimalPlaces, appendUnits, true));
        }
        public string ToString(LinearStiffnessUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
        {
            return (Format(Value, Units, displayUnits, decimalPlaces, appendUnits, showZeroAsUnspecified));
        }
        /// <summary>
        /// The value is converted to displayUnits first, so the Unspecified test sees the displayed
        /// number; any result at or below zero, not only zero, returns the Unspecified text when
        /// showZeroAsUnspecified is set.
        /// </summary>
        public static string Format(double value, LinearStiffnessUnitType units, LinearStiffnessUnitType displayUnits, int decimalPlaces, bool appendUnits, bool showZeroAsUnspecified)
        {
            double lss = LinearStiffnessConverter.Convert(value, units, displayUnits);

            if (lss <= 0 && showZeroAsUnspecified)
                return Midelor.Shared.SharedResources.Unspecified;
            else
            {
                string s = ConverterTools.PositiveDblToString(lss, decimalPlaces, false);
                if (appendUnits)
                    s = s + " " + SharedResources.GetEnumString(displayUnits);
                return (s);
            }
        }
        public static int DefaultPrecision(LinearStiffnessUnitType units)
        {
            // Both listed units and any other value give 2 decimal places.
            int precision = 2;
            switch (units)
            {
                case LinearStiffnessUnitType.lbfpermm:
                    precision = 2;
                    break;
                case LinearStiffnessUnitType.Npermm:
                    precision = 2;
                    break;
            }
            return (precision);
        }

        public static bool operator ==(LinearStiffness lhs, LinearStiffness rhs)
        {
            // The reference check makes two nulls equal; a null left side against a non-null right
            // is unequal, and Equals returns false for a null right side.
            if (Object.ReferenceEquals(lhs, rhs))
                return true;
            if ((object)lhs == null)
                return false;
            return (lhs.Equals(rhs));
        }
        public static bool operator !=(LinearStiffness lhs, LinearStiffness rhs)
        {
            return (!(lhs == rhs));
        }
        public static LinearStiffness operator +(LinearStiffness lhs, double rhs)
        {
            // Works on a copy so lhs is untouched: 10 lbfpermm + 2.5 returns a new 12.5 lbfpermm.
            LinearStiffness lss = new LinearStiffness(lhs);
            lss.Value += rhs;
            return (lss);
        }
        public static LinearStiffness operator +(LinearStiffness lhs, LinearStiffness rhs)
        {
            LinearStiffness lss = new LinearStiffness(lhs);
            // The right operand is converted into the left unit and added as a plain number, so
            // the sum keeps the left unit.
            return (lss + rhs.ConvertTo(lss.Units));
        }

        public static LinearStiffness operator -(LinearStiffness lhs, double rhs)
        {
            LinearStiffness lss = new LinearStiffness(lhs);
            lss.Value -= rhs;
            return (lss);
        }
        public static LinearStiffness operator -(LinearStiffness lhs, LinearStiffness rhs)
        {
            LinearStiffness lss = new LinearStiffness(lhs);
            return (lss - rhs.ConvertTo(lss.Units));
        }

        public static LinearStiffness operator *(LinearStiffness lhs, double rhs)
        {
            LinearStiffness lss = new LinearStiffness(lhs);
            lss.Value *= rhs;
            return (lss);
        }
        public static LinearStiffness operator *(LinearStiffness lhs, LinearStiffness rhs)
        {
            LinearStiffness lss = new LinearStiffness(lhs);
            // The right operand's number, expressed in the left unit, becomes the multiplier, and
            // the product is still labelled with the left stiffness unit.
            return (lss * rhs.ConvertTo(lss.Units));
        }
        public static Force operator *(LinearStiffness lhs, Length rhs)
        {
            // stiffness (Newtons/mm) * deflection (mm) = force (Newtons)
            double force = lhs.Value * rhs.ConvertTo(LengthUnitType.mm);
            if (lhs.Units == LinearStiffnessUnitType.lbfpermm)
                return new Force(force, ForceUnitType.lbf);
            else
                return new Force(force, ForceUnitType.N);
        }

        public static LinearStiffness operator /(LinearStiffness lhs, double rhs)
        {
            LinearStiffness lss = new LinearStiffness(lhs);
            lss.Value /= rhs;
            return (lss);
        }
        public static LinearStiffness operator /(LinearStiffness lhs, LinearStiffness rhs)
        {
            LinearStiffness lss = new LinearStiffness(lhs);
            return (lss / rhs.ConvertTo(lss.Units));
        }

        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj);
        }
        public int CompareTo(object obj)
        {
            // A null argument sorts before this object; both sides are compared in Npermm so mixed
            // units order correctly, and a non-LinearStiffness argument throws ArgumentException.
            if (obj == null) return 1;
            LinearStiffness linearStiffness = obj as LinearStiffness;
            if (linearStiffness != null)
                return ConvertTo(LinearStiffnessUnitType.Npermm).CompareTo(linearStiffness.ConvertTo(LinearStiffnessUnitType.Npermm));
            else
                throw new ArgumentException("Object is not a LinearStiffess");
        }
    }
}
