using System;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;

namespace Midelor.Shared
{
  /**
  * This class holds functions that are useful for control binding conversions.
  */
  public static class ConverterTools
  {
    //Converts integers to strings.  Nonpositive integers are represented by the
    //string Unspecified.
    public static void PositiveIntToString(object sender, ConvertEventArgs cevent)
    {
      // cevent.Value must hold a boxed int; any other type throws on the cast.
      cevent.Value = PositiveIntToString((int)cevent.Value, true);
    }
    public static string PositiveIntToString(int value, bool showZeroAsUnspecified)
    {
      string integerString = "";
      string NONE_SPECIFIED_STRING = SharedResources.Unspecified;
      try
      {
        // Zero and negatives read Unspecified only when the flag asks for it; otherwise they print
        // as numbers.
        if ((value <= 0) && showZeroAsUnspecified)
          integerString = NONE_SPECIFIED_STRING;
        else
          integerString = value.ToString();
      }
      catch (Exception)
      {
        integerString = NONE_SPECIFIED_STRING;
      }

      return integerString;
    }


    //Converts strings to integers.  Invalid integer strings are converted to -1.
    public static void StringToInt(object sender, ConvertEventArgs cevent)
    {
      // Leaves the value untouched when the binding wants something other than int; unparsable
      // text becomes -1.
      if (cevent.DesiredType != typeof(int))
        return;

      try
      {
        cevent.Value = int.Parse((string)cevent.Value);
      }
      catch (Exception)
      {
        cevent.Value = -1;
      }
    }

    /// <summary>
    /// True only when the text parses to a float above zero; parse failures give -1 and so false.
    /// </summary>
    public static bool IsPositiveNumber(string stringValue)
    {

      float retValue = -1;
      try
      {
        retValue = ToFloat(stringValue);
      }
      catch (Exception)
      {
        retValue = -1;
      }
      return (retValue > 0);
    }
    
    //Converts float to string.  Nonpositive floats are represented by the
    //string Unspecified.
    public static void PositiveFloatToString(object sender, ConvertEventArgs cevent)
    {
      string Unspecified = SharedResources.Unspecified;
      // The boxed value must be a float; zero and negatives show as Unspecified.
      if (((float)cevent.Value) > 0)
        cevent.Value = cevent.Value.ToString();
      else
        cevent.Value = Unspecified;
    }


    //Converts strings to floats.  Invalid strings are converted to -1.
    public static void StringToFloat(object sender, ConvertEventArgs cevent)
    {
      if (cevent.DesiredType != typeof(float))
        return;

      // Invalid text becomes -1 through ToFloat.
      cevent.Value = ToFloat((string)cevent.Value);
    }



    //Converts double to string.  Nonpositive floats are represented by the
    //string Unspecified.
    public static void PositiveDblToString0(object sender, ConvertEventArgs cevent)
    {
      // The numbered variants fix the maximum decimals at 0 to 3 so they can be used as event
      // handlers. Trailing zeros are dropped and non-positive values show as Unspecified.
      PositiveDblToString(sender, cevent, 0);
    }
    public static void PositiveDblToString1(object sender, ConvertEventArgs cevent)
    {
      PositiveDblToString(sender, cevent, 1);
    }
    public static void PositiveDblToString2(object sender, ConvertEventArgs cevent)
    {
      PositiveDblToString(sender, cevent, 2);
    }
    public static void PositiveDblToString3(object sender, ConvertEventArgs cevent)
    {
      PositiveDblToString(sender, cevent, 3);
    }
    public static void PositiveDblToString(object sender, ConvertEventArgs cevent, int precision)
    {
      cevent.Value = PositiveDblToString((double)cevent.Value, precision, true);
    }

    //Converts strings to doubles.  Invalid strings are converted to -1.
    public static void StringToDbl(object sender, ConvertEventArgs cevent)
    {
      if (cevent.DesiredType != typeof(double))
        return;

      // Accepts both decimal and mixed-fraction text; invalid text becomes -1.
      cevent.Value = ToDouble((string)cevent.Value);
    }

    public static string FixupDecimalSeparator(string value)
    {
      //This value determines the correct symbol for the decimal point.
      string decimalSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;

      // Replace the "." with the decimal symbol for the current locale.
      if (decimalSeparator != "." && value.Contains("."))
        value = value.Replace(".", decimalSeparator);

      return value;
    }

    /// <summary>
    /// Rounds positive results to the nearest multiple, with ties to even. For 1.3 with 0.25, 5.2
    /// rounds to 5, giving 1.25. The -1 failure value and zero are returned unrounded.
    /// </summary>
    public static double ToDouble(string value, double roundingMultiple)
    {
      double retval = ToDouble(value);
      if (retval > 0)
      {
        retval = Math.Round(retval / roundingMultiple, 0, MidpointRounding.ToEven) * roundingMultiple;
      }
      return retval;
    }

    public static double ToDouble(string value)
    {
      // A plain number is tried first. If double.Parse throws, the separator-adjusted text is
      // tried as a fraction, and -1 reports failure, so a real -1 can't be told apart from bad
      // input.
      double retValue = -1;
      try
      {
        value = FixupDecimalSeparator(value);
        retValue = double.Parse(value);
      }
      catch (Exception)
      {
        //let's try to handle this as a fraction
        try
        {
          retValue = ParseFraction(value);
        }
        catch (Exception)
        {
          retValue = -1;
        }
      }
      return retValue;
    }

    public static string PositiveDblToString(double value, int precision)
    {
      return PositiveDblToString(value, precision, false);
    }
    public static string PositiveDblToString(double value, int precision, bool showZeroAsUnspecified)
    {
      return PositiveDblToString(value, precision, showZeroAsUnspecified, false);
    }
    /// <summary>
    /// Negative precision means 0 to 6 decimals chosen from the value. showTrailingZeroes pins both
    /// bounds to precision; otherwise the lower bound is 0.
    /// </summary>
    public static string PositiveDblToString(double value, int precision, bool showZeroAsUnspecified, bool showTrailingZeroes)
    {
      int min, max;
      if (precision < 0)
      {
        min = 0;
        max = 6;
      }
      else
      {
        if (showTrailingZeroes)
        {
          min = precision;
          max = precision;
        }
        else
        {
          min = 0;
          max = precision;
        }
      }
      return PositiveDblToString(value, min, max, showZeroAsUnspecified);
    }
    /// <summary>
    /// With a range, uses the fewest decimals from minPrecision up that keep the value within 1e-06
    /// of itself, falling back to maxPrecision. For 2.5 with 0..3, 0 decimals fails and 1 passes,
    /// giving 2.5. In this case values of 10000 or more get 0 decimals. Equal bounds use
    /// maxPrecision directly.
    /// </summary>
    public static string PositiveDblToString(double value, int minPrecision, int maxPrecision, bool showZeroAsUnspecified)
    {
      string doubleString = "";
      int precision = 0;

      if (minPrecision < maxPrecision)
      {
        precision = 0;
        if (value < 10000)
        {
          precision = maxPrecision;
          for (int i = minPrecision; i < maxPrecision; i++)
          {
            double value2 = Math.Round(value, i, MidpointRounding.ToEven);
            if (Util.NearEquals(value2, value, 1e-06))
            {
              precision = i;
              break;
            }
          }
        }
      }
      else
      {
        precision = maxPrecision;
      }

      // Decimals are capped at 6, and the pattern always shows at least one integer digit: 3
      // decimals give ########0.000, so 0.5 prints as 0.500.
      if (precision > 6)
        precision = 6;
      System.Text.StringBuilder format = new System.Text.StringBuilder("########0");

      if (precision > 0)
        format.Append(".");

      for (int i = 0; i < precision; i++)
        format.Append("0");
      string stringFormat = format.ToString();
      string NONE_SPECIFIED_STRING = SharedResources.Unspecified;
      try
      {
        if ((value <= 0) && showZeroAsUnspecified)
          doubleString = NONE_SPECIFIED_STRING;
        else
          doubleString = value.ToString(stringFormat);
      }
      catch (Exception)
      {
        doubleString = NONE_SPECIFIED_STRING;
      }
      return doubleString;
    }

    /// <summary>
    /// Invalid or null text gives -1.
    /// </summary>
    public static float ToFloat(string value)
    {
      float returnValue = -1;
      try
      {
        value = FixupDecimalSeparator(value);
        returnValue = float.Parse(value);
      }
      catch (Exception)
      {
        returnValue = -1;
      }
      return returnValue;
    }

    public static int ToInt(string value)
    {
      int returnValue = -1;
      try
      {
        // Goes through float so that text such as 3.0 is accepted. Convert.ToInt32 rounds, and a
        // result that differs from the float, as when 2.5 becomes 2, is rejected as -1.
        float possFloat = ToFloat(value);
        returnValue = Convert.ToInt32(possFloat);
        //are they either NaN?
        if (!Util.NearEquals((float)returnValue, possFloat))
          returnValue = -1;
      }
      catch (Exception)
      {
        returnValue = -1;
      }
      return returnValue;
    }

    //an opposite of formatting a mixed fraction
    public static double ParseFraction(string value)
    {
      // Reads a whole number and then a numerator/denominator: 1 1/2 gives 1.5, 2-1/4 gives 2.25,
      // 3/4 gives 0.75 and -1 1/2 gives -1.5. A dash counts as a separator only after the first
      // character, so a leading minus stays with the whole part. Text with neither a separator nor
      // a slash, such as 5, returns -1.
      value = value.Trim();

      //take anything before a space
      int spaceIndex = value.IndexOf(' ');

      //allow a dash too
      if (spaceIndex < 0 && value.IndexOf('-') > 0)
        spaceIndex = value.IndexOf('-');

      int wholePartAmount = 0;
      if (spaceIndex > 0)
        try
        {
          wholePartAmount = int.Parse(value.Substring(0, spaceIndex));
        }
        catch (Exception)
        {
          return -1;
        }

      //find the next slash
      int slash = value.IndexOf('/', spaceIndex + 1);
      double fractionPartAmount = 0;
      if (slash > 0)
      {
        //got one
        try
        {
          string numString = value.Substring(spaceIndex + 1, slash - (spaceIndex + 1));
          string denomString = value.Substring(slash + 1, value.Length - (slash + 1));
          fractionPartAmount = (double)(int.Parse(numString)) / (double)(int.Parse(denomString));
        }
        catch (Exception)
        {
          return -1;
        }
      }
      if (spaceIndex <= 0 && slash <= 0)
      {
        //bad string
        return -1;
      }

      // The sign comes from the whole part only, and the fraction adds to its magnitude.
      return (wholePartAmount >= 0 ? 1 : -1) * (Math.Abs(wholePartAmount) + Math.Abs(fractionPartAmount));
    }

    //uses a relative tolerance value to determine the decimal places a toleranced value may
    //be displayed in.
    public static int GetDecimalPlacesFromTolerance(double value, double accuracy)
    {
      // Finds the fewest decimals whose last place is no larger than the absolute tolerance. Value
      // 12 with accuracy 0.01 gives 0.12, and 0.1 is the first step at or below it, so the result
      // is 1.
      double accuracyNum = Math.Abs(value * accuracy);
      int decimalPlaces = 0;
      while (Math.Pow(10, -decimalPlaces) > accuracyNum)
      {
        decimalPlaces++;
      }
      return decimalPlaces;
    }

    public static int GetDecimalPlacesFromSignificantDigits(double value, int significantDigits)
    {
      int leadingExtraZeroes = 0;
      // Counts the decimals needed to show the given number of significant digits. For 0.05 with 2
      // digits the loop stops once 10^-2 is no longer above 0.05, giving 3 (0.050). A value whose
      // integer part already has enough digits, such as 123, gives 0.
      while (Math.Pow(10, significantDigits - leadingExtraZeroes - 1) > Math.Abs(value))
      {
        leadingExtraZeroes++;
      }
      return leadingExtraZeroes;
    }

    // Negates a boolean value for use in bindings.
    public static void NegativeBool(object sender, ConvertEventArgs cevent)
    {
      // cevent.Value must hold a boxed bool.
      cevent.Value = !(bool)cevent.Value;
    }

    public static string GetInvariantName(Enum val)
    {
      // Looks up the enum member's field by name and returns the text of its first
      // InvariantNameAttribute, or empty when it has none.
      InvariantNameAttribute[] attrArray = (InvariantNameAttribute[])Attribute.GetCustomAttributes(val.GetType().GetField(val.ToString()), typeof(InvariantNameAttribute));

      if (attrArray.GetLength(0) > 0)
        return attrArray[0].InvariantName;
      else
        return "";
    }

    public static Enum GetEnumValFromInvariantName(string invariantName, Type enumType)
    {
      // Scans members in declaration order and returns the first whose InvariantNameAttribute
      // matches exactly, case-sensitively. Members without the attribute are skipped, and no match
      // throws ArgumentException.
      string[] enumValNames = Enum.GetNames(enumType);
      foreach (string enumValName in enumValNames)
      {
        InvariantNameAttribute[] attrArray = (InvariantNameAttribute[])Attribute.GetCustomAttributes(enumType.GetField(enumValName), typeof(InvariantNameAttribute));
        if (attrArray.GetLength(0) > 0 && invariantName == attrArray[0].InvariantName)
        {
          return (Enum)Enum.Parse(enumType, enumValName);
        }
      }
      throw new ArgumentException(string.Format("{0} is not a valid value.", invariantName), "invariantName");
    }
  }
}
