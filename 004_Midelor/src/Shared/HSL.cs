/*
 * Represents a color as hue in degrees, saturation and lightness, with conversion from and to
 * System.Drawing.Color. The setters keep hue in 0..360 and clamp saturation and lightness to 0..1,
 * and every constructor and conversion goes through them. FromRGB derives the three values from
 * 0..255 channels. The RGB property runs the reverse ramp calculation that ColorHelper also uses.
 */
using System;
using System.Drawing;
namespace Midelor.Shared
{
  public class HSL
  {
    private double h;
    private double s;
    private double l;
    /// <summary>
    /// Returns/Sets Hue in degrees,  by using modular arithmatic the 
    /// range is guaranteed to lie between 0 degrees and 359 degrees.
    /// </summary>
    public double HueDegrees
    {
      get { return h; }
      set
      {
        // Adds whole turns to negatives, then takes the remainder: -30 becomes 330 and 725 becomes
        // 5.
        while (value < 0)
        {
          value += 360;
        }
        h = (value % 360);
      }
    }
    public double HueRadians
    {
      get { return (h * Math.PI / 180); }
      set { HueDegrees = value * 180 / Math.PI; }
    }
    /// <summary>
    /// Hue as a fraction of a turn, so 0.5 means 180 degrees.
    /// </summary>
    public double HueDecimal
    {
      get { return (h / 360); }
      set { HueDegrees = (value * 360); }
    }
    public double S
    {
      get { return s; }
      set
      {
        s = Math.Max(Math.Min(1.0, value), 0.0);
      }
    }
    public double L
    {
      get { return l; }
      set
      {
        l = Math.Max(Math.Min(1.0, value), 0.0);
      }
    }

    public HSL()
    {
      HueDegrees = 0;
      S = 0;
      L = 0;
    }
    public HSL(Color clr)
    {
      HSL hsl = FromRGB(clr);
      HueDegrees = hsl.HueDegrees;
      S = hsl.S;
      L = hsl.L;
    }
    public HSL(double hueDegrees, double saturation, double luminance)
    {
      HueDegrees = hueDegrees;
      S = saturation;
      L = luminance;
    }

    public Color RGB
    {
      get
      {
        double r = 0,
g = 0,
b = 0,
hue = h / 360;
        double fm2;
        double fm1;
        // Same ramp conversion as ColorHelper.HSL_to_RGB: channels are truncated, and alpha is
        // always opaque.
        if (l == 0)
        {

          b = g = r = 0;
        }
        else
        {
          if (s == 0)
          {
            b = g = r = l;
          }
          else
          {
            fm2 = l <= 0.5 ? l * (1 + s) : l + s - l * s;
            fm1 = 2 * l - fm2;
            double[] t3 = new double[] { hue + (1.0 / 3.0), hue, hue - (1.0 / 3.0) };
            double[] clr = new double[] { 0, 0, 0 };
            for (int i = 0; i < 3; i++)
            {
              //Normalize
              if (t3[i] < 0)
                t3[i]++;
              if (t3[i] > 1)
                t3[i]--;
              //Calculate channel
              if (6.0 * t3[i] < 1)
                clr[i] = fm1 + (fm2 - fm1) * t3[i] * 6;
              else if (2.0 * t3[i] < 1)
                clr[i] = fm2;
              else if (3.0 * t3[i] < 2)
                clr[i] = fm1 + (fm2 - fm1) * ((2.0 / 3.0) - t3[i]) * 6;
              else
                clr[i] = fm1;
            }
            r = clr[0];
            g = clr[1];
            b = clr[2];
          }
        }
        return Color.FromArgb((int)(255 * r), (int)(255 * g), (int)(255 * b));
      }
    }
    /// <summary>
    /// Degree-based single-channel ramp. The hue is wrapped by one turn; the value rises over
    /// 0..60, holds up to 180, falls until 240 and keeps rm1 beyond that, and the result is scaled
    /// to a byte.
    /// </summary>
    private static byte toRGB(double rm1, double rm2, double rh)
    {
      if (rh > 360.0f)
      {
        rh -= 360.0f;
      }
      else if (rh < 0.0f)
      {
        rh += 360.0f;
      }

      if (rh < 60.0f)
      {
        rm1 = rm1 + (rm2 - rm1) * rh / 60.0f;
      }
      else if (rh < 180.0f)
      {
        rm1 = rm2;
      }
      else if (rh < 240.0f)
      {
        rm1 = rm1 + (rm2 - rm1) * (240.0f - rh) / 60.0f;
      }

      return (byte)(rm1 * 255);
    }

    public static HSL FromRGB(byte red, byte green, byte blue)
    {
      return FromRGB(Color.FromArgb(red, green, blue));
    }

    public static HSL FromRGB(Color clr)
    {
      double max, min;
      double delta;
      double hue = 0.0;
      double lum;
      double sat = 0.0;
      max = Math.Max(Math.Max(clr.R, clr.G), clr.B);
      min = Math.Min(Math.Min(clr.R, clr.G), clr.B);

      delta = max - min;
      lum = (max + min);

      // scale is the lightness, (max+min)/510. Saturation divides the spread by the sum or by its
      // distance from 510, depending on which half the lightness falls in.
      double scale = lum / (2 * 255);

      // Greys, where max equals min, keep hue and saturation at 0.
      if (max > min)
      {
        double rnorm = (max - clr.R) / delta;
        double gnorm = (max - clr.G) / delta;
        double bnorm = (max - clr.B) / delta;

        if (scale <= 0.5)
        {
          sat = delta / lum;
        }
        else
        {
          sat = delta / (255 * 2 - lum);
        }

        // Later checks win on ties, so blue beats green and green beats red. Pure red 255,0,0
        // gives 60*(6+1-1)=360, which the HueDegrees setter turns into 0, with saturation
        // 255/255=1 and lightness 0.5.
        if (clr.R == max)
          hue = 60.0 * (6.0 + bnorm - gnorm);
        if (clr.G == max)
          hue = 60.0 * (2.0 + rnorm - bnorm);
        if (clr.B == max)
          hue = 60.0 * (4.0 + gnorm - rnorm);
        if (hue > 360.0)
          hue = hue - 360.0;
      }
      return new HSL(hue, sat, scale);
    }
  }
}
