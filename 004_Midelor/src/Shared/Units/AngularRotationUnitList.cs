/*
 * Builds a fixed list of three angular rotation units, each paired with its resource text, along
 * with the item type that holds one pair.
 */
using System.Collections.Generic;

namespace Midelor.Shared.Units
{
	public class AngularRotationUnitList : System.Collections.CollectionBase
	{
		public AngularRotationUnitList()
		{
			List.Add(new AngularRotationUnitListItem(SharedResources.AngularRotationUnitType_rad, AngularRotationUnitType.rad));
			List.Add(new AngularRotationUnitListItem(SharedResources.AngularRotationUnitType_deg, AngularRotationUnitType.deg));
			List.Add(new AngularRotationUnitListItem(SharedResources.AngularRotationUnitType_pi, AngularRotationUnitType.pi));
		}
	}

	/// <summary>
	/// The item is immutable, and its ToString returns the text so that displays show the resource
	/// string.
	/// </summary>
	public class AngularRotationUnitListItem
	{
		private string myText;
		private AngularRotationUnitType myValue;

		public AngularRotationUnitListItem(string text, AngularRotationUnitType value)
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

		public AngularRotationUnitType Value
		{
			get
			{
				return myValue;
			}
		}

		public override string ToString()
		{
			return myText;
		}
	}
}
