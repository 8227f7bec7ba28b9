using System.Collections.Generic;

namespace Midelor.Shared.Units
{
    /// <summary>
    /// Fixed list of selectable time units; the display text is hard-coded rather than taken from
    /// resources.
    /// </summary>
    public class TimeUnitList : System.Collections.CollectionBase
    {
        public TimeUnitList()
            : base()
        {
            this.List.Add(new TimeUnitListItem("sec", TimeUnitType.sec));
            this.List.Add(new TimeUnitListItem("min", TimeUnitType.min));
            this.List.Add(new TimeUnitListItem("hr", TimeUnitType.hr));
            this.List.Add(new TimeUnitListItem("day", TimeUnitType.day));
        }
    }

    /// <summary>
    /// Pairs display text with its TimeUnitType so list controls show Text while code uses Value.
    /// </summary>
    public class TimeUnitListItem
    {
        #region Class Data
        private string myText;
        private TimeUnitType myValue;
        #endregion 

        #region TimeUnitListItem
        public TimeUnitListItem(string text, TimeUnitType value)
        {
            this.myText = text;
            this.myValue = value;
        }

        /// <summary>
        /// Gets the text of this time item.  This is the string to display/show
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
        public TimeUnitType Value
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
            // Returns the display text, which here matches the short unit names used in the list.
            return myText;
        }

        #endregion 
    }
}
