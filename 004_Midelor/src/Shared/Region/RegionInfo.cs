/*
 * Models countries (Nation) with their states (State) and keeps a shared static list of nations,
 * with lookups by code, display name or English name and helpers that fill WinForms combo boxes. A
 * Nation resolves its English, native and display names lazily through
 * System.Globalization.RegionInfo, caching the result or the failure, and falls back to its
 * country code. NationList.Nations must be assigned before any lookup or fill method runs, since
 * each one iterates it. Equality for both types is by code, so lists and hash sets treat two
 * instances with the same code as one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;

namespace Midelor.Shared.Region
{
	[Serializable]
	public class Nation : ICloneable
	{
		public string Market = "";
		public string CountryCode = "US";
		private string englishName = "";
		private string nativeName = "";
		private bool validRegion = true;
		public List<State> StateList = new List<State>();
		/// <summary>
		/// Cached RegionInfo; together with validRegion it lets a failed lookup be skipped on later
		/// calls instead of retried.
		/// </summary>
		private System.Globalization.RegionInfo ri;

		public Nation()
		{
		}
		public Nation( string code, string productMarket )
		{
			Market = productMarket;
			CountryCode = code;
		}
		public Nation( string code, string nameInEnglish, string nameInNativeLang, string productMarket )
		{
			Market = productMarket;
			CountryCode = code;
			englishName = nameInEnglish;
			nativeName = nameInNativeLang;
		}

		public Nation( Nation n )
			: this( n.CountryCode, n.englishName, n.nativeName, n.Market )
		{
			// Deep-copies the state list, cloning each State, so editing the copy's states leaves
			// the source nation unchanged; null entries and a null list are kept as null.
			StateList = n.StateList == null ? null : n.StateList.ConvertAll( s => s == null ? null : s.Clone() );
		}

		public override string ToString()
		{
			return DisplayName;
		}

		/// <summary>
		/// Returns the cached RegionInfo, or null at once if an earlier attempt already failed. The
		/// RegionInfo constructor throws ArgumentException for an unknown code, which is swallowed
		/// here and recorded as validRegion = false.
		/// </summary>
		private System.Globalization.RegionInfo GetRegionInfo()
		{
			if ( ri != null )
				return ri;
			else if ( !validRegion )
				return null;

			try
			{
				ri = new System.Globalization.RegionInfo( this.CountryCode );
			}
			catch
			{ }

			if ( ri != null )
			{
				validRegion = true;
				return ri;
			}

			validRegion = false;
			return null;
		}

		public string EnglishName
		{
			get
			{
				try
				{
					// Only an empty name is filled from RegionInfo, so a name given to the
					// constructor is kept. If both are missing, the code itself is used, e.g. an
					// unknown "XX" yields "XX".
					if ( this.englishName.Length == 0 && this.GetRegionInfo() != null )
					{
						englishName = ri.EnglishName;
					}
				}
				catch
				{ }

				if ( this.englishName.Length == 0 )
				{
					englishName = CountryCode;
				}

				return englishName;
			}
		}

		public string NativeName
		{
			get
			{
				try
				{
					// Unlike EnglishName, a resolvable region always overwrites the stored native
					// name with the RegionInfo value.
					if ( this.GetRegionInfo() != null )
					{
						nativeName = ri.NativeName;
					}
				}
				catch
				{ }

				if ( this.nativeName.Length == 0 )
				{
					nativeName = CountryCode;
				}

				return nativeName;
			}
		}

		public string DisplayName
		{
			get
			{
				try
				{
					ri = this.GetRegionInfo();
				}
				catch
				{ }

				// A code that resolves shows its native name; otherwise the display falls back to
				// EnglishName, which may end up as the bare code.
				if ( this.ri != null )
				{
					validRegion = true;
					return ri.NativeName;
				}

				validRegion = false;
				return EnglishName;
			}
		}

		public bool HasStates
		{
			get
			{
				return (StateList != null && StateList.Count > 0);
			}
		}

		public Nation CloneWithoutStateList()
		{
			// Copies only code and market; the names are not carried over and are re-derived
			// lazily from the code.
			return new Nation( this.CountryCode, this.Market ) { StateList = new List<State>() };
		}

		public override bool Equals( object obj )
		{
			// Matches only the exact Nation type with an equal CountryCode; names, market and
			// states are ignored, in step with GetHashCode.
			if ( obj != null && obj.GetType() == typeof( Nation ) && this.CountryCode.Equals( ((Nation)obj).CountryCode ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public override int GetHashCode()
		{
			const int HashingBase = 17;
			const int HashingMultiplier = 31;
			int hash = HashingBase;

			unchecked
			{
				hash = (HashingMultiplier * hash) + CountryCode.GetHashCode();
			}
			return hash;
		}

		public Shared.ProductMarkets GetMarketAsEnum
		{
			get
			{
				// Scans the enum's field names and returns the first whose InvariantNameAttribute
				// text equals Market. Fields without the attribute are skipped, and no match gives
				// NorthAmerica.
				foreach ( string s in Enum.GetNames( typeof( Shared.ProductMarkets ) ) )
				{
					InvariantNameAttribute[] attrs = (InvariantNameAttribute[])Attribute.GetCustomAttributes( typeof( Shared.ProductMarkets ).GetField( s ), typeof( InvariantNameAttribute ) );
					if ( attrs.GetLength( 0 ) > 0 && this.Market == attrs[0].InvariantName )
					{
						return (Shared.ProductMarkets)Enum.Parse( typeof( Shared.ProductMarkets ), s );
					}
				}

				return Shared.ProductMarkets.NorthAmerica;
			}
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			// Same copy as Clone, including the deep state-list copy.
			return new Nation( this );
		}

		public Nation Clone()
		{
			return new Nation( this );
		}

		#endregion
	}

	public static class NationList
	{
		/// <summary>
		/// Shared by every lookup and fill method below; must be set before they are called.
		/// </summary>
		public static List<Nation> Nations;

		public static Nation FindByEnglishName( string name )
		{
			// Maps variant or misspelled spellings to upper-case country names. A key must equal
			// the input exactly, case included.
			List<KeyValuePair<string, string>> aliasNameList = new List<KeyValuePair<string, string>>()
			{
				new KeyValuePair<string, string>("Antigua & Barbuda",                      "ANTIGUA AND BARBUDA"),
				new KeyValuePair<string, string>("Brunei",                                 "BRUNEI DARUSSALAM"),
				new KeyValuePair<string, string>("Cape Verdi",                             "CAPE VERDE"),
				new KeyValuePair<string, string>("Chili",                                  "CHILE"),
				new KeyValuePair<string, string>("Columbia",                               "COLOMBIA"),
				new KeyValuePair<string, string>("Côte d'Ivoire/Ivory Coast",              "CÔTE D'IVOIRE"),
				new KeyValuePair<string, string>("Cote d'Ivoire/Ivory Coast",              "CÔTE D'IVOIRE"),
				new KeyValuePair<string, string>("Crotia",                                 "CROATIA"),
				new KeyValuePair<string, string>("Kazakstan",                              "KAZAKHSTAN"),
				new KeyValuePair<string, string>("Korea - North",                          "KOREA, DEMOCRATIC PEOPLE'S REPUBLIC OF"),
				new KeyValuePair<string, string>("Libya",                                  "LIBYAN ARAB JAMAHIRIYA"),
				new KeyValuePair<string, string>("Macedonia",                              "MACEDONIA, THE FORMER YUGOSLAV REPUBLIC OF"),
				new KeyValuePair<string, string>("Moldavo",                                "MOLDOVA, REPUBLIC OF"),
				new KeyValuePair<string, string>("Myanmar (Burma)",                        "MYANMAR"),
				new KeyValuePair<string, string>("Russia",                                 "RUSSIAN FEDERATION"),
				new KeyValuePair<string, string>("Saint Vincent & Grenadines",             "SAINT VINCENT AND THE GRENADINES"),
				new KeyValuePair<string, string>("South Korea",                            "KOREA, REPUBLIC OF"),
				new KeyValuePair<string, string>("Surinam",                                "SURINAME"),
				new KeyValuePair<string, string>("Syria",                                  "SYRIAN ARAB REPUBLIC"),
				new KeyValuePair<string, string>("Vatican City State",                     "HOLY SEE (VATICAN CITY STATE)"),
				new KeyValuePair<string, string>("Virgin Islands, U.K.",                   "VIRGIN ISLANDS, BRITISH"),
				new KeyValuePair<string, string>("Abu Dhabi",                              "UNITED ARAB EMIRATES"),
				new KeyValuePair<string, string>("Czech",                                  "CZECH REPUBLIC"),
				new KeyValuePair<string, string>("England",                                "UNITED KINGDOM"),
				new KeyValuePair<string, string>("Scotland",                               "UNITED KINGDOM"),
				new KeyValuePair<string, string>("Laos",                                   "LAO PEOPLE'S DEMOCRATIC REPUBLIC"),
				new KeyValuePair<string, string>("Netherland Antillies",                   "NETHERLANDS ANTILLES"),
				new KeyValuePair<string, string>("The Netherlands",                        "NETHERLANDS"),
				new KeyValuePair<string, string>("United States of America",               "UNITED STATES"),
				new KeyValuePair<string, string>("United States,United States",            "UNITED STATES"),
				new KeyValuePair<string, string>("USA",                                    "UNITED STATES"),
				new KeyValuePair<string, string>("Vietnam",                                "VIET NAM"),
				new KeyValuePair<string, string>("Wales",                                  "UNITED KINGDOM"),
				new KeyValuePair<string, string>("Western Samoa",                          "SAMOA")
			};
			foreach ( KeyValuePair<string, string> pair in aliasNameList )
			{
				if ( pair.Key.Equals( name ) )
				{
					name = pair.Value;
					break;
				}
			}

			foreach ( Nation n in Nations )
			{
				// The input is upper-cased but EnglishName is compared as is, so a match needs the
				// stored name in the same case. The prefix rule applies only to names with a comma
				// or parenthesis: "Moldova" becomes "MOLDOVA" and matches "MOLDOVA, REPUBLIC OF".
				if ( n.EnglishName.Equals( name.ToUpper() ) )
					return n;
				if ( (n.EnglishName.Contains( "," ) || n.EnglishName.Contains( "(" )) && n.EnglishName.StartsWith( name.ToUpper() ) )
					return n;
			}

			// Unlike the other finders, no match gives null rather than a default nation.
			return null;
		}

		public static Nation FillComboBoth( System.Windows.Forms.ComboBox cbx, string initialcountrycode )
		{
			if ( initialcountrycode == null )
				initialcountrycode = "US";

			// Default returned when the code is not in the list; it is a new object, not an
			// element of Nations.
			Nation nia = new Nation( "US", "North America" );

			if ( cbx == null )
				return nia;

			cbx.Sorted = true;
			cbx.Items.Clear();

			// Make the space strings uniform length
			Font f = new Font( "Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
			// Width of this reference text sets the column where every display name starts, so the
			// native names line up.
			Size sz = TextRenderer.MeasureText( "SOUTH GEORGIA AND THE SOUTH SANDWICH ISLANDS KKK", f );
			string csel = nia.EnglishName;

			foreach ( Nation n in Nations )
			{
				string cname = n.EnglishName;
				// Measured with a mark after it: Mono's MeasureText leaves out trailing spaces.
				while ( (TextRenderer.MeasureText( cname + "|", f ).Width < sz.Width) )
					cname += " ";	// keep adding spaces till it matches
				// Each item is the padded English name followed by the display name;
				// FindNationBoth splits this format back apart.
				cname += n.DisplayName;

				cbx.Items.Add( cname );
				// Remembers the padded item text for the matching code so it can be selected once
				// the sorted list is filled.
				if ( n.CountryCode == initialcountrycode )
				{
					csel = cname;
					nia = n;
				}
			}

			cbx.SelectedItem = csel;

			return nia;
		}

		public static Nation FillCombo( System.Windows.Forms.ComboBox cbx, string initialcountrycode )
		{
			if ( initialcountrycode == null )
				initialcountrycode = "US";

			Nation nat = new Nation( "US", "North America" );

			if ( cbx == null )
				return nat;

			cbx.Sorted = true;
			cbx.Items.Clear();

			foreach ( Nation n in Nations )
			{
				// Items hold only display names; with Sorted set, the order follows that text, not
				// the list order.
				cbx.Items.Add( n.DisplayName );
				if ( n.CountryCode == initialcountrycode )
					nat = n;
			}

			// Selects by display name, so any nation with the same display name would select the
			// same item.
			cbx.SelectedItem = nat.DisplayName;

			return nat;
		}

		public static Nation FindNationbyCC( string CountryCode )
		{
			Nation nat = new Nation( "US", "North America" );
			if ( CountryCode == null )
				return nat;
			foreach ( Nation n in Nations )
			{
				// Ordinal, case-sensitive comparison; the first match wins, and a missing code or
				// null gives a fresh US/North America nation.
				if ( n.CountryCode == CountryCode )
				{
					nat = n;
					break;
				}
			}
			return nat;
		}

		public static Nation FindNation( string displayname )
		{
			Nation nat = new Nation( "US", "North America" );
			if ( displayname == null )
				return nat;
			foreach ( Nation n in Nations )
			{
				// Reading DisplayName may resolve and cache each nation's RegionInfo as the loop
				// runs.
				if ( n.DisplayName == displayname )
				{
					nat = n;
					break;
				}
			}
			return nat;
		}

		public static Nation FindNationBoth( string displayname )
		{
			Nation nat = new Nation( "US", "North America" );
			if ( displayname == null )
				return nat;
			foreach ( Nation n in Nations )
			{
				// Reverses the FillComboBoth item format: the text must start with the English
				// name, and the rest, with its padding trimmed, must equal the display name.
				if ( displayname.StartsWith( n.EnglishName ) && displayname.Substring( n.EnglishName.Length ).Trim() == n.DisplayName )
				{
					nat = n;
					break;
				}
			}
			return nat;
		}
	}

	[Serializable]
	public class State : ICloneable
	{
		private string localName = "";
		public string LocalName
		{
			get { return localName; }
			set { localName = value; }
		}
		private string stateCode = "";
		public string StateCode
		{
			get { return stateCode; }
			set { stateCode = value; }
		}
		public override string ToString()
		{
			return LocalName;
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			// A shallow copy is a full copy here, since both fields are immutable strings.
			return this.MemberwiseClone();
		}

		public State Clone()
		{
			return (State)this.MemberwiseClone();
		}

		#endregion

		public override bool Equals( object obj )
		{
			// Two states are equal when their StateCode matches exactly; LocalName does not take
			// part.
			if ( obj != null && obj.GetType() == typeof( State ) && this.StateCode.Equals( ((State)obj).StateCode ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public override int GetHashCode()
		{
			const int HashingBase = 17;
			const int HashingMultiplier = 31;
			int hash = HashingBase;

			unchecked
			{
				// Starts at 17 and multiplies by 31 before adding each field's hash; unchecked
				// lets the arithmetic wrap around instead of throwing.
				hash = (HashingMultiplier * hash) + LocalName.GetHashCode();
				hash = (HashingMultiplier * hash) + StateCode.GetHashCode();
			}
			return hash;
		}
	}
}
