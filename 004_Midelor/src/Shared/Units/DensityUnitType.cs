using System.Collections;
using System.Xml.Serialization;

namespace Midelor.Shared.Units
{
    #region DensityUnitTypes

    /// <summary>
    /// Lists the density units in display order, each as text shown to the user paired with its
    /// enum value. It is filled once when constructed.
    /// </summary>
    public class DensityUnitList : CollectionBase
    {
        public DensityUnitList()
		{
            List.Add(new DensityUnitListItem("g/cm³", DensityUnitType.gpercubiccm));
            List.Add(new DensityUnitListItem("lb/in³", DensityUnitType.lbpercubicin));
        }
    }

    /// <summary>
    /// An immutable text and value pair. ToString returns the text, so list controls show the unit
    /// label.
    /// </summary>
    public class DensityUnitListItem
    {
        // Private fields
        private string myText;
        private DensityUnitType myValue;

        public DensityUnitListItem(string text, DensityUnitType value)
        {
            myText = text;
            myValue = value;
        }

        // Define Text as a read-only property.
        public string Text
        {
            get { return myText; }
        }

        // Define Value as a read-only property.
        public DensityUnitType Value
        {
            get { return myValue; }
        }

        // Returns the Text property value when the item
        // is displayed.
        public override string ToString()
        {
            return myText;
        }
    }
    #endregion // DensityUnitTypes
}
