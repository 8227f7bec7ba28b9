using System.Collections.Generic;

namespace Midelor.Shared.Units
{
    /// <summary>
    /// Fixed list of selectable power units for display; the order here is the order they are
    /// offered.
    /// </summary>
    public class PowerUnitList : System.Collections.CollectionBase
    {
        public PowerUnitList()
            : base()
        {
            this.List.Add(new PowerUnitListItem(SharedResources.PowerUnitType_hp, PowerUnitType.hp));
            this.List.Add(new PowerUnitListItem(SharedResources.PowerUnitType_kw, PowerUnitType.kw));
            this.List.Add(new PowerUnitListItem(SharedResources.PowerUnitType_W, PowerUnitType.W));
            this.List.Add(new PowerUnitListItem(SharedResources.PowerUnitType_ps, PowerUnitType.ps));
        }
    }

    /// <summary>
    /// Pairs a display string with its PowerUnitType so a list control shows the text while code
    /// reads the enum value.
    /// </summary>
    public class PowerUnitListItem
    {
        #region Class Data
        private string myText;
        private PowerUnitType myValue;
        #endregion 

        #region PowerUnitListItem
        public PowerUnitListItem(string text, PowerUnitType value)
        {
            this.myText = text;
            this.myValue = value;
        }

        /// <summary>
        /// Gets the text of this power item.  This is the string to display/show
        /// </summary>
        public string Text
        {
            get
            {
                return this.myText;
            }
        }
        /// <summary>
        /// Gets the value of this item.  This is the value we will use in code
        /// </summary>
        public PowerUnitType Value
        {
            get
            {
                return this.myValue;
            }
        }
        /// <summary>
        /// Gets the string - <b>only</b> this string should be used to
        /// display unit items.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The display text is the localized resource string, not the enum name, so it cannot
            // be fed back to Enum.Parse.
            return myText;
        }

        #endregion 
    }
}
