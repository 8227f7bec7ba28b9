using System;
using System.Collections.Generic;

namespace Midelor.Shared.Units
{
   /// <summary>
   /// Allows for the conversions of different Torsional Stiffness.
   /// </summary>
   public class TorsionalStiffnessConverter
   {
      #region Constants

      /// <summary>
      /// Multiplying N·m/rad by this gives in·lbf/rad; it is the reciprocal of inLbradToNMrad, so 1
      /// in·lb/rad converts to about 0.11298 N·m/rad and back.
      /// </summary>
      public const double NMradToinlbrad = 8.850748089910999;
      public const double inLbradToNMrad = 0.1129848388;

      #endregion

      #region Methods

      /// <summary>
      /// Returns the multiplier from inputUnits to outputUnits. With only two unit types, any
      /// mismatch is settled by the output unit alone; a third unit type would need its own branch
      /// here.
      /// </summary>
      public static double ConversionFactor(TorsionalStiffnessUnitType inputUnits, TorsionalStiffnessUnitType outputUnits)
      {
         if (inputUnits == outputUnits)
         {
            return 1.0;
         }
         else if (outputUnits == TorsionalStiffnessUnitType.inlbperrad)
         {
            return NMradToinlbrad;
         }
         else if (outputUnits == TorsionalStiffnessUnitType.Nmperrad)
         {
            return inLbradToNMrad;
         }

         // Only reached for an outputUnits value outside the two known types.
         throw new Exception("Unrecognized TorsionalStiffnessUnitType: " + SharedResources.GetEnumString(outputUnits));
      }

      /// <summary>
      /// Converts a TorsionalStiffness varaible to the specified units.
      /// </summary>
      /// <param name="pow">The TorsionalStiffness to convert.</param>
      /// <param name="outputUnits">The output units to convert to.</param>
      /// <returns>The converted TorsionalStiffness value.</returns>
      public static double Convert(TorsionalStiffness pow, TorsionalStiffnessUnitType outputUnits)
      {
         // Starts from the unconverted value, so a unit pair with no branch below comes back
         // unchanged rather than throwing.
         double val = pow.Value;
         if (pow.Units == outputUnits)
         {
            return val;
         }

         if (pow.Units == TorsionalStiffnessUnitType.inlbperrad)
         {
            if (outputUnits == TorsionalStiffnessUnitType.Nmperrad)
               val = pow.Value * inLbradToNMrad;
         }
         else if (pow.Units == TorsionalStiffnessUnitType.Nmperrad)
         {
            if (outputUnits == TorsionalStiffnessUnitType.inlbperrad)
               val = pow.Value * NMradToinlbrad;
         }

         return val;

      }

      /// <summary>
      /// Converts a double TorsionalStiffness value from one unit to another.
      /// </summary>
      /// <param name="TorsionalStiffnessValue">The TorsionalStiffness value to convert.</param>
      /// <param name="inputUnits">The input units of the TorsionalStiffness value.</param>
      /// <param name="outputUnits">The output units to convert the TorsionalStiffness value to.</param>
      /// <returns></returns>
      public static double Convert(double TorsionalStiffnessValue, TorsionalStiffnessUnitType inputUnits, TorsionalStiffnessUnitType outputUnits)
      {
         // Equal units return at once without building a TorsionalStiffness.
         if (inputUnits == outputUnits)
         {
            return TorsionalStiffnessValue;
         }
         else
         {
            TorsionalStiffness pow = new TorsionalStiffness(TorsionalStiffnessValue, inputUnits);
            return Convert(pow, outputUnits);
         }
      }

      #endregion
   }

   #region Unit List Controls

   /// <summary>
   /// Fills the list with both torsional stiffness units, each shown with its display text from
   /// SharedResources.
   /// </summary>
   public class TorsionalStiffnessUnitList : System.Collections.CollectionBase
   {
      public TorsionalStiffnessUnitList()
      {
         List.Add(new TorsionalStiffnessUnitListItem(SharedResources.TorsionalStiffnessUnitType_inlbperrad,
            TorsionalStiffnessUnitType.inlbperrad));
         List.Add(new TorsionalStiffnessUnitListItem(SharedResources.TorsionalStiffnessUnitType_Nmperrad,
            TorsionalStiffnessUnitType.Nmperrad));
      }
   }


   /// <summary>
   /// A display text paired with its unit enum; ToString returns the text so a list control shows
   /// it.
   /// </summary>
   public class TorsionalStiffnessUnitListItem
   {
      private string myText;
      private TorsionalStiffnessUnitType myValue;

      public TorsionalStiffnessUnitListItem(string text, TorsionalStiffnessUnitType value)
      {
         myText = text;
         myValue = value;
      }


      public string Text
      {
         get
         {
            return this.myText;
         }
      }

      public TorsionalStiffnessUnitType Value
      {
         get
         {
            return this.myValue;
         }
      }

      public override string ToString()
      {
         return myText;
      }
   }

   #endregion
}
