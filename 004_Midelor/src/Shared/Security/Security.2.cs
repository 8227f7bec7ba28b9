/*
 * Carries security messages to subscribers through one shared event center, models switches as
 * trees of nested Switch objects, and builds a validator that derives a serial number, install
 * date and expiry from an install code and a site key. SecurityEventCenter is created on first
 * access and passes messages from Security objects to the handlers on its event. Switch equality
 * compares every field and then the children in order, recursing through the overloaded operators.
 * Validator relies on its base class for the decoding helpers and for the installCode and siteKey
 * fields it fills.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

using Midelor.Shared.Encryption;

namespace Midelor.Shared.Security
{
	#region Event Arguments

	public class SecurityMessageEventArgs : EventArgs
	{
		#region Private Member Variables
		private string method;
		private string message;
		#endregion

		#region Object Properties
		public string Method { get { return method; } }
		public string Message { get { return message; } }
		#endregion

		#region Constructors
		public SecurityMessageEventArgs( string Mthd, string Msg )
		{
			method = Mthd;
			message = Msg;
		}
		#endregion
	}
	#endregion

	#region Security Event Center
	public class SecurityEventCenter
	{
		private static SecurityEventCenter secEvtCtr;
		public static SecurityEventCenter EventCenter
		{
			get
			{
				if ( secEvtCtr == null )
				{
					secEvtCtr = new SecurityEventCenter();
				}

				return secEvtCtr;
			}
		}

		private SecurityEventCenter()
		{ }

		/// <summary>
		/// SecurityMessageHandler is declared outside this code; handlers receive the sending
		/// Security object and the message arguments.
		/// </summary>
		public event SecurityMessageHandler HandleSecurityMessage;

		/// <summary>
		///     Notify all of the subscribers of a security message.
		/// </summary>
		internal virtual void SendSecurityMessage( Security sec, SecurityMessageEventArgs e )
		{
			// Raising an event that has no subscribers would throw on the null delegate, so
			// messages with no listeners are dropped.
			if ( HandleSecurityMessage != null )
			{
				// fire the registered event handler
				HandleSecurityMessage( sec, e );
			}
		}
	}
	#endregion

	#region Switch

	public class Switch
	{
		#region Public/Private Members

		public List<Switch> Children
		{
			get { return m_Children; }
			set { m_Children = value; }
		}

		private List<Switch> m_Children = new List<Switch>();

		private int m_SwitchNo;
		private int m_Value;
		public string Description;
		public int Pointer;
		public string SwitchType;
		#endregion

		#region Construction

		public Switch()
		{
		}

		/// <summary>
		/// Deep copy: each child is copied recursively, so the new tree shares no Switch objects
		/// with the source.
		/// </summary>
		public Switch( Switch sw )
		{
			m_SwitchNo = sw.m_SwitchNo;
			m_Value = sw.m_Value;
			Description = sw.Description;
			Pointer = sw.Pointer;
			SwitchType = sw.SwitchType;
			foreach ( Switch c in sw.m_Children )
			{
				m_Children.Add( new Switch( c ) );
			}
		}

		/// <summary>
		/// Overwrites this switch from Switch2 in place rather than returning a new one; existing
		/// children are discarded and replaced with deep copies of Switch2's.
		/// </summary>
		public void Clone( Switch Switch2 )
		{
			m_SwitchNo = Switch2.SwitchNo;
			m_Value = Switch2.Value;
			Description = Switch2.Description;
			Pointer = Switch2.Pointer;
			SwitchType = Switch2.SwitchType;
			m_Children.Clear();
			foreach ( Switch c in Switch2.m_Children )
			{
				m_Children.Add( new Switch( c ) );
			}
		}

		public int SwitchNo
		{
			get { return m_SwitchNo; }
			set { m_SwitchNo = value; }
		}

		public int Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}
		#endregion

		#region Common Object Methods

		public override bool Equals( object obj )
		{
			// If the passed object is null
			if ( obj == null )
				return false;

			// If the passed object is not a Switch
			if ( this.GetType() != obj.GetType() )
				return false;

			Switch sw = (Switch)obj;
			return Equals( sw );
		}

		public bool Equals( Switch sw )
		{
			if ( (Description == sw.Description)
				&& (m_SwitchNo == sw.m_SwitchNo)
				&& (m_Value == sw.m_Value)
				&& (Pointer == sw.Pointer)
				&& (SwitchType == sw.SwitchType)
				&& (m_Children.Count == sw.m_Children.Count) )
			{
				for ( int i = 0; i < m_Children.Count; i++ )
				{
					// The != operator calls Equals on each child pair, so the comparison walks the
					// whole subtree in order; the same children in a different order are not
					// equal.
					if ( m_Children[i] != sw.m_Children[i] )
					{
						return false;
					}
				}

				return true;
			}
			return false;
		}

		public static bool operator ==( Switch lhs, Switch rhs )
		{
			// If the refs are equal, handle two nulls or a self-compare
			if ( ReferenceEquals( lhs, rhs ) )
			{
				return true;
			}

			// If only one is null, they can't be the same
			if ( ((object)lhs == null) || ((object)rhs == null) )
			{
				return false;
			}

			// Compare the members using the Equals function
			return lhs.Equals( rhs );
		}

		public static bool operator !=( Switch lhs, Switch rhs )
		{
			return !(lhs == rhs);
		}

		public override int GetHashCode()
		{
			// Every switch gets the same hash, which keeps equal switches in the same bucket
			// whatever their mutable fields are.
			return 0;
		}

		public override string ToString()
		{
			// For example SwitchNo 3, Description "Fan", type "A" and Value 2 give "3: Fan (A) -
			// 2"; a Value of zero or less drops the suffix.
			return String.Format( "{0}: {1} ({2}){3}", m_SwitchNo, Description, SwitchType, (m_Value > 0 ? String.Format( " - {0}", m_Value ) : "") );
		}
		#endregion
	}
	#endregion

	#region Validation

	public class Validator : Security
	{
		#region Member Properties

		/// <summary>
		/// Read & Decode SerialNumber from InstallCode
		/// </summary>
		public Int64 SerialNumber { get { return serialNo; } }

		private Int64 serialNo;

		public Int32 ExpirationDays { get { return expDays; } }

		private Int32 expDays;

		public DateTime InstallDate { get { return installDate; } }

		private DateTime installDate;

		public DateTime ExpirationDate { get { return expDate; } }

		private DateTime expDate;
		#endregion

		#region Construction

		public Validator( string iCode, string sCode )
		{ 
			// The base-class fields are set first because the three decoding calls below read
			// them.
			this.installCode = iCode;
			this.siteKey = sCode;

			serialNo = GetSerialNumberFromInstallCode( this.installCode );
			installDate = GetInstallDate( this.installCode );
			expDays = GetExpirationDays( this.siteKey );

			// Computed after installDate and expDays are both known, e.g. an install date plus 30
			// expiration days gives a date 30 days later.
			expDate = installDate.AddDays( expDays );
		}
		#endregion
	}
	#endregion
}
