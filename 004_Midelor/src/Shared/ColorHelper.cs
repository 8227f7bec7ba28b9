/*
 * Adjusts and mixes System.Drawing colors by converting them to the HSL class and back, and writes
 * colors to and reads them from a colon-separated text form. Each Set or Modify method round-trips
 * through RGB_to_HSL and HSL_to_RGB and changes one component in between. The HSL setters clamp
 * saturation and lightness and wrap hue. MixColors picks either a plain RGB channel blend or a
 * blend in HSL that treats hue as an angle, depending on the mix mode. Results are built from R, G
 * and B only, so alpha always comes back opaque.
 */
using System;
using System.Drawing;

namespace Midelor.Shared
{
	public static class ColorHelper
	{
		#region Color Helper Routines
		/// <summary>
		/// Replaces lightness with the given value, which the HSL setter clamps to 0..1; hue and
		/// saturation are kept.
		/// </summary>
		public static Color SetBrightness(Color c, double brightness)
		{
			HSL hsl = RGB_to_HSL(c);
			hsl.L = brightness;
			return HSL_to_RGB(hsl);
		}
		/// <summary>
		/// Scales lightness by the factor, e.g. L 0.4 with 1.5 gives 0.6; anything above 1 is
		/// clamped to 1.
		/// </summary>
		public static Color ModifyBrightness(Color c, double brightness)
		{
			HSL hsl = RGB_to_HSL(c);
			hsl.L = hsl.L * brightness;
			return HSL_to_RGB(hsl);
		}

		public static Color SetSaturation(Color c, double Saturation)
		{
			HSL hsl = RGB_to_HSL(c);
			hsl.S = Saturation;
			return HSL_to_RGB(hsl);
		}
		public static Color ModifySaturation(Color c, double Saturation)
		{
			HSL hsl = RGB_to_HSL(c);
			hsl.S = hsl.S * Saturation;
			return HSL_to_RGB(hsl);
		}

		/// <summary>
		/// Takes hue as a fraction of a full turn (0.25 is 90 degrees), whereas ModifyHue
		/// multiplies the hue in degrees.
		/// </summary>
		public static Color SetHue(Color c, double Hue)
		{
			HSL hsl = RGB_to_HSL(c);
			hsl.HueDecimal = Hue;
			return HSL_to_RGB(hsl);
		}
		public static Color ModifyHue(Color c, double Hue)
		{
			HSL hsl = RGB_to_HSL(c);
			hsl.HueDegrees = hsl.HueDegrees * Hue;
			return HSL_to_RGB(hsl);
		}

		/// <summary>
		/// Each channel samples a piecewise-linear ramp between temp1 and temp2 at the hue shifted
		/// by +1/3, 0 and -1/3 of a turn. Channels are truncated to 0..255, not rounded, so 0.5
		/// becomes 127.
		/// </summary>
		public static Color HSL_to_RGB(HSL hsl)
		{
			double r, g, b;

			// Zero lightness is black whatever the hue; zero saturation below gives a grey whose
			// channels all equal L.
			if (hsl.L == 0)
			{
				r = g = b = 0;
			}
			else
			{
				if (hsl.S == 0)
				{
					r = g = b = hsl.L;
				}
				else
				{
					double temp2;
					if (hsl.L <= 0.5)
						temp2 = hsl.L * (1.0 + hsl.S);
					else
						temp2 = hsl.L + hsl.S - (hsl.L * hsl.S);

					double temp1 = 2.0 * hsl.L - temp2;

					double[] t3 = new double[] { hsl.HueDecimal + (1.0 / 3.0), hsl.HueDecimal, hsl.HueDecimal - (1.0 / 3.0) };
					double[] clr = new double[] { 0, 0, 0 };
					for (int i = 0; i < 3; i++)
					{
						// Wraps each shifted hue back into 0..1 before the ramp segment is chosen.
						if (t3[i] < 0)
							t3[i] += 1.0;
						if (t3[i] > 1)
							t3[i] -= 1.0;

						if (6.0 * t3[i] < 1.0)
							clr[i] = temp1 + (temp2 - temp1) * t3[i] * 6.0;
						else if (2.0 * t3[i] < 1.0)
							clr[i] = temp2;
						else if (3.0 * t3[i] < 2.0)
							clr[i] = (temp1 + (temp2 - temp1) * ((2.0 / 3.0) - t3[i]) * 6.0);
						else
							clr[i] = temp1;
					}

					r = clr[0];
					g = clr[1];
					b = clr[2];
				}
			}

			return Color.FromArgb((int)(255 * r), (int)(255 * g), (int)(255 * b));
		}
		public static HSL RGB_to_HSL(Color c)
		{
			return HSL.FromRGB(c);
		}
		#endregion

		/// <summary>
		/// Mixes with equal weighting of both colors.
		/// </summary>
		public static Color MixColors(Color color1, Color color2, ColorMixMode mixMode)
		{
			return MixColors(color1, color2, mixMode, 1.0);
		}
		/// <summary>
		/// AverageRGB and Additive blend channels in RGB; Subtractive, and any other value, blend
		/// in HSL with hue treated as an angle.
		/// </summary>
		public static Color MixColors(Color color1, Color color2, ColorMixMode mixMode, double weightingOfFirstColor)
		{
			Color mixedColor;
			switch (mixMode)
			{
				case ColorMixMode.AverageRGB:
					mixedColor = MixColors(color1, color2, weightingOfFirstColor, 0.5);
					break;
				case ColorMixMode.Additive:
					mixedColor = MixColors(color1, color2, weightingOfFirstColor, 0.75);
					break;
				case ColorMixMode.Subtractive:
					HSL hsl1 = RGB_to_HSL(color1);
					HSL hsl2 = RGB_to_HSL(color2);
					mixedColor = HSL_to_RGB(MixColors(hsl1, hsl2, weightingOfFirstColor));
					break;
				default:
					mixedColor = MixColors(color1, color2, ColorMixMode.Subtractive, weightingOfFirstColor);
					break;
			}

			return mixedColor;
		}
		/// <summary>
		/// Weighted channel blend scaled by attenuation*2/(weight+1). With weight 1, attenuation
		/// 0.5 gives the plain average and 0.75 gives 1.5 times it: 200 and 200 sum to 400, times
		/// 0.75 is 300, clamped to 255.
		/// </summary>
		private static Color MixColors(Color color1, Color color2, double weightingOfFirstColor, double attenuation)
		{
			int r, g, b;
			double mixingFactor = attenuation * 2.0 / (weightingOfFirstColor + 1.0);
			r = (int)((weightingOfFirstColor * color1.R + color2.R) * mixingFactor);
			g = (int)((weightingOfFirstColor * color1.G + color2.G) * mixingFactor);
			b = (int)((weightingOfFirstColor * color1.B + color2.B) * mixingFactor);
			r = r > 255 ? 255 : r;
			g = g > 255 ? 255 : g;
			b = b > 255 ? 255 : b;
			return Color.FromArgb(r, g, b);
		}
		/// <summary>
		/// Treats saturation as radius and hue as angle, averages the two points and the lightness
		/// with the given weight, then reads saturation back as the distance from the origin and
		/// hue as the angle.
		/// </summary>
		private static HSL MixColors(HSL color1, HSL color2, double weightingOfFirstColor)
		{
			double x1, y1, x2, y2, x3, y3, mixingFactor;
			double h = color1.HueRadians;
			double s = color1.S;
			x1 = s * Math.Cos(h);
			y1 = s * Math.Sin(h);
			double l1 = color1.L;

			h = color2.HueRadians;
			s = color2.S;
			x2 = s * Math.Cos(h);
			y2 = s * Math.Sin(h);
			double l2 = color2.L;

			mixingFactor = 1.0 / (weightingOfFirstColor + 1.0);
			x3 = (weightingOfFirstColor * x1 + x2) * mixingFactor;
			y3 = (weightingOfFirstColor * y1 + y2) * mixingFactor;
			double l3 = (weightingOfFirstColor * l1 + l2) * mixingFactor;

			HSL mixedColor = new HSL();
			mixedColor.L = l3;
			mixedColor.S = Math.Sqrt(x3 * x3 + y3 * y3);

			// Atan only returns -90..90 degrees, so a negative x moves the angle by half a turn:
			// x3 -1 and y3 0 give -pi, wrapped to pi, i.e. 180 degrees. Negative angles with
			// positive x are wrapped by the HueDegrees setter.
			double theta = Math.Atan(y3 / x3);
			if (x3 < 0.0)
			{
				theta -= Math.PI;
				if (theta < 0)
					theta += (2.0 * Math.PI);
			}
			mixedColor.HueRadians = theta;

			return mixedColor;
		}


		public enum ColorMixMode
		{
			Additive,
			Subtractive,
			AverageRGB
		}

		public enum ColorFormat
		{
			NamedColor,
			ARGBColor
		}


		#region XML Conversion Stuff

		/// <summary>
		/// Produces e.g. NamedColor:Red for named colors and otherwise ARGBColor:A:R:G:B with
		/// decimal bytes; ColorFromXML reads both forms back.
		/// </summary>
		public static string ColorToXML(Color color)
		{
			if (color.IsNamedColor)
				return string.Format("{0}:{1}", ColorFormat.NamedColor, color.Name);
			else
				return string.Format("{0}:{1}:{2}:{3}:{4}", ColorFormat.ARGBColor, color.A, color.R, color.G, color.B);

		}
		/// <summary>
		/// The format name is parsed case-insensitively. An unknown format name, a missing field or
		/// a component outside 0..255 throws.
		/// </summary>
		public static Color ColorFromXML(string color)
		{
			string[] formatSplit = color.Split(new char[] { ':' });
			ColorFormat cf = (ColorFormat)Enum.Parse(typeof(ColorFormat), formatSplit[0], true);
			switch (cf)
			{
				case ColorFormat.NamedColor:
					return Color.FromName(formatSplit[1]);
				case ColorFormat.ARGBColor:
					byte a = byte.Parse(formatSplit[1]);
					byte r = byte.Parse(formatSplit[2]);
					byte g = byte.Parse(formatSplit[3]);
					byte b = byte.Parse(formatSplit[4]);
					return Color.FromArgb((int)a, (int)r, (int)g, (int)b);
				default:
					return Color.Empty;
			}
		}


		#endregion
	}
}
