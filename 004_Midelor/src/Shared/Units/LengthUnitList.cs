/*
 * Provides unit choices for length fields: a serializable EnumList named ShortLengthList, and a
 * CollectionBase list whose items pair a localized caption with a LengthUnitType.
 */
using System.Collections;

namespace Midelor.Shared.Units
{
    [System.Serializable]
    public class ShortLengthList : EnumList
    {
        public ShortLengthList() : base()
        {
            listName = "ShortLengthList";
        }
    }

    public class LengthUnitList : CollectionBase
    {
        /// <summary>
        /// The parameterless list holds inch and mm, the same as passing true to the other
        /// constructor.
        /// </summary>
        public LengthUnitList()
        {
            List.Add(new LengthUnitListItem(SharedResources.LengthUnitType_inch, LengthUnitType.inch));
            List.Add(new LengthUnitListItem(SharedResources.LengthUnitType_mm, LengthUnitType.mm));

        }

        public LengthUnitList(bool useshortlist)
        {
            List.Add(new LengthUnitListItem(SharedResources.LengthUnitType_inch, LengthUnitType.inch));
            List.Add(new LengthUnitListItem(SharedResources.LengthUnitType_mm, LengthUnitType.mm));
            // The full list appends ft and m after inch and mm, so the short entries always come
            // first.
            if(!useshortlist)
            {
                List.Add(new LengthUnitListItem(SharedResources.LengthUnitType_ft, LengthUnitType.ft));
                List.Add(new LengthUnitListItem(SharedResources.LengthUnitType_m, LengthUnitType.m));
            }
        }
    }

    public class LengthUnitListItem
    {
        private string myText;
        private LengthUnitType myValue;

        public LengthUnitListItem(string text, LengthUnitType value)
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

        public LengthUnitType Value
        {
            get
            {
                return myValue;
            }
        }

        /// <summary>
        /// Returns the caption so bound controls display it.
        /// </summary>
        public override string ToString()
        {
            return myText;
        }
    }
}
