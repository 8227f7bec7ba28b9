/*
 * Builds the fixed two-entry list of temperature units offered for selection, pairing the labels
 * "°C" and "°F" with TemperatureUnitType.C and TemperatureUnitType.F. Each TemperatureUnitListItem
 * returns its label from ToString, so a bound list shows the text while code reads Value.
 */
using System;
using System.Collections.Generic;

namespace Midelor.Shared.Units
{
    public class TemperatureUnitList : System.Collections.CollectionBase
    {
        public TemperatureUnitList()
            : base()
        {
            // Insertion order is display order: C first, then F.
            List.Add(new TemperatureUnitListItem("°C", TemperatureUnitType.C));
            List.Add(new TemperatureUnitListItem("°F", TemperatureUnitType.F));
        }
    }
    /// <summary>
    /// Immutable once built: text and value are set in the constructor and exposed read-only.
    /// </summary>
    public class TemperatureUnitListItem
    {
        private String myText;
        private TemperatureUnitType myValue;

        public TemperatureUnitListItem(String text, TemperatureUnitType value)
        {
            myText = text;
            myValue = value;
        }

        public string Text
        {
            get { return myText; }
        }

        public TemperatureUnitType Value
        {
            get { return myValue; }
        }

        public override string ToString()
        {
            return (myText);
        }
    }
}
