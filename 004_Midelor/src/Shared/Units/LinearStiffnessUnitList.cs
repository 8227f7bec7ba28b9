/*
 * Builds a fixed two-entry list of stiffness unit choices, lbfpermm first and Npermm second, each
 * pairing resource text with its enum value. An item's ToString returns that text, so anything
 * that displays items through ToString shows the label, while Value gives the unit.
 */
using System;
using System.Collections.Generic;

namespace Midelor.Shared.Units
{
    public class LinearStiffnessUnitList : System.Collections.CollectionBase
    {
        public LinearStiffnessUnitList()
            : base()
        {
            List.Add(new LinearStiffnessUnitListItem(SharedResources.LinearStiffnessUnitType_lbfpermm, LinearStiffnessUnitType.lbfpermm));
            List.Add(new LinearStiffnessUnitListItem(SharedResources.LinearStiffnessUnitType_Npermm, LinearStiffnessUnitType.Npermm));
        }
    }
    public class LinearStiffnessUnitListItem
    {
        private String myText;
        private LinearStiffnessUnitType myValue;

        public LinearStiffnessUnitListItem(String text, LinearStiffnessUnitType value)
        {
            myText = text;
            myValue = value;
        }

        public string Text
        {
            get { return myText; }
        }

        public LinearStiffnessUnitType Value
        {
            get { return myValue; }
        }

        public override string ToString()
        {
            return (myText);
        }
    }
}
