/*
 * Converts temperature readings between the C and F units by taking the value through C, and
 * separately gives the bare scale ratio between the two units. Equal input and output units
 * short-circuit before any switch, returning the value unchanged or a factor of 1.
 * Temperature.ConvertTo and Temperature's formatting call into this class.
 */
using System;

namespace Midelor.Shared.Units
{
    public static class TemperatureConverter
    {
        /// <summary>
        /// Size of one C degree in F degrees; used only by ConversionFactor.
        /// </summary>
        public const double cToF = 1.8;

        public static double Convert(Temperature temperature, TemperatureUnitType outputUnits)
        {
            return (Convert(temperature.Value, temperature.Units, outputUnits));
        }
        /// <summary>
        /// Returns the ratio of degree sizes with no 32-degree offset: C to F gives 1.8 and F to C
        /// gives 1/1.8, about 0.5556. Multiplying by it rescales a temperature difference, so a
        /// 10-degree C rise becomes 18 F; unlisted units throw.
        /// </summary>
        public static double ConversionFactor(TemperatureUnitType inputUnits, TemperatureUnitType outputUnits)
        {
            if (inputUnits == outputUnits) return 1.0;

            double intermediateConversionFactor = 1.0;
            switch (inputUnits)
            {
                case TemperatureUnitType.C:
                    intermediateConversionFactor /= 1.0;
                    break;
                case TemperatureUnitType.F:
                    intermediateConversionFactor /= cToF;
                    break;
                default:
                    throw new Exception("Unrecognized TeemperatureUnitType: " + SharedResources.GetEnumString(inputUnits));
            }

            switch (outputUnits)
            {
                case TemperatureUnitType.C:
                    intermediateConversionFactor *= 1.0;
                    break;
                case TemperatureUnitType.F:
                    intermediateConversionFactor *= cToF;
                    break;
                default:
                    throw new Exception("Unrecognized TemperatureUnitType: " + SharedResources.GetEnumString(outputUnits));
            }

            return intermediateConversionFactor;
        }
        public static double Convert(double temperatureValue, TemperatureUnitType inputUnits, TemperatureUnitType outputUnits)
        {
            // Matching units return the value untouched, before either switch looks at the unit.
            if (inputUnits == outputUnits) return temperatureValue;

            double intermediateTemperatureValue = 0;
            switch (inputUnits)
            {
                case TemperatureUnitType.C:
                    intermediateTemperatureValue = temperatureValue;
                    break;
                case TemperatureUnitType.F:
                    // F to C: 212 gives (212 - 32) * 5 / 9 = 100.
                    intermediateTemperatureValue = (temperatureValue - 32.0) * 5.0 / 9.0;
                    break;
            }

            double outputValue = 0;
            switch (outputUnits)
            {
                case TemperatureUnitType.C:
                    outputValue = intermediateTemperatureValue;
                    break;
                case TemperatureUnitType.F:
                    // C to F: 100 gives 100 * 9 / 5 + 32 = 212.
                    outputValue = intermediateTemperatureValue * 9.0 / 5.0 + 32.0;
                    break;
                default:
                    throw new Exception("Unrecognized TemperatureUnitType: " + SharedResources.GetEnumString(outputUnits));
            }

            return outputValue;
        }
    }
}
