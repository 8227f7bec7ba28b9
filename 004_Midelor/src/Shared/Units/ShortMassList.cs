using System;

namespace Midelor.Shared.Units
{
    // Lightweight version of Mass for small lists
    [Serializable]
    public class ShortMassList : EnumList
    {
        /// <summary>
        /// Only sets the list name, which the EnumList base uses.
        /// </summary>
        public ShortMassList()
            : base()
        {
            listName = "ShortMassList";
        }
    }
}
