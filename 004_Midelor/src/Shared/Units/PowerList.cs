using System;

namespace Midelor.Shared.Units
{
    /// <summary>
    /// PowerList implements the enum-based strings based on a PowerUnitType enum.
    /// </summary>
    [Serializable]
    public class PowerList : EnumList
    {
        public PowerList()
        {
            // The list contents are chosen by this name inside EnumList.
            listName = "PowerList";
        }
    }
}
