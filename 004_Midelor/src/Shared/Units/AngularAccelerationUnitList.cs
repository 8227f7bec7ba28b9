/*
 * Builds a fixed list that pairs a resource text with each of six angular acceleration unit types,
 * so the units can be shown as text and mapped back to their enum value.
 */
using System.Collections.Generic;

namespace Midelor.Shared.Units
{
	public class AngularAccelerationUnitList : System.Collections.CollectionBase
	{
		/// <summary>
		/// The entries are added in a fixed order: the per-second-squared units first, then the
		/// per-minute-squared units, each ordered rad, deg, rev.
		/// </summary>
		public AngularAccelerationUnitList()
		{
			List.Add(new AngularAccelerationUnitListItem(SharedResources.AngularAccelerationUnitType_RadPerSecSq, AngularAccelerationUnitType.RadPerSecSq));
			List.Add(new AngularAccelerationUnitListItem(SharedResources.AngularAccelerationUnitType_DegPerSecSq, AngularAccelerationUnitType.DegPerSecSq));
			List.Add(new AngularAccelerationUnitListItem(SharedResources.AngularAccelerationUnitType_RevPerSecSq, AngularAccelerationUnitType.RevPerSecSq));
			List.Add(new AngularAccelerationUnitListItem(SharedResources.AngularAccelerationUnitType_RadPerMinSq, AngularAccelerationUnitType.RadPerMinSq));
			List.Add(new AngularAccelerationUnitListItem(SharedResources.AngularAccelerationUnitType_DegPerMinSq, AngularAccelerationUnitType.DegPerMinSq));
			List.Add(new AngularAccelerationUnitListItem(SharedResources.AngularAccelerationUnitType_RevPerMinSq, AngularAccelerationUnitType.RevPerMinSq));
		}
	}

	/// <summary>
	/// Holds an immutable text and unit pair, set only in the constructor.
	/// </summary>
	public class AngularAccelerationUnitListItem
	{
		private string myText;
		private AngularAccelerationUnitType myValue;

		public AngularAccelerationUnitListItem(string text, AngularAccelerationUnitType value)
		{
			myText = text;
			myValue = value;
		}

		public string Text
		{
			get
			{
				return myText;
			}
		}

		public AngularAccelerationUnitType Value
		{
			get
			{
				return myValue;
			}
		}

		/// <summary>
		/// ToString returns the resource text, so any display that calls ToString shows that text
		/// rather than the class name.
		/// </summary>
		public override string ToString()
		{
			return myText;
		}
	}
}
