/*
 * Builds a fixed list of the seven angular speed units, with RadPerSec first, each paired with its
 * display text from SharedResources. AngularSpeedUnitListItem holds one text and unit pair. Its
 * ToString returns the text, so anything that shows items through ToString displays the label
 * while Value carries the enum.
 */
using System.Collections;

namespace Midelor.Shared.Units
{
	public class AngularSpeedUnitList : CollectionBase
	{
		public AngularSpeedUnitList()
		{
			List.Add(new AngularSpeedUnitListItem(SharedResources.AngularSpeedUnitType_RadPerSec, AngularSpeedUnitType.RadPerSec));
			List.Add(new AngularSpeedUnitListItem(SharedResources.AngularSpeedUnitType_RevolutionsPerMin, AngularSpeedUnitType.RevolutionsPerMin));
			List.Add(new AngularSpeedUnitListItem(SharedResources.AngularSpeedUnitType_RevolutionsPerSec, AngularSpeedUnitType.RevolutionsPerSec));
			List.Add(new AngularSpeedUnitListItem(SharedResources.AngularSpeedUnitType_RadPerMin, AngularSpeedUnitType.RadPerMin));
			List.Add(new AngularSpeedUnitListItem(SharedResources.AngularSpeedUnitType_ArcMinuteSpeed, AngularSpeedUnitType.ArcMinuteSpeed));
			List.Add(new AngularSpeedUnitListItem(SharedResources.AngularSpeedUnitType_DegPerSec, AngularSpeedUnitType.DegPerSec));
			List.Add(new AngularSpeedUnitListItem(SharedResources.AngularSpeedUnitType_DegPerMin, AngularSpeedUnitType.DegPerMin));
		}
	}
	/// <summary>
	/// Both fields are set only in the constructor and exposed through getters alone.
	/// </summary>
	public class AngularSpeedUnitListItem
	{
		private string myText;
		private AngularSpeedUnitType myValue;

		public AngularSpeedUnitListItem(string text, AngularSpeedUnitType value)
		{
			myText = text;
			myValue = value;
		}

		public string Text
		{
			get { return myText; }
		}

		public AngularSpeedUnitType Value
		{
			get { return myValue; }
		}

		public override string ToString()
		{
			return myText;
		}
	}
}
