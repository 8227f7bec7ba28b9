/*
 * Holds a diameter that is either a Length tagged with a DiameterType or, for the teeth type, a
 * tooth count, and the type decides which of the two ToString and Equals read. Changes to the
 * length, type or teeth set a Modified flag whose ModifiedChanged event can be held back with
 * SuspendRefresh and released with Refresh. Edits inside the owned Length reach the same flag
 * through ChildModified. Conversions are passed to DiameterConverter together with belt constants.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Midelor.Shared.Units
{
	[Serializable]
	public class Diameter
	{
		public event EventHandler DiaTypeChanged;
		public event EventHandler TeethChanged;
		private Length myDia;
		private int myTeeth;
		private DiameterType myDiaType;


		#region old
		protected bool mybModified;
		[XmlIgnore]
		public bool Modified
		{
			get { return mybModified; }
			// Raises ModifiedChanged on every assignment, even of the same value, unless refresh
			// is suspended.
			set
			{
				mybModified = value;
				if (ModifiedChanged != null && !mybSuspendRefresh)
				{
					ModifiedChanged(this, new EventArgs());
				}
			}
		}
		protected void ChildModified(object sender, EventArgs e)
		{
			Modified = true;
		}

		public event EventHandler ModifiedChanged;

		protected bool mybSuspendRefresh;
		public void SuspendRefresh() { mybSuspendRefresh = true; }
		/// <summary>
		/// Re-assigns the current flag so listeners get a single ModifiedChanged for edits made
		/// while suspended.
		/// </summary>
		public void Refresh() { mybSuspendRefresh = false; Modified = mybModified; }
		public Diameter()
		{
			myTeeth = 0;
			myDia = new Length();
			// The DiaType setter can set Modified, so each constructor clears the flag at its end
			// to leave a new object unmodified.
			DiaType = DiameterType.outside;
			myDia.ModifiedChanged += new EventHandler(ChildModified);
			mybModified = false;
		}
		public Diameter(Length diameter, int teeth, DiameterType type)
		{
			myTeeth = teeth;
			myDia = diameter;
			DiaType = type;
			myDia.ModifiedChanged += new EventHandler(ChildModified);
			mybModified = false;
		}
		public Diameter(int teeth)
            : this()
		{
			// this() has already set the type to outside, so this change zeroes the length and
			// raises DiaTypeChanged.
			DiaType = DiameterType.teeth;
			myTeeth = teeth;
			myDia.ModifiedChanged += new EventHandler(ChildModified);
			mybModified = false;
		}
		public Diameter(Length diameter, DiameterType type)
		{
			myDia = diameter;
			DiaType = type;
			myDia.ModifiedChanged += new EventHandler(ChildModified);
			mybModified = false;
		}
		/// <summary>
		/// The copy gets a new Length built from src.Dia, so the operators below can edit the copy
		/// without touching src.
		/// </summary>
		public Diameter(Diameter src)
			: this(new Length(src.Dia), src.Teeth, src.DiaType)
		{

		}
		public Length Dia
		{
			get	{ return myDia; }
			set
			{
				// Copies value and units into the existing Length rather than replacing it, which
				// keeps the constructor's ChildModified subscription.
				if (myDia.Value != value.Value || myDia.Units != value.Units)
				{
					myDia.Value = value.Value;
					myDia.Units = value.Units;
					Modified = true;
				}
			}
		}
		[XmlAttribute("Type")]
		public DiameterType DiaType
		{
			get { return myDiaType; }
			set 
			{ 
				if (myDiaType != value)
				{
					myDiaType = value;
					// Switching to teeth zeroes the length value; switching to any other type
					// zeroes the tooth count.
					if (myDiaType == DiameterType.teeth)
					{
						myDia.Value = 0;
					}
					else
					{
						myTeeth = 0;
					}
					if (DiaTypeChanged != null) { DiaTypeChanged(this, new EventArgs()); }
					Modified = true;
				}
			}
		}
		public int Teeth
		{
			get { return myTeeth; }
			set 
			{ 
				if (myTeeth != value)
				{
					myTeeth = value;
					// A positive count writes myDiaType directly and bypasses the DiaType setter,
					// so the length is not zeroed and DiaTypeChanged is not raised.
					if (myTeeth > 0)
					{
						myDiaType = DiameterType.teeth;
					}
					if (TeethChanged != null) { TeethChanged(this, new EventArgs()); }
					Modified = true;
				}
			}
		}
		public override string ToString()
		{
			return ToString(myDia.Units, true);
		}
		/// <summary>
		/// The teeth type prints the count, such as 24, plus the teeth label; other types print the
		/// length in displayUnits plus the type label.
		/// </summary>
		public string ToString(LengthUnitType displayUnits, bool appendUnits)
		{
			StringBuilder sb = new StringBuilder();
			if (myDiaType == DiameterType.teeth)
			{
                sb.Append(Teeth);
				if (appendUnits)
				{
                    sb.Append(' ');
					sb.Append(SharedResources.GetEnumString(DiameterType.teeth));
				}
			}
			else
			{
                sb.Append(myDia.ToString(displayUnits, appendUnits, false, false));
                if (appendUnits) 
                {
                    sb.Append(' ');
                    sb.Append(SharedResources.GetEnumString(DiaType)); 
                }
			}
			return sb.ToString();
		}

		public double ConvertTo(LengthUnitType units, DiameterType diatype, DiameterConversionConstants beltInfo) { return DiameterConverter.ConvertTo(this, diatype, units, beltInfo); }
		public double PDInInches(DiameterConversionConstants beltInfo) { return DiameterConverter.PDInInches(this, beltInfo); }

		#region Operator Overloads
		/// <summary>
		/// Equal only with the same type: teeth compare counts, other types compare lengths, and
		/// null or another class gives false.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			Diameter lhs = obj as Diameter;
			if (lhs != null)
			{
				if (DiaType == lhs.DiaType)
				{
					if (DiaType == DiameterType.teeth && Teeth == lhs.Teeth)
					{
						return true;
					}
					else if (DiaType != DiameterType.teeth && Dia.Equals(lhs.Dia))
					{
						return true;
					}
				}
				return (false);
			}
			return (false);
		}
		public override int GetHashCode()
		{
			return (base.GetHashCode());
		}
		/// <summary>
		/// Each operator changes only Dia.Value of a copy, so 10 plus 0.5 gives 10.5 in the same
		/// units and type.
		/// </summary>
		public static Diameter operator +(Diameter lhs, double rhs)
		{
			Diameter retval = new Diameter(lhs);
			retval.Dia.Value += rhs;
			return retval;
		}
		public static Diameter operator -(Diameter lhs, double rhs)
		{
			Diameter retval = new Diameter(lhs);
			retval.Dia.Value -= rhs;
			return retval;
		}
		public static Diameter operator *(Diameter lhs, double rhs)
		{
			Diameter retval = new Diameter(lhs);
			retval.Dia.Value *= rhs;
			return retval;
		}
		public static Diameter operator /(Diameter lhs, double rhs)
		{
			Diameter retval = new Diameter(lhs);
			retval.Dia.Value /= rhs;
			return retval;
		}
		#endregion
		#endregion
	}

}
