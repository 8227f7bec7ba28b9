/*
 * Converts masses between pounds and kilograms, with pounds as the pivot. The input is first
 * expressed in lb and then scaled to the output unit. ConversionFactor returns the same multiplier
 * as a single number, and identical units short-circuit both methods.
 */
using System;

namespace Midelor.Shared.Units
{
    public static class MassConverter
    {
        /// <summary>
        /// Kilograms in one pound; multiplying pounds by it gives kilograms.
        /// </summary>
        public const double lbToKg = .45359237;

        public static double Convert(Mass f, MassUnitType outputUnits)
        {
            return Convert(f.Value, f.Units, outputUnits);
        }

        #region MassConversions

        public static double ConversionFactor(MassUnitType inputUnits, MassUnitType outputUnits)
        {
            // Returns 1 before either switch, so equal units need no case below.
            if (inputUnits == outputUnits)
                return 1;
            double inputFactor = 1;
            switch (inputUnits)
            {
                case MassUnitType.lb:
                    inputFactor /= 1; // Input equals the base unit
                    break;
                case MassUnitType.kg:
                    // For kg to lb the factor ends as 1/0.45359237, about 2.2046.
                    inputFactor /= lbToKg;
                    break;
                default:
                    // A unit without a case throws, naming the unit through
                    // SharedResources.GetEnumString.
                    throw new Exception("Unrecognized MassUnitType: " + SharedResources.GetEnumString(inputUnits));
            }
            switch (outputUnits)
            {
                case MassUnitType.lb:
                    inputFactor *= 1; // Output equals the base unit
                    break;
                case MassUnitType.kg:
                    inputFactor *= lbToKg;
                    break;
                default:
                    throw new Exception("Unrecognized MassUnitType: " +
                        SharedResources.GetEnumString(outputUnits));
            }
            return inputFactor;

        }

        public static double Convert(double MassValue, MassUnitType inputUnits, MassUnitType outputUnits)
        {
            // Equal units return the input untouched, avoiding rounding from a round trip.
            if (inputUnits == outputUnits)
                return MassValue;

            double valInlb = 0;
            switch (inputUnits)
            {
                case MassUnitType.lb:
                    valInlb = MassValue; // Input equals the base unit
                    break;
                case MassUnitType.kg:
                    // For example, 10 kg / 0.45359237 is about 22.046 lb.
                    valInlb = MassValue / lbToKg;
                    break;
                default:
                    throw new Exception("Unrecognized MassUnitType: " + SharedResources.GetEnumString(inputUnits));
            }

            double result = 0;
            switch (outputUnits)
            {
                case MassUnitType.lb:
                    result = valInlb; // Output equals the base unit
                    break;
                case MassUnitType.kg:
                    // For example, 22.046 lb × 0.45359237 gives back about 10 kg.
                    result = valInlb * lbToKg;
                    break;
                default:
                    throw new Exception("Unrecognized MassUnitType: " +
                        SharedResources.GetEnumString(outputUnits));
            }

            return result;
        }

        #endregion //MassConversions
    }
}
