using System;

namespace Midelor.Shared.Units
{
    /// <summary>
    /// LengthConverter is a set of static methods meant to simplify the conversion
    /// of Length values from one unit to another.
    /// </summary>
    public static class LengthConverter
    {

        /// <summary>
        /// The conversion rates to convert from various forms of length
        /// to millimeters.
        /// </summary>
        public const double inToMm = 25.4;
        /// <summary>
        /// Converting feet into mm goes through inches: ft times 12 times 25.4.
        /// </summary>
        public const double ftToIn = 12;
        public const double mToMm = 1000;

        /// <summary>
        /// The conversion rates from mm to various forms of length.
        /// </summary>
        public const double mmToIn = 1 / inToMm;
        /// <summary>
        /// One foot is 304.8 mm, so this factor is 1 / 304.8.
        /// </summary>
        public const double mmToFt = 1 / (inToMm * ftToIn);
        public const double mmToM = 1 / mToMm;

        /// <summary>
        /// Convert allows conversion of a Length instance to a given
        /// LengthUnitType.
        /// </summary>
        /// <returns>The given length instance converted to the given units.</returns>
        /// <param name="len">Length instance containing value to be converted.</param>
        /// <param name="outputUnits">Output units into which the Length value will be converted.</param>
        public static double Convert(Length len, LengthUnitType outputUnits)
        {
            return Convert(len.Value, len.Units, outputUnits);
        }

        /// <summary>
        /// This static method applies computes the conversion factor
        /// needed to convert the input units to the output units.  This
        /// enables the application programmer to apply a faster conversion
        /// factor to many values.
        /// </summary>
        /// <param name="inputUnits">Units convert from</param>
        /// <param name="outputUnits">Units convert to</param>
        /// <exception cref="System.Exception">Unrecognized LengthUnitType</exception>
        /// <returns></returns>
        public static double ConversionFactor(LengthUnitType inputUnits, LengthUnitType outputUnits)
        {
            // Same units return exactly 1, so no rounding from the two-step factor is added.
            if (inputUnits == outputUnits) return 1;

            double factor = 1;
            switch (inputUnits)
            {
                case LengthUnitType.ft:
                    // Every input is first scaled to millimeters, and the second switch scales
                    // from millimeters to the output units.
                    factor *= ftToIn * inToMm;
                    break;
                case LengthUnitType.inch:
                    factor *= inToMm;
                    break;
                case LengthUnitType.m:
                    factor *= mToMm;
                    break;
                case LengthUnitType.mm:
                    factor *= 1;
                    break;
                default:
                    // Any enum value not listed here throws, so a new LengthUnitType member has to
                    // be added in both switches.
                    throw new Exception("Unrecognized LengthUnitType: " + SharedResources.GetEnumString(inputUnits));
            }
            switch (outputUnits)
            {
                case LengthUnitType.ft:
                    factor *= mmToFt;
                    break;
                case LengthUnitType.inch:
                    factor *= mmToIn;
                    break;
                case LengthUnitType.m:
                    factor *= mmToM;
                    break;
                case LengthUnitType.mm:
                    factor *= 1;
                    break;
                default:
                    throw new Exception("Unrecognized LengthUnitType: " + SharedResources.GetEnumString(outputUnits));
            }
            return factor;
        }

        /// <summary>
        /// Convert allows for the conversion of a single raw value from
        /// a defined unit to another.
        /// </summary>
        /// <returns>The converted numerical value.</returns>
        /// <param name="lengthValue">The value of the length to convert.</param>
        /// <param name="inputUnits">Units of the value of input length.</param>
        /// <param name="outputUnits">Units to convert the input value to.</param>
        public static double Convert(double lengthValue, LengthUnitType inputUnits, LengthUnitType outputUnits)
        {
            // Same units return the value unchanged, which avoids the small rounding error of a
            // trip through mm.
            if (inputUnits == outputUnits)
                return lengthValue;
            // Despite its name, this variable holds the input length expressed in millimeters; for
            // example, 2 ft gives 2 * 12 * 25.4 = 609.6.
            double toMMRatio = 0;
            switch (inputUnits)
            {
                case LengthUnitType.ft:
                    toMMRatio = lengthValue * ftToIn * inToMm;
                    break;
                case LengthUnitType.inch:
                    toMMRatio = lengthValue * inToMm;
                    break;
                case LengthUnitType.m:
                    toMMRatio = lengthValue * mToMm;
                    break;
                case LengthUnitType.mm:
                    toMMRatio = lengthValue;
                    break;
                default:
                    throw new Exception("Unrecognized LengthUnitType: " + SharedResources.GetEnumString(inputUnits));
            }
            double res = 0;
            switch (outputUnits)
            {
                case LengthUnitType.ft:
                    res = toMMRatio * mmToFt;
                    break;
                case LengthUnitType.inch:
                    res = toMMRatio * mmToIn;
                    break;
                case LengthUnitType.m:
                    res = toMMRatio * mmToM;
                    break;
                case LengthUnitType.mm:
                    res = toMMRatio;
                    break;
                default:
                    throw new Exception("Unrecognized LengthUnitType: " + SharedResources.GetEnumString(outputUnits));
            }
            return res;
        }
    }
}
