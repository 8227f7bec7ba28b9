using System;
using System.Text;

namespace Midelor.Shared.Units 
{
   public static class UnitManager
   {
      #region Constants

      /// <summary>
      /// Torque in lb·in equals hp × 63025 / rpm. Example: 10 hp at 1750 rpm gives 10 × 63025 /
      /// 1750 ≈ 360.1 lb·in.
      /// </summary>
      public const double hpToLbIn = 63025.0;

      #endregion

      /// <summary>
      /// Converts a number to a string with the specified number of significant digits.
      /// </summary>
      /// <param name="Value">The number to convert.</param>
      /// <param name="NumDigits">The maximum # of sig digits to display.</param>
      /// <returns></returns>
      public static string SigDigits(double Value, int NumDigits)
      {
         if (NumDigits > 0)
         {
            // Casting to int truncates toward zero and overflows for magnitudes above
            // int.MaxValue, which throws off the digit count.
            int GreaterDigits = (int)Value;

            // Find the number of digits before the decimal point.
            int DigitsBeforeDecimalPt = GreaterDigits.ToString().Length;
            // The minus sign is counted by ToString, so it is taken off again.
            if (GreaterDigits < 0)
               DigitsBeforeDecimalPt--;
            // For |Value| < 1, each leading zero after the point lowers the count. Example: 0.0045
            // gives 1, then 0, then -1.
            for (double scaled = Value; (int)scaled == 0 && scaled != 0; scaled *= 10)
            {
               DigitsBeforeDecimalPt--;
            }

            // Exactly the integer digits requested: return the integer part.
            if (NumDigits == DigitsBeforeDecimalPt)
            {
               return ((int)Value).ToString();
            }

            // Display digits after the decimal point as well.
            if (NumDigits > DigitsBeforeDecimalPt)
            {
               int numDigitsAfterDecimalPoint = NumDigits - DigitsBeforeDecimalPt;
               string DisplayFormat;
               // Without integer digits, a single leading "0." is used. Example: 0.0045 with 2
               // digits takes 3 decimals and prints "0.005".
               if (DigitsBeforeDecimalPt <= 0 && GreaterDigits == 0)
               {
                  DisplayFormat = "0." + new string('0', numDigitsAfterDecimalPoint);
               }
               else
               {
                  DisplayFormat = new string('0', DigitsBeforeDecimalPt) + "." + new string('0', numDigitsAfterDecimalPoint);
               }
               // A separate negative section keeps the sign handled by the same pattern.
               DisplayFormat += ";-" + DisplayFormat;
               return Value.ToString(DisplayFormat);
            }


            // Display truncated value with added spaces:

            // Scale to eliminate all but the desired number of digits.
            int shiftCount = DigitsBeforeDecimalPt - NumDigits;
            // Example: 12345 with 3 digits gives shiftCount 2, so 123.45 truncates to 123 and
            // scales back to 12300.
            Value = Value / Math.Pow(10, shiftCount);

            // Truncate
            Value = (int)Value * Math.Pow(10, shiftCount);

            // Display:
            string OutputString = new string('0', DigitsBeforeDecimalPt);
            // Zero-padding to the original digit count pads the output and never removes the
            // rounded digits.
            OutputString += ";-" + OutputString;
            return Value.ToString(OutputString);
         }
         else
         {
            // When NumDigits is zero or negative, the default formatting is used.
            return Value.ToString();
         }
      }

      public static Torque PowerToTorque(Power pow, TorqueUnitType outputUnits, double rpm)
      {
         return PowerToTorque(pow.Value, pow.Units, outputUnits, rpm);
      }

      public static Torque PowerToTorque(double powerValue, PowerUnitType inputUnits, TorqueUnitType outputUnits, double rpm)
      {
         // rpm of zero yields infinity or NaN, not an exception.
         double torqueInLbIn = PowerConverter.Convert(powerValue, inputUnits, PowerUnitType.hp) * hpToLbIn / rpm;
         double torqueValue = TorqueConverter.Convert(torqueInLbIn, TorqueUnitType.LbIn, outputUnits);
         return new Torque(torqueValue, outputUnits);
      }

      public static Power TorqueToPower(Torque torque, PowerUnitType outputUnits, double rpm)
      {
         return TorqueToPower(torque.Value, torque.Units, outputUnits, rpm);
      }

      public static Power TorqueToPower(double torqueValue, TorqueUnitType inputUnits, PowerUnitType outputUnits, double rpm)
      {
         // This is the inverse of PowerToTorque and uses the same constant, so a round trip
         // returns the original power up to rounding.
         double powerHP = TorqueConverter.Convert(torqueValue, inputUnits, TorqueUnitType.LbIn) * rpm / hpToLbIn;
         double powerValue = PowerConverter.Convert(powerHP, PowerUnitType.hp, outputUnits);
         return new Power(powerValue, outputUnits);
      }
   }
}
