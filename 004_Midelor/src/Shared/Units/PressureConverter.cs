/*
 * Converts pressure numbers between MPa and psi using MPa as the pivot: the input is first brought
 * to MPa, then scaled to the output unit. Convert(Pressure, …) unpacks the object into the double
 * overload. ConversionFactor applies the same two steps to a factor starting at 1.0, so Convert(v,
 * a, b) equals v * ConversionFactor(a, b) up to rounding. Unrecognized units throw a plain
 * Exception naming the unit.
 */
using System;

namespace Midelor.Shared.Units
{
    public class PressureConverter
    {
        /// <summary>
        /// MPa multiplied by this gives psi, and psi divided by it gives MPa.
        /// </summary>
        public const double mpaToPsi = 145.037738007;

        public static double Convert(Pressure p, PressureUnitType outputUnits)
        {
            return (Convert(p.Value, p.Units, outputUnits));
        }
        public static double ConversionFactor(PressureUnitType inputUnits, PressureUnitType outputUnits)
        {
            // Equal units return 1.0 before either switch, so even an unrecognized unit paired
            // with itself does not throw.
            if (inputUnits == outputUnits) return 1.0;

            double intermediateConversionFactor = 1.0;
            // The first step maps the input to MPa by dividing by the input's psi-per-unit, and
            // the second multiplies by the output's. psi to MPa therefore gives 1 / 145.037738007.
            switch (inputUnits)
            {
                case PressureUnitType.MPa:
                    intermediateConversionFactor /= 1.0;
                    break;
                case PressureUnitType.psi:
                    intermediateConversionFactor /= mpaToPsi;
                    break;
                default:
                    throw new Exception("Unrecognized PressureUnitType: " + SharedResources.GetEnumString(inputUnits));
            }

            switch (outputUnits)
            {
                case PressureUnitType.MPa:
                    intermediateConversionFactor *= 1.0;
                    break;
                case PressureUnitType.psi:
                    intermediateConversionFactor *= mpaToPsi;
                    break;
                default:
                    throw new Exception("Unrecognized PressureUnitType: " + SharedResources.GetEnumString(outputUnits));
            }

            return intermediateConversionFactor;
        }
        public static double Convert(double pressureValue, PressureUnitType inputUnits, PressureUnitType outputUnits)
        {
            // Equal units return the input untouched, skipping both switches and their exceptions.
            if (inputUnits == outputUnits) return pressureValue;

            double intermediatePressureValue = 0;
            switch (inputUnits)
            {
                case PressureUnitType.MPa:
                    intermediatePressureValue = pressureValue;
                    break;
                case PressureUnitType.psi:
                    // psi to MPa: 100 psi / 145.037738007 is about 0.68947573 MPa.
                    intermediatePressureValue = pressureValue / mpaToPsi;
                    break;
                default:
                    throw new Exception("Unrecognized PressureUnitType: " + SharedResources.GetEnumString(inputUnits));
            }

            double outputValue = 0;
            switch (outputUnits)
            {
                case PressureUnitType.MPa:
                    outputValue = intermediatePressureValue;
                    break;
                case PressureUnitType.psi:
                    // MPa to psi: 0.68947573 * 145.037738007 is about 100 psi, so a round trip
                    // returns the input up to rounding.
                    outputValue = intermediatePressureValue * mpaToPsi;
                    break;
                default:
                    throw new Exception("Unrecognized PressureUnitType: " + SharedResources.GetEnumString(outputUnits));
            }

            return outputValue;
        }
    }
}
