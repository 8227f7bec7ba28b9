using System;

namespace Midelor.Shared.Units
{
   /// <summary>
   /// Base class for all units classes.
   /// </summary>
   [Serializable()]
   public class UnitBase
   {
      /// <summary>
      /// Parameterless constructor for the serializable base of the unit classes.
      /// </summary>
      public UnitBase()
      {
      }
   }
}
