/*
 * Converts force values between pounds-force, newtons and kilograms-force, using pounds-force as
 * the common intermediate unit.
 */
using System;


namespace Midelor.Shared.Units
{
    public static class ForceConverter
    {
        /// <summary>
        /// Newtons in one pound-force.
        /// </summary>
        public const double lbfToN = 4.44822162;
        /// <summary>
        /// Kilograms-force in one pound-force.
        /// </summary>
        public const double lbfToKg = 0.45359237;

        public static double Convert(Force f, ForceUnitType outputUnits)
        {
            return Convert(f.Value, f.Units, outputUnits);
        }


        /// <summary>
        /// Returns the multiplier from inputUnits to outputUnits, found as 1 / input factor ×
        /// output factor. From N to kg that is 0.45359237 / 4.44822162 ≈ 0.102. Identical units
        /// return 1 before any check, so an unrecognized unit throws only when the two units
        /// differ.
        /// </summary>
        public static double ConversionFactor(ForceUnitType inputUnits, ForceUnitType outputUnits)
        {
            if (inputUnits == outputUnits)
                return 1.0;
            double f1 = 1.0;
            // convert from inputforce units to lbf
            switch (inputUnits)
            {
                case ForceUnitType.lbf:
                    f1 /= 1.0; break;
                case ForceUnitType.N:
                    f1 /= lbfToN; break;
                case ForceUnitType.kg:
                    f1 /= lbfToKg; break;
                default:
                    throw new Exception("Unrecognized ForceUnitType: " + SharedResources.GetEnumString(inputUnits));
            }
            // convert from lbf to outputforce units
            switch (outputUnits)
            {
                case ForceUnitType.lbf:
                    f1 *= 1.0; break;
                case ForceUnitType.N:
                    f1 *= lbfToN; break;
                case ForceUnitType.kg:
                    f1 *= lbfToKg; break;
                default:
                    throw new Exception("Unrecognized ForceUnitType: " + SharedResources.GetEnumString(outputUnits));
            }
            return f1;
        }
        /// <summary>
        /// Applies the same two steps to a value. 10 N becomes 10 / 4.44822162 ≈ 2.248 lbf, then
        /// 2.248 × 0.45359237 ≈ 1.020 kg. Matching units return the value untouched.
        /// </summary>
        public static double Convert(double forceValue, ForceUnitType inputUnits, ForceUnitType outputUnits)
        {
            if (inputUnits == outputUnits)
                return forceValue;
            double f1 = 0.0;
            // convert from inputforce units to lbf
            switch (inputUnits)
            {
                case ForceUnitType.lbf:
                    f1 = forceValue; break;
                case ForceUnitType.N:
                    f1 = forceValue / lbfToN; break;
                case ForceUnitType.kg:
                    f1 = forceValue / lbfToKg; break;
                default:
                    throw new Exception("Unrecognized ForceUnitType: " + SharedResources.GetEnumString(inputUnits));
            }
            // convert from lbf to outputforce units
            double f2 = 0.0;
            switch (outputUnits)
            {
                case ForceUnitType.lbf:
                    f2 = f1; break;
                case ForceUnitType.N:
                    f2 = f1 * lbfToN; break;
                case ForceUnitType.kg:
                    f2 = f1 * lbfToKg; break;
                default:
                    throw new Exception("Unrecognized ForceUnitType: " + SharedResources.GetEnumString(outputUnits));
            }
            return f2;
        }
    }
}
