/*
 * Declares a serializable EnumList that sets its listName to ShortForceList on construction.
 */
using System;

namespace Midelor.Shared.Units
{
    [Serializable()]
    public class ShortForceList : EnumList
    {
        public ShortForceList() : base()
        {
            listName = "ShortForceList";
        }
    }
}
