/*
 * Converts a Diameter between the teeth, pitch, outside and datum types and into a requested
 * length unit, using the offsets and BeltPitch in a DiameterConversionConstants. ConvertTo routes
 * each request through a base computed in inches: PDInInches for a teeth source and DDInInches for
 * any other. It then adds back the offsets for the requested type and converts the inch result to
 * the output unit. With a positive BeltPitch, DDInInches reduces pitch and outside sources to a
 * whole tooth count; otherwise it subtracts the Std_ and A_ offsets, which PDInInches and
 * ConvertTo add back in reverse order.
 */
using System;

namespace Midelor.Shared.Units
{
    public static class DiameterConverter
    {
        public static double ConvertTo(Diameter src, DiameterType outputType, LengthUnitType outputUnits, DiameterConversionConstants belt)
        {
            double num;
            double num3;
            // When type and units already match, the stored value is returned untouched, so no
            // offset or rounding from the constants applies; for teeth the tooth count is
            // returned.
            if ((outputType == src.DiaType) && (outputUnits == src.Dia.Units))
            {
                if (src.DiaType == DiameterType.teeth)
                {
                    return src.Teeth;
                }
                return src.Dia.Value;
            }
            double num2 = 0.0;
            if (src.DiaType == DiameterType.teeth)
            {
                num = PDInInches(src, belt);
                switch (outputType)
                {
                    case DiameterType.pitch:
                        num2 = num;
                        break;

                    case DiameterType.outside:
                        // With no Synch_PDOD the outside result stays 0.0 and still passes through
                        // the unit conversion.
                        if (belt.Synch_PDOD != null)
                        {
                            num2 = num - belt.Synch_PDOD.ConvertTo(LengthUnitType.inch);
                        }
                        break;

                    // Datum output takes the pitch diameter; teeth output returns the raw tooth
                    // count without any unit conversion.
                    case DiameterType.datum:
                        num2 = num;
                        break;

                    case DiameterType.teeth:
                        return src.Teeth;

                    default:
                        throw new ArgumentException("Invalid diameter type (" + ((int) outputType).ToString() + ") passed to DiameterConverter.ConvertTo");
                }
            }
            else
            {
                num3 = DDInInches(src, belt);
                // With a positive BeltPitch, DDInInches returned a rounded tooth count for pitch
                // and outside sources, so it is turned back into inches here. For example, a 3.0
                // in pitch source at 0.2 in pitch gives 47 teeth, then 47 × 0.2 / π ≈ 2.992 in.
                // Datum sources are already in inches and skip this step.
                if ((src.DiaType != DiameterType.datum) && (belt.BeltPitch != null) && (belt.BeltPitch.ConvertTo(LengthUnitType.inch) > 0.0))
                {
                    num3 = (num3 * belt.BeltPitch.ConvertTo(LengthUnitType.inch)) / Math.PI;
                }
                num2 = num3;
                switch (outputType)
                {
                    case DiameterType.pitch:
                        {
                            // Adds back what DDInInches removed: Std_DDPD, plus A_PD_Adj only when
                            // the base plus Std_DDOD is at or below Adj_At.
                            if (belt.Std_DDPD != null)
                            {
                                num2 += belt.Std_DDPD.ConvertTo(LengthUnitType.inch);
                                if ((num3 + belt.Std_DDOD.ConvertTo(LengthUnitType.inch)) <= belt.Adj_At.ConvertTo(LengthUnitType.inch))
                                {
                                    num2 += belt.A_PD_Adj.ConvertTo(LengthUnitType.inch);
                                }
                            }
                            break;
                        }
                    case DiameterType.outside:
                        {
                            if (belt.Std_DDOD != null)
                            {
                                num2 += belt.Std_DDOD.ConvertTo(LengthUnitType.inch);
                                // The Adj_At test runs after Std_DDOD has been added, matching
                                // DDInInches, which tests the outside value before removing either
                                // offset.
                                if (num2 <= belt.Adj_At.ConvertTo(LengthUnitType.inch))
                                {
                                    num2 += belt.A_OD_Adj.ConvertTo(LengthUnitType.inch);
                                }
                            }
                            break;
                        }
                    case DiameterType.datum:
                        {
                            break;
                        }
                    default:
                        throw new ArgumentException("Invalid diameter type (" + ((int) outputType).ToString() + ") passed to DiameterConverter.ConvertTo");
                }
            }
            num2 = LengthConverter.Convert(num2, LengthUnitType.inch, outputUnits);
            return num2;
        }

        /// <summary>
        /// For a teeth source, the result is teeth × BeltPitch / π; for example, 20 teeth at 0.2 in
        /// gives ≈ 1.273 in, and the result is 0.0 when BeltPitch is null. Other sources start from
        /// DDInInches and add the offsets back, as ConvertTo does for pitch output.
        /// </summary>
        public static double PDInInches(Diameter src, DiameterConversionConstants belt)
        {
            double num = 0.0;
            if (src.DiaType == DiameterType.teeth)
            {
                if (belt.BeltPitch != null)
                {
                    num = (src.Teeth * belt.BeltPitch.ConvertTo(LengthUnitType.inch)) / Math.PI;
                }
                return num;
            }
            double num2 = DDInInches(src, belt);
            num = num2;
            if (belt.Std_DDPD != null)
            {
                num += belt.Std_DDPD.ConvertTo(LengthUnitType.inch);
                if ((num2 + belt.Std_DDOD.ConvertTo(LengthUnitType.inch)) <= belt.Adj_At.ConvertTo(LengthUnitType.inch))
                {
                    num += belt.A_PD_Adj.ConvertTo(LengthUnitType.inch);
                }
            }
            return num;
        }

        public static double DDInInches(Diameter src, DiameterConversionConstants belt)
        {
            double num = 0.0;
            if (src.DiaType == DiameterType.teeth)
            {
                num = src.Teeth;
                return num;
            }
            bool flag = false;
            // A positive BeltPitch selects tooth-count mode; a null or zero pitch falls through to
            // offset subtraction.
            if ((belt.BeltPitch != null) && (belt.BeltPitch.ConvertTo(LengthUnitType.inch) > 0.0))
            {
                flag = true;
            }
            if (flag)
            {
                if (src.DiaType == DiameterType.pitch)
                {
                    // Convert.ToInt16 rounds to the nearest whole tooth, with halves going to the
                    // even neighbour, and throws OverflowException outside the Int16 range.
                    num = Convert.ToDouble(Convert.ToInt16(((src.Dia.ConvertTo(LengthUnitType.inch) * Math.PI) / belt.BeltPitch.ConvertTo(LengthUnitType.inch))));
                    return num;
                }
                if (src.DiaType == DiameterType.datum)
                {
                    num = src.Dia.ConvertTo(LengthUnitType.inch);
                    return num;
                }
                // Outside sources subtract Synch_PDOD first, then convert to teeth as the pitch
                // branch does.
                num = Convert.ToDouble(Convert.ToInt16((((src.Dia.ConvertTo(LengthUnitType.inch) - belt.Synch_PDOD.ConvertTo(LengthUnitType.inch)) * Math.PI) / belt.BeltPitch.ConvertTo(LengthUnitType.inch))));
                return num;
            }
            num = src.Dia.ConvertTo(LengthUnitType.inch);
            // Example: Dia 5.0 in, Std_DDPD 0.1, Std_DDOD 0.2, Adj_At 6.0 and A_PD_Adj 0.05. Then
            // 5.0 − 0.1 = 4.9, and 4.9 + 0.2 = 5.1 ≤ 6.0, giving 4.85; PDInInches adds both back
            // to 5.0.
            if (src.DiaType == DiameterType.pitch)
            {
                if (belt.Std_DDPD != null)
                {
                    num -= belt.Std_DDPD.ConvertTo(LengthUnitType.inch);
                    if ((num + belt.Std_DDOD.ConvertTo(LengthUnitType.inch)) <= belt.Adj_At.ConvertTo(LengthUnitType.inch))
                    {
                        num -= belt.A_PD_Adj.ConvertTo(LengthUnitType.inch);
                    }
                }
                return num;
            }
            // Outside sources compare the raw inch value with Adj_At before removing A_OD_Adj and
            // then Std_DDOD. Datum sources, and outside ones with no Std_DDOD, return the raw inch
            // value.
            if ((src.DiaType == DiameterType.outside) && (belt.Std_DDOD != null))
            {
                if (num <= belt.Adj_At.ConvertTo(LengthUnitType.inch))
                {
                    num -= belt.A_OD_Adj.ConvertTo(LengthUnitType.inch);
                }
                num -= belt.Std_DDOD.ConvertTo(LengthUnitType.inch);
            }
            return num;
        }
    }

}
