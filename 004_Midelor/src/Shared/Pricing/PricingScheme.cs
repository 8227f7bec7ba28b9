/*
 * Holds named pricing schemes, each with per-key factor tables for bushings, pulleys and belts
 * plus named boolean settings, and a collection that tracks which scheme is current by index. The
 * collection's current-index getters check the stored index against the list, so an index that has
 * gone out of range after a scheme is removed reads as -1 and the current scheme reads as null.
 * The Clone methods build deep copies down to each PricingFactor, so editing a cloned collection
 * leaves the source untouched.
 */
using System;
using System.Collections.Generic;

namespace Midelor.Shared.Pricing
{
	[Serializable]
	public class PricingFactor
	{
		/// <summary>
		/// The parameterless constructor keeps these defaults, so a factor created without
		/// arguments reads 0.8 and 0.25.
		/// </summary>
		public double VendorDiscount = 0.8;
		public double CustomerMarkup = 0.25;

		public PricingFactor()
		{ }

		public PricingFactor( double vendorDiscount, double custMarkup )
		{
			this.VendorDiscount = vendorDiscount;
			this.CustomerMarkup = custMarkup;
		}

		public PricingFactor( PricingFactor cloneMe )
		{
			this.VendorDiscount = cloneMe.VendorDiscount;
			this.CustomerMarkup = cloneMe.CustomerMarkup;
		}

		public PricingFactor Clone()
		{
			return new PricingFactor( this );
		}
	}

	[Serializable]
	public class PricingScheme
	{
		// Member Variables
		public string Name;
		public SerializableDictionary<string, PricingFactor> Bushings = new SerializableDictionary<string, PricingFactor>();
		public SerializableDictionary<string, PricingFactor> Pulleys = new SerializableDictionary<string, PricingFactor>();
		public SerializableDictionary<string, PricingFactor> Belts = new SerializableDictionary<string, PricingFactor>();

		public SerializableDictionary<string, bool> Settings = new SerializableDictionary<string, bool>();

		// Constructors
		public PricingScheme()
		{ }

		public PricingScheme( string name )
		{
			Name = name;
		}

		public PricingScheme Clone()
		{
			// Every table is replaced with a new dictionary and every factor is cloned, so no
			// PricingFactor is shared between the copy and this scheme; the settings are plain
			// bools and copy by value.
			PricingScheme ret = new PricingScheme();
			ret.Name = Name;
			ret.Bushings = new SerializableDictionary<string, PricingFactor>();
			ret.Pulleys = new SerializableDictionary<string, PricingFactor>();
			ret.Belts = new SerializableDictionary<string, PricingFactor>();
			ret.Settings = new SerializableDictionary<string, bool>();

			foreach ( string key in Bushings.Keys )
			{
				ret.Bushings.Add( key, Bushings[key].Clone() );
			}

			foreach ( string key in Pulleys.Keys )
			{
				ret.Pulleys.Add( key, Pulleys[key].Clone() );
			}

			foreach ( string key in Belts.Keys )
			{
				ret.Belts.Add( key, Belts[key].Clone() );
			}

			foreach ( string key in this.Settings.Keys )
			{
				ret.Settings.Add( key, this.Settings[key] );
			}

			return ret;
		}

		public override string ToString()
		{
			return Name;
		}
	}

	[Serializable]
	public class PricingSchemeCollection
	{
		// Member Variables
		public List<PricingScheme> Schemes = new List<PricingScheme>();

		/// <summary>
		/// A raw index that may be stale; read it through CurrentSchemeIndex or CurrentScheme,
		/// which both treat any value outside 0..Count-1 as no selection.
		/// </summary>
		private int currentSchemeIdx = -1;
		// Member Properties
		[System.Xml.Serialization.XmlIgnore]
		public PricingFactor Factor
		{
			get { return currentFactor; }
			set { currentFactor = value; }
		}

		/// <summary>
		/// Excluded from XML serialization and not carried over by Clone, so it has to be set again
		/// after a load or a copy.
		/// </summary>
		private PricingFactor currentFactor = null;

		public int CurrentSchemeIndex
		{
			get
			{
				if ( currentSchemeIdx >= 0 && currentSchemeIdx < Schemes.Count )
					return currentSchemeIdx;
				else
					return -1;
			}
			set { currentSchemeIdx = value; }
		}

		public PricingScheme CurrentScheme
		{
			get
			{
				if ( currentSchemeIdx >= 0 && currentSchemeIdx < Schemes.Count )
					return Schemes[currentSchemeIdx];
				else
					return null;
			}
			set
			{
				// Contains and IndexOf locate the scheme by reference, since PricingScheme does
				// not override Equals; an equal-looking copy from Clone is not found and clears
				// the selection.
				if ( Schemes.Contains( value ) )
					currentSchemeIdx = Schemes.IndexOf( value );
				else
					currentSchemeIdx = -1;
			}
		}

		public void SetCurrentScheme( string name )
		{
			foreach ( PricingScheme sch in Schemes )
			{
				// The first scheme with an exactly matching, case-sensitive name wins; with no
				// match the current selection stays as it was.
				if ( sch.Name.Equals( name ) )
				{
					this.CurrentScheme = sch;
					return;
				}
			}
		}

		public PricingSchemeCollection Clone()
		{
			PricingSchemeCollection ret = new PricingSchemeCollection();

			ret.Schemes = new List<PricingScheme>( Schemes.Count );
			foreach ( PricingScheme sch in Schemes )
			{
				ret.Schemes.Add( sch.Clone() );
			}

			// Copies the checked index, so a stale out-of-range index becomes -1 in the clone.
			ret.CurrentSchemeIndex = CurrentSchemeIndex;

			return ret;
		}
	}
}
