using System;

namespace Midelor.Shared.Units
{
    /// <summary>
    /// ShortPowerList implements a subset of the EnumList with strings in the form of "10 - 150".
    /// </summary>
    [Serializable]
    public class ShortPowerList : EnumList
    {
        public ShortPowerList()
        {
            // The list contents are chosen by this name inside EnumList.
            listName = "ShortPowerList";
        }
    }
}
