using System.Collections.Generic;

namespace Midelor.Shared.Units
{
    /// <summary>
    /// Fixed list of selectable speed units: metric units first, then imperial, in the order
    /// offered for display.
    /// </summary>
    public class SpeedUnitList : System.Collections.CollectionBase
    {
        public SpeedUnitList()
            : base()
        {
            this.List.Add(new SpeedUnitListItem(SharedResources.SpeedUnitType_MetersPerSec, SpeedUnitType.MetersPerSec));
            this.List.Add(new SpeedUnitListItem(SharedResources.SpeedUnitType_MMPerSec, SpeedUnitType.MMPerSec));
            this.List.Add(new SpeedUnitListItem(SharedResources.SpeedUnitType_MetersPerMin, SpeedUnitType.MetersPerMin));
            this.List.Add(new SpeedUnitListItem(SharedResources.SpeedUnitType_KmPerHour, SpeedUnitType.KmPerHour));
            this.List.Add(new SpeedUnitListItem(SharedResources.SpeedUnitType_InPerSec, SpeedUnitType.InPerSec));
            this.List.Add(new SpeedUnitListItem(SharedResources.SpeedUnitType_FeetPerMin, SpeedUnitType.FeetPerMin));
            this.List.Add(new SpeedUnitListItem(SharedResources.SpeedUnitType_FeetPerSec, SpeedUnitType.FeetPerSec));
            this.List.Add(new SpeedUnitListItem(SharedResources.SpeedUnitType_MilesPerHour, SpeedUnitType.MilesPerHour));
        }
    }

    /// <summary>
    /// Pairs the localized display text with its SpeedUnitType; list controls show Text and code
    /// uses Value.
    /// </summary>
    public class SpeedUnitListItem
    {
        #region Class Data
        private string myText;
        private SpeedUnitType myValue;
        #endregion 

        #region SpeedUnitListItem
        public SpeedUnitListItem(string text, SpeedUnitType value)
        {
            this.myText = text;
            this.myValue = value;
        }

        /// <summary>
        /// Gets the text of this speed item.  This is the string to display/show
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
        public SpeedUnitType Value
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
            // Returns the localized text, which is unsuitable for parsing back into a
            // SpeedUnitType.
            return myText;
        }

        #endregion 
    }
}
