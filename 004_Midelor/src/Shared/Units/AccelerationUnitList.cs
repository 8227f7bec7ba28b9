/*
 * Builds fixed lists that pair a resource text with each acceleration unit type, so the units can
 * be shown as text and mapped back to their enum value.
 */
using System.Collections.Generic;

namespace Midelor.Shared.Units
{
	/// <summary>
	/// The constructor fills the list with seven entries, and their order is the order in which any
	/// consumer enumerates them.
	/// </summary>
	public class AccelerationUnitList : System.Collections.CollectionBase
	{
		public AccelerationUnitList()
		{
			List.Add(new AccelerationUnitListItem(SharedResources.AccelerationUnitType_MetersPerSecSq, AccelerationUnitType.MetersPerSecSq));
			List.Add(new AccelerationUnitListItem(SharedResources.AccelerationUnitType_MMPerSecSq, AccelerationUnitType.MMPerSecSq));
			List.Add(new AccelerationUnitListItem(SharedResources.AccelerationUnitType_MetersPerMinSq, AccelerationUnitType.MetersPerMinSq));
			List.Add(new AccelerationUnitListItem(SharedResources.AccelerationUnitType_Gravity, AccelerationUnitType.Gravity));
			List.Add(new AccelerationUnitListItem(SharedResources.AccelerationUnitType_InPerSecSq, AccelerationUnitType.InPerSecSq));
			List.Add(new AccelerationUnitListItem(SharedResources.AccelerationUnitType_FeetPerMinSq, AccelerationUnitType.FeetPerMinSq));
			List.Add(new AccelerationUnitListItem(SharedResources.AccelerationUnitType_FeetPerSecSq, AccelerationUnitType.FeetPerSecSq));
		}
	}

	/// <summary>
	/// Holds an immutable pair of a display text and a unit. Both fields are set only in the
	/// constructor.
	/// </summary>
	public class AccelerationUnitListItem
	{
		private string myText;
		private AccelerationUnitType myValue;

		public AccelerationUnitListItem(string text, AccelerationUnitType value)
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

		public AccelerationUnitType Value
		{
			get
			{
				return myValue;
			}
		}

		/// <summary>
		/// Returning the text lets anything that shows the item through ToString display the
		/// resource string instead of the type name.
		/// </summary>
		public override string ToString()
		{
			return myText;
		}
	}

}
