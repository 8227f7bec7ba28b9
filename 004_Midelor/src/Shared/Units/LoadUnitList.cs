using System.Collections;

namespace Midelor.Shared.Units
{
    ///<summary>
    /// LoadUnitList is an enumeration list item suitable for consumption
    /// in a combobox in a load input.
    ///</summary>
    public class LoadUnitList : CollectionBase
    {
        ///<summary>
        /// Constructor.  Fills the list with the power units offered in the UI.
        ///</summary>
		public LoadUnitList()
		{
			// Only the four power units are offered; torque units cannot be chosen from this list.
			// The items are PowerUnitListItem objects, not LoadUnitListItem.
			List.Add(new PowerUnitListItem(SharedResources.PowerUnitType_hp, PowerUnitType.hp));
			List.Add(new PowerUnitListItem(SharedResources.PowerUnitType_kw, PowerUnitType.kw));
			List.Add(new PowerUnitListItem(SharedResources.PowerUnitType_W, PowerUnitType.W));
			List.Add(new PowerUnitListItem(SharedResources.PowerUnitType_ps, PowerUnitType.ps));
		}
    }
    
    ///<summary>
    /// LoadUnitListItem is adapted to capture the text and the enumeration
    /// value which produces the display text.
    ///</summary>
	public class LoadUnitListItem
	{
        ///<summary>
        /// This value holds the display text for the item.
        ///</summary>
		private string myText;
        ///<summary>
        /// This value holds the enumerated value.
        ///</summary>
        private PowerUnitType myValue;

        ///<summary>
        /// Constructs a new LoadUnitListItem with the given display text and enumerated type.
        /// <param name="text">Display text to show in the UI.</param>
        /// <param name="value">Enumerated value that produces the UI text.<seealso cref="PowerUnitType"/></param>
        ///</summary>
		public LoadUnitListItem(string text, PowerUnitType value)
		{
			// The text is held as given; ToString returns it for display binding.
			myText = text;
			myValue = value;
		}

        ///<summary>
        /// This property gets the UI display text.
        ///</summary>
        public string Text
        {
            get {return myText;}
        }

        ///<summary>
        /// This property gets the unit type value captured by the item.
        /// <seealso cref="PowerUnitType" />
        ///</summary>
        public PowerUnitType Value
        {
            get {return myValue;}
        }

        ///<summary>
        /// ToString is the method used in an UnderlyingListBinding to
        /// retrieve the text value of an item.  By default, this is the text
        /// property.
        ///</summary>
        override public string ToString()
        {
            return myText;
        }
    }
}
