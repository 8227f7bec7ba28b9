/*
 * Converts stiffness numbers between lbfpermm and Npermm by multiplying with one of two fixed
 * factors. The double-based Convert wraps the number in a temporary LinearStiffness and defers to
 * the instance-based Convert, which holds the conversion rules. ConversionFactor returns just the
 * multiplier for a pair of units.
 */
using System;


namespace Midelor.Shared.Units
{
    public class LinearStiffnessConverter
    {
        /// <summary>
        /// lbfpermm multiplied by this gives Npermm; NmmTolbfmm goes the other way. Example: 2
        /// lbfpermm * 4.44822162 = 8.89644324 Npermm.
        /// </summary>
        public const double LbfmmToNmm = 4.44822162;
        public const double NmmTolbfmm = 0.224808943;


        public static double ConversionFactor(LinearStiffnessUnitType inputUnits, LinearStiffnessUnitType outputUnits)
        {
            if (inputUnits == outputUnits) return 1.0;

            // After the equal-units shortcut, the target unit alone picks the factor: NmmTolbfmm
            // into lbfpermm, LbfmmToNmm into Npermm. Any other target throws.
            switch (outputUnits)
            {
                case LinearStiffnessUnitType.lbfpermm:
                    return NmmTolbfmm;
                case LinearStiffnessUnitType.Npermm:
                    return LbfmmToNmm;
                default:
                    throw new Exception("Unrecognized LinearStiffnessUnitType: " + SharedResources.GetEnumString(inputUnits));
            }
        }
        public static double Convert(LinearStiffness pow, LinearStiffnessUnitType outputUnits)
        {
            double result = pow.Value;

            // Equal units return the stored value unchanged, without multiplying.
            if (pow.Units == outputUnits) return result;

            // Only the two cross-unit directions are rescaled, each by a single multiplication.
            if (pow.Units == LinearStiffnessUnitType.lbfpermm)
            {
                if (outputUnits == LinearStiffnessUnitType.Npermm)
                    result = pow.Value * LbfmmToNmm;
            }
            else if (pow.Units == LinearStiffnessUnitType.Npermm && outputUnits == LinearStiffnessUnitType.lbfpermm)
            {
                result = pow.Value * NmmTolbfmm;
            }

            return result;
        }
        public static double Convert(double LinearStiffnessValue, LinearStiffnessUnitType inputUnits, LinearStiffnessUnitType outputUnits)
        {
            if (inputUnits == outputUnits) return LinearStiffnessValue;

            // Wraps the number to reuse the instance-based rules. The temporary object has no
            // subscribers, so nothing is raised.
            return Convert(new LinearStiffness(LinearStiffnessValue, inputUnits), outputUnits);
        }
    }
}
