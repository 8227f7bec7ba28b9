/*
 * Converts density values between g/cm³ and lb/in³, using g/cm³ as the pivot. The input is first
 * brought to g/cm³ and then scaled to the output unit. ConversionFactor returns the multiplier
 * that Convert applies, and matching units short-circuit both.
 */
using System;

namespace Midelor.Shared.Units
{
    public static class DensityConverter
    {
        /// <summary>
        /// Multiplying g/cm³ by this gives lb/in³; dividing goes the other way.
        /// </summary>
        public const double gpercubiccmTolbpercubicin = 0.036127292;

        public static double Convert(Density temperature, DensityUnitType outputUnits)
        {
            return Convert(temperature.Value, temperature.Units, outputUnits);
        }

        #region DensityConversions

        public static double ConversionFactor(DensityUnitType inputUnits, DensityUnitType outputUnits)
        {
            // Returns 1 before either switch, so equal units are accepted even when they have no
            // case below.
            if (inputUnits == outputUnits)
                return 1;
            double inputFactor = 1;
            switch (inputUnits)
            {
                case DensityUnitType.gpercubiccm:
                    inputFactor /= 1; // Input equals the base unit
                    break;
                case DensityUnitType.lbpercubicin:
                    inputFactor /= gpercubiccmTolbpercubicin;
                    break;
                default:
                    // A unit without a case throws, naming the unit through
                    // SharedResources.GetEnumString.
                    throw new Exception("Unrecognized DensityUnitType: " + SharedResources.GetEnumString(inputUnits));
            }
            switch (outputUnits)
            {
                case DensityUnitType.gpercubiccm:
                    inputFactor *= 1; // Output equals the base unit
                    break;
                case DensityUnitType.lbpercubicin:
                    inputFactor *= gpercubiccmTolbpercubicin;
                    break;
                default:
                    throw new Exception("Unrecognized DensityUnitType: " +
                        SharedResources.GetEnumString(outputUnits));
            }
            // For lb/in³ to g/cm³ the factor is 1/0.036127292, about 27.68; the reverse direction
            // gives 0.036127292.
            return inputFactor;

        }

        public static double Convert(double densityValue, DensityUnitType inputUnits, DensityUnitType outputUnits)
        {
            // Equal units return the input unchanged, with no round-trip through the constant.
            if (inputUnits == outputUnits)
                return densityValue;
            
            // Holds the value in g/cm³ after the first switch.
            double valPercubicin = 0;
            switch (inputUnits)
            {
                case DensityUnitType.gpercubiccm:
                    valPercubicin = densityValue; // Input equals the base unit
                    break;
                case DensityUnitType.lbpercubicin:
                    valPercubicin = densityValue / gpercubiccmTolbpercubicin;
                    break;
            }

            double result = 0;
            switch (outputUnits) 
            {
                case DensityUnitType.gpercubiccm:
                    result = valPercubicin; // Output equals the base unit
                    break;
                case DensityUnitType.lbpercubicin:
                    // For example, 2 g/cm³ gives 2 × 0.036127292 = 0.072254584 lb/in³.
                    result = valPercubicin * gpercubiccmTolbpercubicin;
                    break;
                default: 
                    throw new Exception("Unrecognized DensityUnitType: " +
                        SharedResources.GetEnumString(outputUnits));
            }

            return result;
        }

        #endregion //DensityConversions
    }
}
